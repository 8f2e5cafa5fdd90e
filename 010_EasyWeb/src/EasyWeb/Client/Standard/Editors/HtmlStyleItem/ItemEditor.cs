using System;
using System.Windows.Forms;
using Tortadex.Application;
using Tortadex.Application.Items;
using Zenrilin;
using Zenrilin.UserInterface;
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

    /// <summary>
    /// Each call builds a new preview view.
    /// </summary>
    public override ItemBrowserViewControl CreateItemBrowserControl()
    {
      return new ItemBrowserView_HtmlStyle();
    }

    /// <summary>
    /// Opens Editor_HtmlStyle in standard mode on the given version, starting in the given language
    /// context.
    /// </summary>
    public override void ExecuteItemEditor(Guid aGuidVersion, string aLanguangeContextStart)
    {
      VersionInfo _VersionInfo = EwProject.Instance.GetVersionInfo(aGuidVersion);
      VersionEditContext EditContext = new VersionEditContext(this, typeof(Editor_HtmlStyle), _VersionInfo, EditorExecuteType.Standard, aLanguangeContextStart);
      EwProject.Instance.ExecuteEditor(EditContext);
    }

    #endregion
  }
}
