/*
 * Registers the "std.aspxtemplate" item type as one shared instance. The private constructor sets
 * its icon, name, description, priority, allowed parent and creation rights. The static field
 * builds that instance once, the first time the class is used. Callers reach it through Instance,
 * and CreateItemEditor returns a new editor for the given project tree node.
 */
using EasyWeb.Client.Standard.Editors.AspxTemplateItem;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors
{
    /// <summary>
    /// Súčasť Editors, ktorá komunikuje s aplikačnou časťou pri editácii item type.
    /// </summary>
    public class AspxTemplate : ItemEditorTypeBase
    {
        public static IItemEditorType Instance
        {
            get { return _Instance; }
        }

        private AspxTemplate()
        {
            LoadIconImageFromResources(this, "EasyWeb.Client.Standard.Editors.AspxTemplateItem.Icon.gif");

            ItemTypeName = "std.aspxtemplate";
            ItemTypeDescription = Properties.Resources.AspxTemplate_AspxTemplate_AspxTemplate;
            ItemTypeIsCloneable = true;
            // Priority 1010 is also used by HtmlMenu and HtmlTemplate.
            ItemPriority = 1010;

            AddRelevantParentType("std.partition");

            // This is a plain assignment, so the permission result is read once, when the
            // singleton is built, and does not follow later changes.
            CanCreateByUser = PermsHelper.CanEditItemsTemplatesWithCode;

            IsVisibleInProject = true;
            ContentType = ItemContentType.DatabaseContent;
            ItemFlags = ItemTypeFlags.None;
        }

        public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
        {
            return new ItemEditor(aNode);
        }

        private static IItemEditorType _Instance = new AspxTemplate();
    }
}
