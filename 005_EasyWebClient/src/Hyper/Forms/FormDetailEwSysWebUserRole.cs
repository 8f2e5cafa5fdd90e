using Hyperion.Schema;
using Tortadex.Application.DetailEditors;

namespace EasyWeb.Client.Hyper.Forms
{
    /// <summary>
    /// Detail form of one web user role; the data class EwSysWebUserRoleDataClass names it as its
    /// detail form, and the DetailEditor attribute binds it to ew_system:EwSysWebUserRole records.
    /// </summary>
    [DetailEditor("ew_system:EwSysWebUserRole")]
    public class FormDetailEwSysWebUserRole : FormDetail
    {
        public FormDetailEwSysWebUserRole()
        {
            Caption = global::EasyWeb.Client.Properties.Resources.EwSysWebUserRoleDataClass_EwSysWebUserRoleDataClass_DisplayName;
        }
    }
}
