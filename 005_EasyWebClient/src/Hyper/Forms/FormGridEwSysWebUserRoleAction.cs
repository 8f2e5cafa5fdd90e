/*
 * Hyperion action that opens FormGridEwSysWebUserRole. It is listed under the EasyWeb
 * administration action path with a localized suffix, uses icon key icon_ew_web_user_role and
 * permission template ew_system:admin, and Execute passes its parameters unchanged to
 * HyperionApplication.FormExecute.
 */
using Hyperion;
using Zenrilin;

namespace EasyWeb.Client.Hyper.Forms
{
    [HyperAction]
    public sealed class FormGridEwSysWebUserRoleAction : HyperActionBase
    {
        public FormGridEwSysWebUserRoleAction()
        {
            DisplayPath = StringConstants.cActionPathEasyWebAdministration + global::EasyWeb.Client.Properties.Resources.FormGridEwSysWebUserRoleAction_FormGridEwSysWebUserRoleAction_DisplayPath;
            IconResourceKey = "icon_ew_web_user_role";
            PermsTemplate = "ew_system:admin";
        }

        public override void Execute(NamedParams aParams = null)
        {
            HyperionApplication.FormExecute(typeof(FormGridEwSysWebUserRole), aParams, null);
        }
    }
}
