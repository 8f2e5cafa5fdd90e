namespace EasyWeb.Client.Dialogs
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DialogItemName : global::Tortadex.Application.PluginForm
    {
        private IContainer components;

        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private ModuleIndex moduleIndex;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(DialogItemName));
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.edit_Name = new DevExpress.XtraEditors.TextEdit();
            this.label = new System.Windows.Forms.Label();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_ObjectName = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_EntryName = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_QueryObjectName = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_QueryEntryName = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_QueryIdentifier = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Identifier = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_EnterItemGuid = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_EntryGuid = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_QueryCommon = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Common = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_QueryNumber = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Number = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_FindOut = new Zenrilin.Windows.Forms.LocalizableString();
            this.moduleIndex = new ModuleIndex();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageIndex = 3;
            this.btnOk.Name = "btnOk";
            // 
            // edit_Name
            // 
            resources.ApplyResources(this.edit_Name, "edit_Name");
            this.edit_Name.Name = "edit_Name";
            this.edit_Name.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Name.Properties.MaxLength = 30;
            // 
            // label
            // 
            this.label.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label, "label");
            this.label.ForeColor = System.Drawing.Color.Black;
            this.label.Name = "label";
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_ObjectName);
            this.localizable.Strings.Add(this.Lang_EntryName);
            this.localizable.Strings.Add(this.Lang_QueryObjectName);
            this.localizable.Strings.Add(this.Lang_QueryEntryName);
            this.localizable.Strings.Add(this.Lang_QueryIdentifier);
            this.localizable.Strings.Add(this.Lang_Identifier);
            this.localizable.Strings.Add(this.Lang_EnterItemGuid);
            this.localizable.Strings.Add(this.Lang_EntryGuid);
            this.localizable.Strings.Add(this.Lang_QueryCommon);
            this.localizable.Strings.Add(this.Lang_Common);
            this.localizable.Strings.Add(this.Lang_QueryNumber);
            this.localizable.Strings.Add(this.Lang_Number);
            this.localizable.Strings.Add(this.Lang_FindOut);
            // 
            // Lang_ObjectName
            // 
            resources.ApplyResources(this.Lang_ObjectName, "Lang_ObjectName");
            // 
            // Lang_EntryName
            // 
            resources.ApplyResources(this.Lang_EntryName, "Lang_EntryName");
            // 
            // Lang_QueryObjectName
            // 
            resources.ApplyResources(this.Lang_QueryObjectName, "Lang_QueryObjectName");
            // 
            // Lang_QueryEntryName
            // 
            resources.ApplyResources(this.Lang_QueryEntryName, "Lang_QueryEntryName");
            // 
            // Lang_QueryIdentifier
            // 
            resources.ApplyResources(this.Lang_QueryIdentifier, "Lang_QueryIdentifier");
            // 
            // Lang_Identifier
            // 
            resources.ApplyResources(this.Lang_Identifier, "Lang_Identifier");
            // 
            // Lang_EnterItemGuid
            // 
            resources.ApplyResources(this.Lang_EnterItemGuid, "Lang_EnterItemGuid");
            // 
            // Lang_EntryGuid
            // 
            resources.ApplyResources(this.Lang_EntryGuid, "Lang_EntryGuid");
            // 
            // Lang_QueryCommon
            // 
            resources.ApplyResources(this.Lang_QueryCommon, "Lang_QueryCommon");
            // 
            // Lang_Common
            // 
            resources.ApplyResources(this.Lang_Common, "Lang_Common");
            // 
            // Lang_QueryNumber
            // 
            resources.ApplyResources(this.Lang_QueryNumber, "Lang_QueryNumber");
            // 
            // Lang_Number
            // 
            resources.ApplyResources(this.Lang_Number, "Lang_Number");
            // 
            // Lang_FindOut
            // 
            resources.ApplyResources(this.Lang_FindOut, "Lang_FindOut");
            // 
            // DialogItemName
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.edit_Name);
            this.Controls.Add(this.label);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DialogItemName";
            ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #region UI

        private DevExpress.XtraEditors.TextEdit edit_Name;
        private Label label;

        #region Localizable strings

        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_ObjectName;
        private Zenrilin.Windows.Forms.LocalizableString Lang_EntryName;
        private Zenrilin.Windows.Forms.LocalizableString Lang_QueryObjectName;
        private Zenrilin.Windows.Forms.LocalizableString Lang_QueryEntryName;
        private Zenrilin.Windows.Forms.LocalizableString Lang_QueryIdentifier;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Identifier;
        private Zenrilin.Windows.Forms.LocalizableString Lang_EnterItemGuid;
        private Zenrilin.Windows.Forms.LocalizableString Lang_EntryGuid;
        private Zenrilin.Windows.Forms.LocalizableString Lang_QueryCommon;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Common;
        private Zenrilin.Windows.Forms.LocalizableString Lang_QueryNumber;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Number;
        private Zenrilin.Windows.Forms.LocalizableString Lang_FindOut;

        #endregion

        #endregion
    }
}
