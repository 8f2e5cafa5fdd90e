/*
 * Registers the "std.htmltemplate" item type as a single shared instance. Its settings match
 * HtmlMenu, including priority 1010, except that users are never allowed to create it.
 * CreateItemEditor still opens editors for existing nodes.
 */
using EasyWeb.Client.Standard.Editors.HtmlTemplateItem;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors
{
    /// <summary>
    /// Súčasť Editors, ktorá komunikuje s aplikačnou časťou pri editácii item type.
    /// </summary>
    public class HtmlTemplate : ItemEditorTypeBase
    {
        public static IItemEditorType Instance
        {
            get { return _Instance; }
        }

        private HtmlTemplate()
        {
            LoadIconImageFromResources(this, "EasyWeb.Client.Standard.Editors.HtmlTemplateItem.Icon.gif");

            ItemTypeName = "std.htmltemplate";
            ItemTypeDescription = Properties.Resources.HtmlTemplate_HtmlTemplate_Description;
            ItemTypeIsCloneable = true;
            ItemPriority = 1010;

            AddRelevantParentType("std.partition");

            // This is hard-coded to false, so no permission or user level makes this type
            // user-creatable.
            CanCreateByUser = false;

            IsVisibleInProject = true;
            ContentType = ItemContentType.DatabaseContent;
            ItemFlags = ItemTypeFlags.None;
        }

        public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
        {
            return new ItemEditor(aNode);
        }

        private static IItemEditorType _Instance = new HtmlTemplate();
    }
}
