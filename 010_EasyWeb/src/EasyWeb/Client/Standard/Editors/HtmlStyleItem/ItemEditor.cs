/*
 * Defines editing for the HtmlStyle item. It supplies ItemBrowserView_HtmlStyle as the browser
 * pane. To open a version, it looks up that version's VersionInfo and hands the project a Standard
 * edit context that names Editor_HtmlStyle.
 */
using System;
using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin;
using EasyWeb.Client.Standard.Editors.HtmlStyleItem.EditorControl;

namespace EasyWeb.Client.Standard.Editors.HtmlStyleItem
{
	/// <summary>
	/// Definition of the editor for the 'HtmlStyle' item.
	/// </summary>
  public class ItemEditor : ItemEditorBase
  {
    #region ItemEditor

    public ItemEditor(IProjectTreeNode aNode) : base(aNode) {  }

    public override ItemBrowserViewControl CreateItemBrowserControl()
    {
      return new ItemBrowserView_HtmlStyle();
    }

    public override void ExecuteItemEditor(Guid aGuidVersion, string aLanguangeContextStart)
    {
      VersionInfo _VersionInfo = Project.Instance.GetVersionInfo(aGuidVersion);
      // The editor is passed as a Type, not as an instance, together with the starting language
      // context.
      VersionEditContext EditContext = new VersionEditContext(this, typeof(Editor_HtmlStyle), _VersionInfo, EditorExecuteType.Standard, aLanguangeContextStart);
      Project.Instance.ExecuteEditor(EditContext);
    }

    #endregion
  }
}
