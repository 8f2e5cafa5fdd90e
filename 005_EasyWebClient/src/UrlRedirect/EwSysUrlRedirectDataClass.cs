using Hyperion;
using Hyperion.DataQx.Schema;


namespace EasyWeb.Client.UrlRedirect
{
    /// <summary>
    ///  Meta information for data management of UrlRedirect data.
    /// </summary>
    [HyperDataClass]
    public sealed class EwSysUrlRedirectDataClass : QxDataClass
    {
        /// <summary>
        ///  Constructor.
        /// </summary>
        public EwSysUrlRedirectDataClass()
        {
            // Localized name shown wherever this data class is listed.
            this.DisplayName = Client.Properties.Resources.EwSysUrlRedirectDataClass_EwSysUrlRedirectDataClass_DisplayName;
            // Links this data class to its detail form, so opening a record shows
            // FormDetailEwSysUrlRedirect.
            this.FormDetailDataType = EasyWeb.Client.Hyper.HyperionGate.GetWpfFormType(() => typeof(FormDetailEwSysUrlRedirect));
        }
    }
}
