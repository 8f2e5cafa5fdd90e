/*
 * Provides the editor for news-list items: it opens a chosen version in the news-list editor
 * control, and when pasting into a page container it offers one "component" option that yields
 * serialized component data for this item.
 */
using System;
using System.Collections.Generic;
using EasyWeb.Client.News.EwComponents.NewsList;
using EasyWeb.Client.News.Properties;

namespace EasyWeb.Client.News.Editors.NewsListItem
{
  public class ItemEditor : ItemEditorBase
  {
    public ItemEditor(IProjectTreeNode aNode)
      : base(aNode)
    {
    }

    public override ItemBrowserViewControl CreateItemBrowserControl()
    {
      return new ItemBrowserView_NewsList();
    }

    #region ExecuteItemEditor

    public override void ExecuteItemEditor(Guid aGuidVersion, string aLanguangeContextStart)
    {
      VersionInfo item = Project.Instance.GetVersionInfo(aGuidVersion);
      // The context pairs this editor with the Editor_NewsList control type and the looked-up
      // version, in normal mode and the given starting language.
      VersionEditContext context = new VersionEditContext(this, typeof(EditorControl.Editor_NewsList), item, EditorExecuteType.NormalExecute, aLanguangeContextStart);
      Project.Instance.ExecuteEditor(context);
    }

    #endregion

    #region Paste Variants

    public override List<PasteVariant> GetPasteVariants(PasteTargetType aTargetType)
    {
      List<PasteVariant> results = new List<PasteVariant>();

      // Other target types get an empty list, so no paste option is offered there.
      if (aTargetType == PasteTargetType.PageContainer)
      {
        results.Add(new PasteVariant("component"
                                     , Resources.ItemEditor_GetPasteVariants_NewsListComponent
                                     , this)
                    { PopupDividerAfter = true });
      }

      return results;
    }

    public override PasteVariantData GetPasteVariantData(PasteTargetType aTargetType, string aPasteVariantVerb)
    {
      // Only the "component" verb offered by GetPasteVariants is handled; any other verb yields
      // null.
      if (aPasteVariantVerb == "component")
      {
        var component = EwNewsListEditor.CreateComponentData(GuidItem);
        return new PasteVariantData(PasteVariantData.PasteDataType.Component, component.DataAsString);
      }
      return null;
    }

    #endregion
  }
}
