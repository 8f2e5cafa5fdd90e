/*
 * Declares the handler signatures for project tree selection, double-click and drag start, each
 * passing the sending UcProjectTree, plus item version selection and a callback that returns paste
 * variant data for a target type and verb.
 */
using EasyWeb.Interfaces;
using System.ComponentModel;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;
using Zenrilin.IO;
using Zenrilin;
using Zenrilin.Windows.Forms.Html.HtmlEditor;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Components.HtmlEditor;

namespace EasyWeb.Client
{
	//DELEGATE

	public delegate void ProjectTreeSelectionChangedHandler(UcProjectTree aSender);
	public delegate void ProjectTreeDblClickHandler(UcProjectTree aSender);
	public delegate void ProjectTreeDragStartHandler(UcProjectTree aSender, DataObject aDataObject, IProjectTreeNode aNode);
	public delegate void ItemVersionSelectionChangedHandler();

	//Zpracovávání událostí pro IPasteVariantsProvider
	public delegate PasteVariantData GetPasteVariantDataHandler(PasteTargetType aPasteTraget, string aVerb);
}
