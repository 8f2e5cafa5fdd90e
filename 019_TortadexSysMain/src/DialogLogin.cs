/*
 * Modal login form that collects a login name and password. Callers may prefill LoginName and
 * Password and must set CanConfigure before calling Execute, because Execute reads it to enable
 * the connection button. Execute then sets which field is editable and focused, and shows the
 * form. On load, the login combo is filled with profile names and the shared styles are applied.
 * The user-config button can reload both fields from the "/centaur_connection" storage section.
 */
namespace Tortadex.SysMain
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using Tortadex.Application;
    using Tortadex.Application.Profiles;
    using Tortadex.SharedItems;
    using SysMain.Resources.Icons;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Zenrilin.Utils;
    using Zenrilin.Windows.Forms.DevExpress;

    public class DialogLogin : Form
    {
        private bool _CanConfigure = true;
        private IContainer components;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton buttonCacnel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton buttonConnectionConfig;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton buttonOk;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton buttonUserConfig;
        private ComboBoxEdit editLoginName;
        private TextEdit editPassword;
        private Label label3;
        private Label label4;
        private Panel panel1;
        private PictureBox pictureBox1;

        public DialogLogin()
        {
            this.InitializeComponent();
            base.Icon = ResourceIcons.user;
        }

        public bool Execute()
        {
            this.buttonConnectionConfig.Enabled = this.CanConfigure;
            // The login name can only be edited when no login name is stored under
            // "/centaur_connection" and no user profile is active. Otherwise the name is locked.
            this.editLoginName.Enabled = (TortadexApplication.WinUserConfiguration.Storage.ReadString("/centaur_connection", "loginname", "") == string.Empty) &&
                                         (UserProfile.ActiveProfile == null);
            // LoginName is trimmed, so a prefilled name of only spaces counts as empty and focus
            // goes to the name field.
            if (this.LoginName != string.Empty)
            {
                this.editPassword.Focus();
            }
            else
            {
                this.editLoginName.Focus();
            }
            // Returns true only for OK. buttonOk carries DialogResult.OK and is the AcceptButton,
            // so Enter also confirms, while Cancel or Escape return false.
            return (this.ShowDialog() == DialogResult.OK);
        }

        public bool CanConfigure
        {
            get => this._CanConfigure;
            set => this._CanConfigure = value;
        }

        private void DialogLogin_Load(object sender, EventArgs e)
        {
            this.editLoginName.Properties.Items.AddRange(TortadexApplication.Profiles.GetProfileNames());
            this.editLoginName.StyleController = SharedResources.Instance.StyleControllerEdits;
            this.editPassword.StyleController = SharedResources.Instance.StyleControllerEdits;
            this.buttonOk.StyleController = SharedResources.Instance.StyleControllerButtons;
            this.buttonCacnel.StyleController = SharedResources.Instance.StyleControllerButtons;
            this.buttonConnectionConfig.StyleController = SharedResources.Instance.StyleControllerButtons;
            this.buttonUserConfig.StyleController = SharedResources.Instance.StyleControllerButtons;
            if (Splasher.Visible)
            {
                // While the splash screen is showing, the dialog is placed 200 pixels lower than
                // its initial position.
                base.Top += 200;
            }            
        }
        
        public string LoginName
        {
            // Convert.ToString turns a null EditValue into an empty string, so this getter never
            // returns null. For example, "  admin " becomes "admin".
            get => Convert.ToString(this.editLoginName.EditValue).Trim();
            set => this.editLoginName.EditValue = value.NotNull().Trim();
        }

        public string Password
        {
            get => Convert.ToString(this.editPassword.EditValue).Trim();
            set => this.editPassword.EditValue = value.NotNull().Trim();
        }

        private void buttonConnectionConfig_Click(object sender, EventArgs e)
        {
            // Checked again here because the property can change after Execute has set the
            // button's enabled state.
            if (this.CanConfigure)
            {
                Global.ConfigureServerConnection();
            }
        }

        private void buttonUserConfig_Click(object sender, EventArgs e)
        {
            // The fields are reloaded only when the profile configuration reports success. The
            // password is read through the decrypting call, which matches how it was stored.
            if (Global.ConfigureProfileUser())
            {
                this.LoginName = TortadexApplication.WinUserConfiguration.Storage.ReadString("/centaur_connection", "loginname", "");
                this.Password = TortadexApplication.WinUserConfiguration.Storage.ReadStringCrypted("/centaur_connection", "password", "");
            }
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
        /// BeginInit and SuspendLayout are paired with the EndInit and ResumeLayout calls at the
        /// end, so the resource-applied settings take effect as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogLogin));
            this.editPassword = new TextEdit();
            this.label4 = new Label();
            this.label3 = new Label();
            this.buttonCacnel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.buttonOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.buttonConnectionConfig = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.editLoginName = new ComboBoxEdit();
            this.buttonUserConfig = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.editPassword.Properties.BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.editLoginName.Properties.BeginInit();
            base.SuspendLayout();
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
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.label4.ForeColor = Color.Black;
            this.label4.Name = "label4";
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.label3.ForeColor = Color.Black;
            this.label3.Name = "label3";
            resources.ApplyResources(this.buttonCacnel, "buttonCacnel");
            this.buttonCacnel.DialogResult = DialogResult.Cancel;
            this.buttonCacnel.Name = "buttonCacnel";
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.ImageIndex = 0;
            this.buttonOk.Name = "buttonOk";
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            resources.ApplyResources(this.buttonConnectionConfig, "buttonConnectionConfig");
            this.buttonConnectionConfig.Name = "buttonConnectionConfig";
            this.buttonConnectionConfig.Click += new EventHandler(this.buttonConnectionConfig_Click);
            resources.ApplyResources(this.editLoginName, "editLoginName");
            this.editLoginName.Name = "editLoginName";
            this.editLoginName.Properties.AccessibleDescription = resources.GetString("editLoginName.Properties.AccessibleDescription");
            this.editLoginName.Properties.AccessibleName = resources.GetString("editLoginName.Properties.AccessibleName");
            this.editLoginName.Properties.AutoHeight = (bool) resources.GetObject("editLoginName.Properties.AutoHeight");
            this.editLoginName.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) resources.GetObject("editLoginName.Properties.Buttons")) });
            this.editLoginName.Properties.NullValuePrompt = resources.GetString("editLoginName.Properties.NullValuePrompt");
            this.editLoginName.Properties.NullValuePromptShowForEmptyValue = (bool) resources.GetObject("editLoginName.Properties.NullValuePromptShowForEmptyValue");
            resources.ApplyResources(this.buttonUserConfig, "buttonUserConfig");
            this.buttonUserConfig.Name = "buttonUserConfig";
            this.buttonUserConfig.Click += new EventHandler(this.buttonUserConfig_Click);
            base.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.CancelButton = this.buttonCacnel;
            base.Controls.Add(this.buttonUserConfig);
            base.Controls.Add(this.editLoginName);
            base.Controls.Add(this.buttonConnectionConfig);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.buttonCacnel);
            base.Controls.Add(this.buttonOk);
            base.Controls.Add(this.editPassword);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DialogLogin";
            base.Load += new EventHandler(this.DialogLogin_Load);
            this.editPassword.Properties.EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.editLoginName.Properties.EndInit();
            base.ResumeLayout(false);
        }
    }
}
