/*
 * Shows a site map node's link: the raw URL goes into the read-only text box, and the HTML view
 * shows a message for an empty link, a placeholder for script links, or a preview of the page
 * after app-relative and root-relative URLs are resolved against the project's HTTP root.
 */
using System;
using System.Windows.Forms;
using Zenrilin.IO;
using Zenrilin.Web;
using EasyWeb.Client.Components.HtmlView;
using EasyWeb.Client.SiteMap.Properties;

namespace EasyWeb.Client.SiteMap
{
    public partial class UcSiteMapDirectUrl : Zenrilin.Windows.Forms.RefsUserControl
    {
        public UcSiteMapDirectUrl()
        {
            InitializeComponent();
        }

        public string GetDomainHttpRootFromProjectHttpRoot(string url)
        {
            Uri uri = new Uri(url + "Test");
            string domainUrl = uri.GetLeftPart(UriPartial.Authority);
            return PathUtils.UrlForceEndSlash(domainUrl);
        }

        public void SetView(ISiteMapNode aNode)
        {
            string url = aNode.Url;
            this.edit_URL.EditValue = url;

            if (string.IsNullOrEmpty(url))
            {
                this.htmlViewControl.SetContentWithDefaultFormatting(
                    HttpUtility.HtmlEncode(Resources.UcSiteMapDirectUrl_SetView_WithoutLink));
                return;
            }

            if (url.StartsWith("javascript:"))
            {
                this.htmlViewControl.SetContentWithDefaultFormatting(HttpUtility.HtmlEncode("Script"));
                return;
            }

            if (url.StartsWith("~/"))
            {
                // Drops the leading "~/" and appends the rest straight onto the project root.
                url = Project.Instance.ProjectHttpRootPath + url.Substring(2);
            }
            else if (url.StartsWith("/"))
            {
                url = GetDomainHttpRootFromProjectHttpRoot(Project.Instance.ProjectHttpRootPath) + url.Substring(1);
            }

            this.htmlViewControl.Navigate(HtmlBrowseHelper.SetAsPreviewUrl(url));
        }
    }
}
