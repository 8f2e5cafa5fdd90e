using System;
using System.Collections.Generic;
using EasyWeb.Client.Standard.Editors.AspxTemplateItem;

namespace EasyWeb.Client.Standard.Editors.HtmlTemplateItem
{
    /// <summary>
    /// Editor for the HTML template item type: supplies the preview control and opens the template editor
    /// on a chosen version.
    /// </summary>
    public class ItemEditor : ItemEditorBase
    {
        public ItemEditor(IProjectTreeNode aNode) : base(aNode)
        {
        }

        /// <summary>
        /// The page of the version as the web shows it, with a refresh button.
        /// </summary>
        public override ItemBrowserViewControl CreateItemBrowserControl()
        {
            return new ItemBrowserView_AspxTemplate();
        }

        /// <summary>
        /// aLanguangeContextStart is passed through unchanged to the edit context.
        /// </summary>
        public override void ExecuteItemEditor(Guid aGuidVersion, string aLanguangeContextStart)
        {
            var versionInfo = Project.Instance.GetVersionInfo(aGuidVersion);

            var editorContext = new VersionEditContext(this, typeof (EditorWorkTab.Editor_HtmlTemplate), versionInfo,
                EditorExecuteType.Standard, aLanguangeContextStart);

            Project.Instance.ExecuteEditor(editorContext);
        }
    }
}
