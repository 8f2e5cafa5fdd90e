/*
 * Lets the user choose a data script in a dialog. If one is chosen, it runs the server module's
 * RunDataScript call with that script as a String parameter. The output appears in a report view
 * titled with a localized caption plus the script name. Execution is always offered.
 */
using Centaur.Client.Qx;
using Centaur.Data;
using EasyWeb.Client.Icons;
using Tortadex.Application;
using Tortadex.SharedItems;
using Tortadex.SharedItems.TextReports;
using System;

namespace EasyWeb.Client.DataScripts
{
    [Tortadex.Application.PluginActionServer("{186C38A9-0725-43B0-8388-7CFF8C869E21}")]
    [Tortadex.Application.PluginActionIcon("icon_data_scripts", typeof(ResourceIcons), MainIcon = true)]
    public class ActionDataScriptExecute : Tortadex.Application.IActionClass
    {
        public bool CanExecute(Zenrilin.NamedParams contextParams)
        {
            return true;
        }

        public bool Execute(Zenrilin.NamedParams contextParams)
        {
            string SelectScript;
            // SelectScript is read only when the dialog returns true. Otherwise nothing runs and
            // Execute returns false.
            if (DialogSelectDataScript.ExecuteSelectDataScript(string.Empty, out SelectScript, false))
            {
                TextReportsManager.ExecuteQxScriptWithReportView(new QxScript(ModuleIndex.GetQxModule(), "RunDataScript", true)
                { Params = { { "Script", DataType.String, SelectScript } } },
                Client.Properties.Resources.ActionDataScriptExecute_Execute_DataScript + ": " + SelectScript);
                return true;
            }
            return false;
        }
    }
}
