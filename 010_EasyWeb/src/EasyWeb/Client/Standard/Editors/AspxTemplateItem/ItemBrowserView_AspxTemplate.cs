/*
 * Shows a rendered preview of one version of an ASPX template item. It navigates an embedded HTML
 * view to a browse URL built from the node's item guid and the current version guid; InitView and
 * the Refresh button both repeat that navigation.
 */
using DevExpress.XtraBars;
using Tortadex.SharedItems;
using Tortadex.Application;
using EasyWeb.Client.Components.HtmlView;

namespace EasyWeb.Client.Standard.Editors.AspxTemplateItem
{
    public partial class ItemBrowserView_AspxTemplate : ItemBrowserViewControl
    {
        public ItemBrowserView_AspxTemplate()
        {
            InitializeComponent();
            if (!TortadexApplication.DesignMode)
            {
                barManager.Controller = SharedResources.Instance.BarAndDockingControllerMain;
            }
        }

        public override void InitView()
        {
            SetPreviewHtml();
        }

        private void SetPreviewHtml()
        {
            htmlViewControl.Navigate(HtmlBrowseHelper.GetItemVersionBrowseViewUrl(ProjectTreeNode.GuidItem,
                GuidVersion));
        }

        private void btn_Refresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetPreviewHtml();
        }
    }
}
