/*
 * Registers the "std.htmlstyle" item type as a single shared instance. Its creation right comes
 * from a dedicated style/CSS permission rather than from a user level. CreateItemEditor builds a
 * new HtmlStyleItem editor for each node.
 */
using EasyWeb.Client.Standard.Editors.HtmlStyleItem;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors
{
    /// <summary>
    /// Súčasť Editors, ktorá komunikuje s aplikačnou časťou pri editácii item type.
    /// </summary>
    public class HtmlStyle : ItemEditorTypeBase
    {
        public static IItemEditorType Instance
        {
            get { return _Instance; }
        }

        private HtmlStyle()
        {
            LoadIconImageFromResources(this, "EasyWeb.Client.Standard.Editors.HtmlStyleItem.Icon.gif");

            ItemTypeName = "std.htmlstyle";
            ItemTypeDescription = Properties.Resources.HtmlStyle_HtmlStyle_Description;
            ItemTypeIsCloneable = true;
            ItemPriority = 1011;

            AddRelevantParentType("std.partition");

            // This permission is read once, at construction, and held for the lifetime of the
            // singleton.
            CanCreateByUser = PermsHelper.CanEditItemsStylesCss;

            IsVisibleInProject = true;
            ContentType = ItemContentType.DatabaseContent;
            ItemFlags = ItemTypeFlags.None;
        }

        public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
        {
            return new ItemEditor(aNode);
        }

        private static IItemEditorType _Instance = new HtmlStyle();
    }
}
