/*
 * Entry point for ASPX template items: it creates the preview control and opens the work tab
 * editor for a chosen version.
 */
using System;
using DevExpress.XtraEditors;
using Tortadex.SharedItems;

namespace EasyWeb.Client.Standard.Editors.AspxTemplateItem
{
    public class ItemEditor : ItemEditorBase
    {
        public ItemEditor(IProjectTreeNode aNode) : base(aNode)
        {
        }

        public override ItemBrowserViewControl CreateItemBrowserControl()
        {
            return new ItemBrowserView_AspxTemplate();
        }

        public override void ExecuteItemEditor(Guid aGuidVersion, string aLanguangeContextStart)
        {
            // Looks up the version, then opens Editor_AspxTemplate for it in standard mode,
            // starting in the given language context.
            var versionInfo = Project.Instance.GetVersionInfo(aGuidVersion);

            var editorContext = new VersionEditContext(this, typeof (EditorWorkTab.Editor_AspxTemplate), versionInfo,
                EditorExecuteType.Standard, aLanguangeContextStart);

            Project.Instance.ExecuteEditor(editorContext);
        }
    }
}
