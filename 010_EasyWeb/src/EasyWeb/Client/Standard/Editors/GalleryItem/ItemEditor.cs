using System;
using System.Collections.Generic;
using EasyWeb.Client.Standard.Editors.AspxTemplateItem;

namespace EasyWeb.Client.Standard.Editors.GalleryItem
{
    /// <summary>
    /// Editor for the image gallery item type: supplies the preview control and opens the gallery editor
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

            var editorContext = new VersionEditContext(this, typeof (EditorControl.Editor_Gallery), versionInfo,
                EditorExecuteType.Standard, aLanguangeContextStart);

            Project.Instance.ExecuteEditor(editorContext);
        }

        /// <summary>
        /// Into a page container the item is pasted as a gallery component that shows it.
        /// </summary>
        public override List<PasteVariant> GetPasteVariants(PasteTargetType aTargetType)
        {
            var result = new List<PasteVariant>();
            if (aTargetType == PasteTargetType.PageContainer)
            {
                result.Add(new PasteVariant("component", Properties.Resources.ItemEditor_GetPasteVariants_Component, this) { PopupDividerAfter = true });
            }
            return result;
        }

        public override PasteVariantData GetPasteVariantData(PasteTargetType aTargetType, string aPasteVariantVerb)
        {
            if (aPasteVariantVerb == "component")
            {
                var component = EasyWeb.Client.Standard.EwComponents.Gallery.EwGalleryEditor.CreateComponentData(GuidItem);
                return new PasteVariantData(PasteVariantData.PasteDataType.Component, component.DataAsString);
            }
            return null;
        }
    }
}
