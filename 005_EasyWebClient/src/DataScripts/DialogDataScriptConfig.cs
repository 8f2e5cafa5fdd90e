/*
 * Shows a modal dialog that edits one "Script" value of a caller-supplied Params collection.
 * Execute takes that collection from the "params" entry and loads the script name into a read-only
 * button editor. After OK it replaces the collection's contents with the edited value and sets
 * "result". The editor's button opens a script picker seeded with the current name.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Zenrilin;
using Zenrilin.IO;
using DevExpress.XtraEditors.Controls;
using Centaur.Data;
using Tortadex.CentaurClient;

namespace EasyWeb.Client.DataScripts
{
	public partial class DialogDataScriptConfig : Tortadex.Application.ExecuteFormBase
	{
        private Params _Params;

        public DialogDataScriptConfig()
        {
            InitializeComponent();
        }

        protected Params Params => _Params;

        /// <summary>
        /// On Cancel, Params and "result" are left untouched and false is returned.
        /// </summary>
        public override bool Execute(NamedParams aParams)
        {
            _Params = (Params)aParams["params"];
            LoadFromParams();
            bool lExecute = ShowDialog() == DialogResult.OK;
            if(lExecute)
            {
                SaveToParams();
                aParams["result"] = lExecute;
            }
            return lExecute;
        }

        private void LoadFromParams()
        {
            // Any exception while reading "Script" is swallowed, so the dialog still opens.
            try
            {
                editScript.EditValue = Convert.ToString(Params["Script"]);
            }
            catch
            {
            }
        }

        private void SaveToParams()
        {
            // Clearing first drops every other entry, so after OK the collection holds only
            // "Script".
            Params.Clear();
            Params.Add("Script", DataType.String, Convert.ToString(editScript.EditValue));
        }

        private void editSelectedImportName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string lScriptName;
            // The editor is read-only, so this picker is the only way to change the value; if the
            // picker is declined, the old name stays.
            if(DialogSelectDataScript.ExecuteSelectDataScript(Convert.ToString(editScript.EditValue), out lScriptName, true))
            {
                editScript.EditValue = lScriptName;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
