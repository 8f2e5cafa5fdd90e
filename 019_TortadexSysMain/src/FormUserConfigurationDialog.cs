/*
 * Modal dialog that edits the login name, the password and the connect-on-start flag stored in the
 * "/centaur_connection" section of the user configuration storage. Load reads the three values
 * into the controls, and OK writes them back and flushes. Execute returns true only after OK, and
 * Cancel closes without writing because only buttonOk_Click touches storage.
 */
namespace Tortadex.SysMain
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;
    using Tortadex.Application;
    using Tortadex.SharedItems;
    using SysMain.Resources;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Zenrilin.Windows.Forms.DevExpress;

    public class FormUserConfigurationDialog : Form, IConfigurationDialog
    {
        private IContainer components;
        private CheckEdit checkLogOnStart;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton buttonCacnel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton buttonOk;
        private TextEdit editLoginName;
        private TextEdit editPassword;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelWhite;
        private System.Windows.Forms.PictureBox pictureBox1;

        public FormUserConfigurationDialog()
        {
            this.InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            TortadexApplication.WinUserConfiguration.Storage.Write("/centaur_connection", "connect_on_start", this.checkLogOnStart.Checked ? "true" : "false");
            TortadexApplication.WinUserConfiguration.Storage.Write("/centaur_connection", "loginname", this.editLoginName.Text);
            TortadexApplication.WinUserConfiguration.Storage.WriteCrypted("/centaur_connection", "password", this.editPassword.Text);
            // Flush comes after all three writes, so they are persisted together before the dialog
            // closes.
            TortadexApplication.WinUserConfiguration.Storage.Flush();
            // buttonOk has no DialogResult of its own, so this line is what closes the dialog.
            // Without it, OK would save but leave the form open.
            this.DialogResult = DialogResult.OK;
        }

        private void FormConnectionProperties_Load(object sender, EventArgs e)
        {
            this.editLoginName.StyleController = SharedResources.Instance.StyleControllerEdits;
            this.editPassword.StyleController = SharedResources.Instance.StyleControllerEdits;
            this.buttonOk.StyleController = SharedResources.Instance.StyleControllerButtons;
            this.buttonCacnel.StyleController = SharedResources.Instance.StyleControllerButtons;
            this.checkLogOnStart.StyleController = SharedResources.Instance.StyleControllerCheckBoxes;
            this.editLoginName.Text = TortadexApplication.WinUserConfiguration.Storage.ReadString("/centaur_connection", "loginname", "");
            // The password is read through the decrypting call to match the WriteCrypted save.
            this.editPassword.Text = TortadexApplication.WinUserConfiguration.Storage.ReadStringCrypted("/centaur_connection", "password", "");
            // The flag is stored as text, and any value other than "false" in any case counts as
            // checked. For example, "FALSE" unchecks the box, while a missing key defaults to
            // "true" and checks it.
            this.checkLogOnStart.Checked = TortadexApplication.WinUserConfiguration.Storage.ReadString("/centaur_connection", "connect_on_start", "true").ToLower() != "false";
        }

        public bool Execute()
        {
            return (this.ShowDialog() == DialogResult.OK);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unlike the other dialogs, this one creates the components container. The container owns
        /// imageList, so Dispose releases it, and buttonOk shows image 0 from that list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormUserConfigurationDialog));
            this.panelWhite = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.editLoginName = new TextEdit();
            this.editPassword = new TextEdit();
            this.buttonOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonCacnel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.checkLogOnStart = new CheckEdit();
            this.panelWhite.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.editLoginName.Properties.BeginInit();
            this.editPassword.Properties.BeginInit();
            this.checkLogOnStart.Properties.BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.panelWhite, "panelWhite");
            this.panelWhite.BackColor = Color.White;
            this.panelWhite.Controls.Add(this.pictureBox1);
            this.panelWhite.Controls.Add(this.label1);
            this.panelWhite.Name = "panelWhite";
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Tortadex.SysMain.Properties.Resources.users;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.label1.Name = "label1";
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.label3.ForeColor = Color.Black;
            this.label3.Name = "label3";
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.label4.ForeColor = Color.Black;
            this.label4.Name = "label4";
            resources.ApplyResources(this.editLoginName, "editLoginName");
            this.editLoginName.Name = "editLoginName";
            this.editLoginName.Properties.AccessibleDescription = resources.GetString("editLoginName.Properties.AccessibleDescription");
            this.editLoginName.Properties.AccessibleName = resources.GetString("editLoginName.Properties.AccessibleName");
            this.editLoginName.Properties.AutoHeight = (bool) resources.GetObject("editLoginName.Properties.AutoHeight");
            this.editLoginName.Properties.Mask.AutoComplete = (AutoCompleteType) resources.GetObject("editLoginName.Properties.Mask.AutoComplete");
            this.editLoginName.Properties.Mask.BeepOnError = (bool) resources.GetObject("editLoginName.Properties.Mask.BeepOnError");
            this.editLoginName.Properties.Mask.EditMask = resources.GetString("editLoginName.Properties.Mask.EditMask");
            this.editLoginName.Properties.Mask.IgnoreMaskBlank = (bool) resources.GetObject("editLoginName.Properties.Mask.IgnoreMaskBlank");
            this.editLoginName.Properties.Mask.MaskType = (MaskType) resources.GetObject("editLoginName.Properties.Mask.MaskType");
            this.editLoginName.Properties.Mask.PlaceHolder = (char) resources.GetObject("editLoginName.Properties.Mask.PlaceHolder");
            this.editLoginName.Properties.Mask.SaveLiteral = (bool) resources.GetObject("editLoginName.Properties.Mask.SaveLiteral");
            this.editLoginName.Properties.Mask.ShowPlaceHolders = (bool) resources.GetObject("editLoginName.Properties.Mask.ShowPlaceHolders");
            this.editLoginName.Properties.Mask.UseMaskAsDisplayFormat = (bool) resources.GetObject("editLoginName.Properties.Mask.UseMaskAsDisplayFormat");
            this.editLoginName.Properties.NullValuePrompt = resources.GetString("editLoginName.Properties.NullValuePrompt");
            this.editLoginName.Properties.NullValuePromptShowForEmptyValue = (bool) resources.GetObject("editLoginName.Properties.NullValuePromptShowForEmptyValue");
            resources.ApplyResources(this.editPassword, "editPassword");
            this.editPassword.Name = "editPassword";
            this.editPassword.Properties.AccessibleDescription = resources.GetString("editPassword.Properties.AccessibleDescription");
            this.editPassword.Properties.AccessibleName = resources.GetString("editPassword.Properties.AccessibleName");
            this.editPassword.Properties.AutoHeight = (bool) resources.GetObject("editPassword.Properties.AutoHeight");
            this.editPassword.Properties.Mask.AutoComplete = (AutoCompleteType) resources.GetObject("editPassword.Properties.Mask.AutoComplete");
            this.editPassword.Properties.Mask.BeepOnError = (bool) resources.GetObject("editPassword.Properties.Mask.BeepOnError");
            this.editPassword.Properties.Mask.EditMask = resources.GetString("editPassword.Properties.Mask.EditMask");
            this.editPassword.Properties.Mask.IgnoreMaskBlank = (bool) resources.GetObject("editPassword.Properties.Mask.IgnoreMaskBlank");
            this.editPassword.Properties.Mask.MaskType = (MaskType) resources.GetObject("editPassword.Properties.Mask.MaskType");
            this.editPassword.Properties.Mask.PlaceHolder = (char) resources.GetObject("editPassword.Properties.Mask.PlaceHolder");
            this.editPassword.Properties.Mask.SaveLiteral = (bool) resources.GetObject("editPassword.Properties.Mask.SaveLiteral");
            this.editPassword.Properties.Mask.ShowPlaceHolders = (bool) resources.GetObject("editPassword.Properties.Mask.ShowPlaceHolders");
            this.editPassword.Properties.Mask.UseMaskAsDisplayFormat = (bool) resources.GetObject("editPassword.Properties.Mask.UseMaskAsDisplayFormat");
            this.editPassword.Properties.NullValuePrompt = resources.GetString("editPassword.Properties.NullValuePrompt");
            this.editPassword.Properties.NullValuePromptShowForEmptyValue = (bool) resources.GetObject("editPassword.Properties.NullValuePromptShowForEmptyValue");
            this.editPassword.Properties.PasswordChar = '*';
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.ImageIndex = 0;
            this.buttonOk.ImageList = this.imageList;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.imageList.ImageStream = (ImageListStreamer) resources.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Fuchsia;
            this.imageList.Images.SetKeyName(0, "save16.bmp");
            this.imageList.Images.SetKeyName(1, "ftp_connect16.bmp");
            resources.ApplyResources(this.buttonCacnel, "buttonCacnel");
            this.buttonCacnel.DialogResult = DialogResult.Cancel;
            this.buttonCacnel.Name = "buttonCacnel";
            resources.ApplyResources(this.checkLogOnStart, "checkLogOnStart");
            this.checkLogOnStart.Name = "checkLogOnStart";
            this.checkLogOnStart.Properties.AccessibleDescription = resources.GetString("checkLogOnStart.Properties.AccessibleDescription");
            this.checkLogOnStart.Properties.AccessibleName = resources.GetString("checkLogOnStart.Properties.AccessibleName");
            this.checkLogOnStart.Properties.AutoHeight = (bool) resources.GetObject("checkLogOnStart.Properties.AutoHeight");
            this.checkLogOnStart.Properties.Caption = resources.GetString("checkLogOnStart.Properties.Caption");
            this.checkLogOnStart.Properties.DisplayValueChecked = resources.GetString("checkLogOnStart.Properties.DisplayValueChecked");
            this.checkLogOnStart.Properties.DisplayValueGrayed = resources.GetString("checkLogOnStart.Properties.DisplayValueGrayed");
            this.checkLogOnStart.Properties.DisplayValueUnchecked = resources.GetString("checkLogOnStart.Properties.DisplayValueUnchecked");
            base.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            base.CancelButton = this.buttonCacnel;
            base.Controls.Add(this.checkLogOnStart);
            base.Controls.Add(this.buttonCacnel);
            base.Controls.Add(this.buttonOk);
            base.Controls.Add(this.editPassword);
            base.Controls.Add(this.editLoginName);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.panelWhite);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormUserConfigurationDialog";
            base.Load += new EventHandler(this.FormConnectionProperties_Load);
            this.panelWhite.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.editLoginName.Properties.EndInit();
            this.editPassword.Properties.EndInit();
            this.checkLogOnStart.Properties.EndInit();
            base.ResumeLayout(false);
        }
    }
}
