/*
 * Registers the "std.htmlcomponent" item type as a single shared instance. This is the only one
 * whose static field is readonly. EwItemComponentEditor reads this instance's Icon, so creating
 * that editor also triggers the construction here.
 */
using EasyWeb.Client.Standard.Editors.HtmlComponentItem;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors
{
    /// <summary>
    /// Súčasť  Editors, ktorá komunikuje s aplikačnou časťou pri editácii item type.
    /// </summary>
    public class HtmlComponent : ItemEditorTypeBase
    {
        public static IItemEditorType Instance
        {
            get { return _Instance; }
        }

        private HtmlComponent()
        {
            LoadIconImageFromResources(this, "EasyWeb.Client.Standard.Editors.HtmlComponentItem.Icon.gif");

            ItemTypeName = "std.htmlcomponent";
            ItemTypeDescription = Properties.Resources.HtmlComponent_HtmlComponent_Description;
            ItemTypeIsCloneable = true;
            // HtmlText uses the same priority 1022 and the same WebMaster creation level.
            ItemPriority = 1022;

            AddRelevantParentType("std.partition");

            // Only users at WebMaster level pass this check, and it is evaluated once during
            // construction.
            CanCreateByUser = PermsHelper.UserLevelCheck(EasyWebUserLevel.WebMaster);

            IsVisibleInProject = true;
            ContentType = ItemContentType.DatabaseContent;
            ItemFlags = ItemTypeFlags.None;
        }

        public override IItemEditor CreateItemEditor(IProjectTreeNode aNode)
        {
            return new ItemEditor(aNode);
        }

        private static readonly IItemEditorType _Instance = new HtmlComponent();
    }
}
