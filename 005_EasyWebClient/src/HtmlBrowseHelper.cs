using System;
using System.Text;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
    /// <summary>
    /// Addresses of the web server's editor views (item version preview, image previews, custom actions).
    /// They sit under the project's web root in "ew_editor/" and carry the Centaur session in
    /// "centaur_session", by which the web server knows the logged-in user.
    /// </summary>
    public static class HtmlBrowseHelper
    {
        /// <summary>
        /// Root of the editor views, ending with a slash.
        /// </summary>
        public static string ProjectHttpEditorBrowseRootPath
        {
            get { return Project.Instance.ProjectHttpRootPath + "ew_editor/"; }
        }

        /// <summary>
        /// The page of one item version, as the web shows it.
        /// </summary>
        public static string GetItemVersionBrowseViewUrl(Guid aGuidItem, Guid aGuidVersion)
        {
            return ProjectHttpEditorBrowseRootPath + "browse_view" + MakeQuery("item", aGuidItem.ToString(), "version", aGuidVersion.ToString());
        }

        /// <summary>
        /// One image of an image gallery in the given size.
        /// </summary>
        public static string GetImagePreviewUrl(Guid aImageId, EwImageSizeType aSizeType)
        {
            return ProjectHttpEditorBrowseRootPath + "ew_images/preview" + MakeQuery("id", aImageId.ToString(), "size", aSizeType.ToString().ToLowerInvariant());
        }

        /// <summary>
        /// The whole image gallery of an EasyWeb object, as the web shows it.
        /// </summary>
        public static string GetImageGalleryPreviewUrl(string aEwObjectIdentifier)
        {
            return ProjectHttpEditorBrowseRootPath + "ew_images/gallery_preview" + MakeQuery("ewObjId", aEwObjectIdentifier);
        }

        /// <summary>
        /// A page address of the web, opened in preview mode: the web shows unpublished content to the
        /// logged-in editor.
        /// </summary>
        public static string SetAsPreviewUrl(string aUrl)
        {
            string query = MakeQuery("ew_preview", "1");
            return aUrl.Contains("?") ? aUrl + "&" + query.Substring(1) : aUrl + query;
        }

        /// <summary>
        /// "?name=value&amp;...&amp;centaur_session=...", names and values escaped.
        /// </summary>
        private static string MakeQuery(params string[] aNamesAndValues)
        {
            var sb = new StringBuilder();
            for (int i = 0; i + 1 < aNamesAndValues.Length; i += 2)
                AppendParam(sb, aNamesAndValues[i], aNamesAndValues[i + 1]);
            AppendParam(sb, "centaur_session", Project.Instance.CentaurSessionId);
            return sb.ToString();
        }

        private static void AppendParam(StringBuilder aSb, string aName, string aValue)
        {
            aSb.Append(aSb.Length == 0 ? '?' : '&');
            aSb.Append(Uri.EscapeDataString(aName));
            aSb.Append('=');
            aSb.Append(Uri.EscapeDataString(aValue ?? string.Empty));
        }
    }
}
