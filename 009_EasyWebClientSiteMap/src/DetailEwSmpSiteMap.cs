/*
 * Edits one sitemap node in a dialog where the user picks a link type: URL, project item or no
 * link. editor_GetDataFromRecord picks the type from the record, which makes
 * combo_LinkType_EditValueChanged show only that type's tab. editor_SetDataIntoRecord then writes
 * back only the fields of the chosen type. IsRootNode, used both on start and on save, pins a root
 * node's Enabled and Priority values.
 */
using System;
using System.Windows.Forms;
using Centaur;
using Centaur.Client.Qx;
using DevExpress.XtraTab;
using Tortadex.Application;
using Tortadex.Application.DetailEditors;
using Tortadex.CentaurClient;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.SiteMap
{
    [DetailEditor("ew_sitemap:EwSmpSiteMap", typeof(Properties.Resources), "EwSmpSiteMap_DisplayName", "Id")]
    [PluginForm(Singleton = true)]
    public partial class DetailEwSmpSiteMap : DetailEditorFormValidation
    {
        public DetailEwSmpSiteMap()
        {
            InitializeComponent();
        }

        private bool IsRootNode
        {
            // Convert.ToString maps both null and DBNull to an empty string, so a node with no
            // parent value counts as root even without the "root" execute state.
            get { return ExecuteState["root"] != null || Convert.ToString(record["ParentId"]) == string.Empty; }
        }
        protected override void editor_AfterStart()
        {
            base.editor_AfterStart();
            if (IsRootNode)
            {
                edit_Priority.Enabled=false;
                edit_Enabled.Enabled = false;
            }
        }
        private void combo_LinkType_EditValueChanged(object sender, EventArgs e)
        {
            XtraTabPage tabPage = null;
            // Indexes map to tabs through this switch, not by tab order in the control; any other
            // index, such as -1, leaves tabPage null and hides every page.
            switch (combo_LinkType.SelectedIndex)
            {
                case 0:
                    tabPage = tab_Url;
                    break;
                case 1:
                    tabPage = tab_ProjectItem;
                    break;
                case 2: 
                    tabPage = tab_NoLink; 
                    break;
                case 3:
                    tabPage = tab_ProjectItemCreate;
                    break;
            }
            tabControl_Types.SelectedTabPage = tabPage;
            foreach (XtraTabPage page in tabControl_Types.TabPages) page.Visible = page == tabPage;

        }
        protected override void editor_GetDataFromRecord()
        {
            base.editor_GetDataFromRecord();
            // edit_Url has no data binding, so its text is copied by hand here and again in
            // editor_SetDataIntoRecord.
            edit_Url.Text = Convert.ToString(record["Url"]);
            // New nodes, and nodes that already have an item, start on index 1.
            if(Convert.ToString(record["EwSysItemId"]) != string.Empty || Action == DetailEditorAction.Create)
            {
                combo_LinkType.SelectedIndex = 1;
            }
            else
            {
                if (string.IsNullOrEmpty(edit_Url.Text))
                {
                    combo_LinkType.SelectedIndex = 2;
                    // This value is only shown; saving with index 2 writes an empty Url.
                    edit_Url.Text = "~/";
                }
                else
                {
                    combo_LinkType.SelectedIndex = 0;
                }
            }
        }
        protected override void editor_SetDataIntoRecord()
        {
            base.editor_SetDataIntoRecord(); 
            // Only index 1 keeps EwSysItemId; for example, moving from 1 to 0 drops the old item
            // and saves the typed URL instead.
            if(combo_LinkType.SelectedIndex != 1) record["EwSysItemId"] = DBNull.Value;
            if (IsRootNode)
            {
                record["Enabled"] = true;
                record["Priority"] = 0;
            }
            if (combo_LinkType.SelectedIndex == 2)
            {
                record["Url"] = string.Empty;
            }
            if (combo_LinkType.SelectedIndex == 0)
            {
                record["Url"] = edit_Url.Text;
            }
        }
    }
}
