/*
 * Hyperion data class for web user roles; it sets a localized display name and makes
 * FormDetailEwSysWebUserRole its detail form, with the form type obtained through
 * HyperionGate.GetWpfFormType.
 */
using Hyperion;
using Hyperion.DataQx.Schema;
using Hyperion.Schema;
using Zenrilin;


namespace EasyWeb.Client.Hyper.Forms
{
    [HyperDataClass()]
    public sealed class EwSysWebUserRoleDataClass : QxDataClass
    {
        public EwSysWebUserRoleDataClass()
        {
            this.DisplayName = global::EasyWeb.Client.Properties.Resources.EwSysWebUserRoleDataClass_EwSysWebUserRoleDataClass_DisplayName;
            this.FormDetailDataType = EasyWeb.Client.Hyper.HyperionGate.GetWpfFormType(() => typeof(FormDetailEwSysWebUserRole));
        }

    }
}
