/*
 * Hyperion action that opens the FormModuleSearch form with the given parameters; its constructor
 * sets the display path under the EasyWeb action path, the icon key and the permission template.
 */
using EasyWeb.Client.Hyper.Forms;
using EasyWeb.Client.Properties;
using Hyperion;
using Zenrilin;


namespace EasyWeb.Client.Hyper.Forms
{
    [Hyperion.HyperAction]
    public sealed class FormModuleSearchAction : HyperActionBase
    {
        public FormModuleSearchAction() 
        {
            DisplayPath = StringConstants.cActionPathEasyWeb + Properties.Resources.FormModuleSearchAction_FormModuleSearchAction_DisplayPath;
            IconResourceKey = "icon_search";
            PermsTemplate = "ew_system:admin";
        }

        public override void Execute( NamedParams aParams = null )
        {
            HyperionApplication.FormExecute( typeof( FormModuleSearch ), aParams );
        }
    }
}
