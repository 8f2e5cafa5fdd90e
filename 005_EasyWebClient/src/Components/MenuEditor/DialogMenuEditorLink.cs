/*
 * Modal dialog for editing one menu link's title, description, enabled flag, URL and target.
 * LoadFromData copies a MenuItemNode into the controls, Execute shows the dialog, and SaveToData
 * writes the control values back into a node. Because the dialog never writes to the node on its
 * own, a cancelled edit can be discarded by not calling SaveToData.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin.Windows.Forms.DevExpress;
using DevExpress.XtraEditors;

namespace EasyWeb.Client.Components.MenuEditor
{
    public class DialogMenuEditorLink : PluginForm
    {
        private IContainer components;
        private EasyWeb.Client.Components.Edits.EditLink editLink;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private ModuleIndex moduleIndex;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private TextEdit edit_Name;
        private Zenrilin.Windows.Forms.EditLabel label1;
        private CheckEdit edit_Enabled;
        private MemoEdit edit_Description;
        private Zenrilin.Windows.Forms.EditLabel label2;


        public DialogMenuEditorLink()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only for DialogResult.OK, set by btnOk or by Enter through AcceptButton;
        /// btnCancel or Escape give Cancel, so the result is false.
        /// </summary>
        public bool Execute()
        {
            return ShowDialog() == DialogResult.OK;
        }


        public void LoadFromData(MenuItemNode aData)
        {
            edit_Name.Text = aData.Title;
            edit_Description.Text = aData.Description;
            edit_Enabled.Checked = aData.Enabled;
            editLink.UrlValue = aData.Url;
            editLink.TargetValue = aData.Target;
        }


        public void SaveToData(MenuItemNode aData)
        {
            aData.Title = edit_Name.Text;
            aData.Description = edit_Description.Text;
            aData.Enabled = edit_Enabled.Checked;
            aData.Url = editLink.UrlValue;
            aData.Target = editLink.TargetValue;
        }

        /// <summary>
        /// Only the components container is released here; the base form disposes its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and captions come from the form's resources through ApplyResources, while styles
        /// and button images come from moduleIndex.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogMenuEditorLink));
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new ModuleIndex();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.edit_Name = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new Zenrilin.Windows.Forms.EditLabel();
            this.edit_Enabled = new DevExpress.XtraEditors.CheckEdit();
            this.edit_Description = new DevExpress.XtraEditors.MemoEdit();
            this.label2 = new Zenrilin.Windows.Forms.EditLabel();
            this.editLink = new Client.Components.Edits.EditLink();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Enabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Description.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnCancel.Tag = "cancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageIndex = 3;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnOk.Tag = "ok";
            // 
            // edit_Name
            // 
            resources.ApplyResources(this.edit_Name, "edit_Name");
            this.edit_Name.Name = "edit_Name";
            this.edit_Name.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.edit_Name.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // edit_Enabled
            // 
            resources.ApplyResources(this.edit_Enabled, "edit_Enabled");
            this.edit_Enabled.Name = "edit_Enabled";
            this.edit_Enabled.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edit_Enabled.Properties.Caption = resources.GetString("edit_Enabled.Properties.Caption");
            this.edit_Enabled.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
            // 
            // edit_Description
            // 
            resources.ApplyResources(this.edit_Description, "edit_Description");
            this.edit_Description.Name = "edit_Description";
            this.edit_Description.Properties.AcceptsReturn = false;
            this.edit_Description.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.edit_Description.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // editLink
            // 
            resources.ApplyResources(this.editLink, "editLink");
            this.editLink.Name = "editLink";
            // 
            // DialogMenuEditorLink
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.edit_Description);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edit_Enabled);
            this.Controls.Add(this.edit_Name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.editLink);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DialogMenuEditorLink";
            this.RemeberPosition = true;
            ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Enabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Description.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
