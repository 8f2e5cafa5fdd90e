using System;
using System.Collections.Generic;
using EasyWeb.Client.Standard.Editors.AspxTemplateItem;

namespace EasyWeb.Client.Standard.Editors.HtmlPageItem
{
    /// <summary>
    /// Editor for the HTML page item type: supplies the preview control and opens the page editor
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

            var editorContext = new VersionEditContext(this, typeof (EditorControl.Editor_HtmlPage), versionInfo,
                EditorExecuteType.Standard, aLanguangeContextStart);

            Project.Instance.ExecuteEditor(editorContext);
        }

        /// <summary>
        /// Into HTML text the item is pasted as a link to it, titled with the item's name.
        /// </summary>
        public override List<PasteVariant> GetPasteVariants(PasteTargetType aTargetType)
        {
            var result = new List<PasteVariant>();
            if (aTargetType == PasteTargetType.Edit_NotActiveTable)
            {
                result.Add(new PasteVariant("page_link", Properties.Resources.ItemEditor_GetPasteVariants_PageLink, this));
            }
            return result;
        }

        public override PasteVariantData GetPasteVariantData(PasteTargetType aTargetType, string aPasteVariantVerb)
        {
            if (aPasteVariantVerb == "page_link")
            {
                return new PasteVariantData(@"<a href=""" + EwUrl + @""">" + System.Net.WebUtility.HtmlEncode(ProjectTreeNode.Name) + "</a>");
            }
            return null;
        }
    }
}
