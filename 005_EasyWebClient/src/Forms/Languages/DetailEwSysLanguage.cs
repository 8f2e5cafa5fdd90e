/*
 * Edits one EwSysLanguage record through a form whose text, memo and check controls bind to the
 * record's Id, Name, Note and Visible fields. When the editor starts, the Id box is locked for
 * edits, because Id is the key named in the DetailEditor attribute. DetailDelete removes records
 * without opening the form.
 */
using System;
using System.Windows.Forms;
using Zenrilin;
using Zenrilin.Data;
using Tortadex.Application;
using EasyWeb.Client.Properties;
using Tortadex.Application.DetailEditors;
using Centaur.Client.Qx;
using EasyWeb.Client.Icons;

namespace EasyWeb.Client.Forms.Languages
{
    [DetailEditor("ew_system:EwSysLanguage", typeof(Properties.Resources), "EwSysLanguage_DetailEwSysLanguage_DisplayName", "Id")]
    [PluginActionIcon("icon_languages", typeof(ResourceIcons))]
    [PluginForm(Singleton = true)]
    public partial class DetailEwSysLanguage : Tortadex.CentaurClient.DetailEditorFormValidation
    {
        public DetailEwSysLanguage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Nastaví před otevřením formuláře parametry editoru.
        /// </summary>
        protected override void editor_AfterStart()
        {
            base.editor_AfterStart();

            //Nastaví editaci key fieldu.
            this.edit_Lang.Properties.ReadOnly = (Action == DetailEditorAction.Edit);
        }

        public static void DetailDelete(DetailEditorInfo aEditorInfo, NamedParams aFields)
        {
            // Deletes through the module's Qx connection, matching the record by the editor's key
            // fields with their values taken from aFields.
            QxDataRecord.DeleteRecordDirect(ModuleIndex.GetQxModule(), "EwSysLanguage", aFields, aEditorInfo.KeyFields, null);
        }
    }
}
