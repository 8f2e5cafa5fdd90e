using System;
using System.Windows.Forms;

namespace EasyWeb.Client.News.Editors.NewsPageStyleItem.EditorWorkTab
{
  /// <summary>
  /// Version editor of a news page style (news.pagestyle): the look that news pages take over
  /// when they name it (a news page's "newspagestyle" relation, a category's page style, the
  /// project's default in the "News" properties page): the page template, the menu and the CSS
  /// style, with a title and a comment. All of it is kept in the version's "properties" data.
  /// </summary>
  public partial class Editor_NewsPageStyle : EditorControlProjectItemBase
  {
    public Editor_NewsPageStyle()
    {
      InitializeComponent();
    }

    #region Data sets management

    protected override string[] InternalDataNamesDownload
    {
      get { return new string[] { "properties" }; }
    }

    protected override string[] InternalDataNamesUpload
    {
      get { return new string[] { "properties" }; }
    }

    protected override void InternalDataLoad()
    {
      base.InternalDataLoad();

      // The relation pickers read their values from their property paths.
      ItemDataManager.LoadFromComplexData(this, true);

      edit_Title.EditValue = ItemData.Properties["info/@title"];
      edit_Comment.EditValue = ItemData.Properties["info/@comment"];
    }

    protected override void InternalDataSave()
    {
      ItemData.Properties["info/@title"] = Convert.ToString(edit_Title.EditValue);
      ItemData.Properties["info/@comment"] = Convert.ToString(edit_Comment.EditValue);

      ItemDataManager.SaveToComplexData(this, true);
      base.InternalDataSave();
    }

    #endregion

    protected override void LangContextChanged()
    {
      base.LangContextChanged();
      ItemDataManager.SetLangContext(this, true, LangContext);
    }

    /// <summary>
    /// Any field change, including a relation picked, marks the version modified.
    /// </summary>
    private void edit_ValueChanged(object sender, EventArgs e)
    {
      IsModifiedSet();
    }

    private void depItem_MemberDataChanged(Control aSender)
    {
      IsModifiedSet();
    }

    public override bool ForceShowLanguageContextChangeTool
    {
      get { return false; }
    }
  }
}
