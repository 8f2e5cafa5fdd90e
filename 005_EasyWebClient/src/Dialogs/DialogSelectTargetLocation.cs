/*
 * A dialog that collects a target folder, a file-name prefix and an open-after-download flag. The
 * caller presets SelectedPath, Prefix, DefaultPrefix and OpenAfterDownload. The state-read handler
 * fills the path and the flag from stored state under StateRwPrefix only when they are still
 * empty. On show, the path is checked and ResolvePrefix proposes the first free numbered prefix in
 * that folder. Pressing OK validates the folder through ResolveValidPath, FormClosing copies the
 * control values back into the properties, and the state-write handler persists them only for an
 * OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Tortadex.Application;
using Zenrilin.Data;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Dialogs
{
    public class DialogSelectTargetLocation : PluginForm
    {
        private string _stateRwPrefix;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private ModuleIndex moduleIndex;
        private Label label1;
        private IContainer components;
        private Label label2;
        private DevExpress.XtraEditors.TextEdit txtPrefix;
        private DevExpress.XtraEditors.CheckEdit chbOpenTargetAfterDownload;
        private DevExpress.XtraEditors.ButtonEdit txtFolder;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_InvalidPathMessage;
        private LocalizableString Lang_Notice;
        private LocalizableString Exception_MaxGeneratedGalleries;
        private LocalizableString Lang_DirectoryEmpty;
        private LocalizableString Lang_InvalidPathQuestion;
        private LocalizableString Lang_DirectoryNotFound;
        private LocalizableString Lang_SelectTargetDirectory;

        public bool AllowLocalNetwork { get; set; }
        /// <summary>
        /// User profile folder, used as the fallback whenever the given path is empty, missing or a
        /// refused network path.
        /// </summary>
        private readonly string _defaultPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

        public string SelectedPath { get; set; }
        public string DefaultPrefix { private get; set; }
        public string Prefix { get; set; }
        public bool? OpenAfterDownload { get; set; }
        public string StateRwPrefix {
            // Normalises the stored key prefix through the DataUtils and StringUtils helpers and
            // trims it, so the state handlers get a string with no surrounding blanks.
            get { return StringUtils.ConvertNullToEmpty((string)DataUtils.DbNullToNull(_stateRwPrefix)).Trim(); }
            set { _stateRwPrefix = value; }
        }

        public DialogSelectTargetLocation(bool aAllowLocalNetwork = false)
        {
            // A null result from GetFolderPath becomes "", so later StartsWith and Format calls
            // never see null.
            _defaultPath = (_defaultPath ?? "").Trim();
            AllowLocalNetwork = aAllowLocalNetwork;
            InitializeComponent();
            SelectedPath = "";
            DefaultPrefix = null;
            OpenAfterDownload = null;
        }


        private void DialogSelectTargetLocation_Shown(object sender, EventArgs e)
        {
            // The assignment inside the condition trims SelectedPath in place, so later checks and
            // the folder box get the trimmed value.
            if (SelectedPath == null || (SelectedPath = SelectedPath.Trim()).Length == 0 || !Directory.Exists(SelectedPath))
            {
                SelectedPath = _defaultPath;
            }
            // The caller's Prefix goes into the box before ResolvePrefix, which then keeps it,
            // renumbers it or fills it from DefaultPrefix.
            txtPrefix.Text = Prefix;
            // A leading double backslash marks a UNC network path; without AllowLocalNetwork the
            // user can swap it for the profile folder (Yes) or keep it (No).
            if (!AllowLocalNetwork && SelectedPath.StartsWith("\\\\"))
            {
                var result = MessageBox.Show(this, string.Format(Lang_InvalidPathMessage, _defaultPath), Lang_Notice,
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                txtFolder.Text = result == DialogResult.Yes ? _defaultPath : SelectedPath;
            }
            else
            {
                txtFolder.Text = SelectedPath;
            }

            ResolvePrefix();
            // An unset flag shows as unchecked.
            chbOpenTargetAfterDownload.Checked = OpenAfterDownload.GetValueOrDefault();
        }

        private void ResolvePrefix()
        {
            // With no DefaultPrefix the prefix box is left exactly as it is.
            if (DefaultPrefix.IsNullOrEmpty()) return;

            var max = 1000;
            var maxPrefix = DefaultPrefix.Trim();
            // expo is the digit count of max-1, so 999 gives 3. With DefaultPrefix "img",
            // numFormat is "img{0:000}" and an empty box becomes "img001".
            var expo = (max - 1).ToString(System.Globalization.CultureInfo.InvariantCulture).Length;
            var numFormat = string.Format("{0}{{0:{1}}}", maxPrefix, new string('0', expo));
            string prefix = txtPrefix.Text;
            if (prefix == null || (prefix = prefix.Trim()).Length == 0)
                prefix = string.Format(numFormat, 1);

            // The prefix only counts as numbered when it starts with DefaultPrefix followed by
            // exactly expo digits, e.g. "^img(\d{3})"; any other text typed by the user is kept
            // unchanged.
            var pattern = string.Format("^{0}(\\d{{{1}}})", maxPrefix, expo);
            var match = Regex.Match(prefix, pattern, RegexOptions.IgnoreCase);
            if (match.Success)
            {
                var matchLength = match.Groups[0].Value.Length;
                var di = string.IsNullOrWhiteSpace(SelectedPath) ? null : new DirectoryInfo(SelectedPath);
                // Existing files must have a non-digit after the number, e.g. "img002.jpg", so
                // "img0021.jpg" is not read as 002.
                pattern += "[\\D]";
                var num = int.Parse(match.Groups[1].Value);
                if (di != null && di.Exists)
                {
                    var loaded = 1;
                    // The file number is read at the same offset and length as in the matched
                    // prefix. Numbers are deduplicated and sorted, then counted up from 1 until
                    // the first gap: files 001, 002 and 004 give loaded 3.
                    foreach (int occupied in di.GetFiles().Where(it => Regex.IsMatch(it.Name, pattern, RegexOptions.IgnoreCase)).Select(it => int.Parse(it.Name.Substring(matchLength - expo, expo))).Distinct().OrderBy(it => it).ToList())
                    {
                        if (occupied != loaded) break;
                        loaded++;
                    }
                    // When numbers 1 through 999 are all taken, loaded reaches 1000 and the
                    // exception stops any prefix from being proposed.
                    if (loaded >= max) throw new Exception(string.Format(Exception_MaxGeneratedGalleries, Environment.NewLine, max, loaded));
                    prefix = string.Format(numFormat, loaded);
                }
                else
                    prefix = string.Format(numFormat, num);
            }

            txtPrefix.Text = prefix;
        }

        /// <summary>
        /// Returns 1 when the folder can be used now, 0 when mode is null and the path is empty or
        /// missing, and -1 otherwise. Mode true is the OK check; mode false and any fall-through
        /// open the folder browser.
        /// </summary>
        private int ResolveValidPath(bool? mode)
        {
            string path = (txtFolder.Text ?? "").Trim();
            // The network-path prompt is skipped for a null mode; answering No aborts with -1.
            if (mode != null && path.Length > 0 && !AllowLocalNetwork && path.StartsWith("\\\\"))
            {
                if (DialogResult.No == MessageBox.Show(this, string.Format(Lang_InvalidPathQuestion, _defaultPath), Lang_Notice, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                    return -1;
                txtFolder.Text = path = _defaultPath;
            }
            if (path.Length > 0)
            {
                if (!Directory.Exists(path))
                {
                    if (mode == null) return 0;
                    if (DialogResult.Yes == MessageBox.Show(this, string.Format(Lang_DirectoryNotFound, path), Lang_Notice, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // After creating the folder, the OK check (true) accepts it at once; mode
                        // false continues to the browser.
                        Directory.CreateDirectory(path);
                        if (mode == true) return 1;
                    }
                    else return -1;
                }
                else if (mode.GetValueOrDefault(true)) return 1;
            }
            else if (mode == null) return 0;
            else if (mode == true)
            {
                MessageBox.Show(this, Lang_DirectoryEmpty, Lang_Notice, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }

            using (var dialog = new FolderBrowserDialog())
            {
                // The browser's start folder is built from the typed text: a leading "." is
                // appended to the current directory, and a leading single backslash is placed
                // after the current drive root.
                if (path.StartsWith("."))
                    dialog.SelectedPath = Environment.CurrentDirectory + path;
                else if (path.StartsWith("\\\\"))
                    dialog.SelectedPath = path;
                else if (path.StartsWith("\\"))
                    dialog.SelectedPath = Path.GetPathRoot(Environment.CurrentDirectory) + path;
                else
                    dialog.SelectedPath = path;
                dialog.Description = Lang_SelectTargetDirectory;
                dialog.ShowNewFolderButton = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = dialog.SelectedPath;
                    SelectedPath = txtFolder.Text;
                    ResolvePrefix();
                }
            }
            // Even after a successful browse the result is -1; the chosen folder reaches the
            // caller only through the text box and SelectedPath.
            return -1;
        }


        private void DialogSelectTargetLocation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result copies the controls back; SelectedPath, however, is already kept
            // in step with the folder box by txtFolder_EditValueChanged on every edit.
            if (DialogResult == DialogResult.OK)
            {
                SelectedPath = txtFolder.Text;
                Prefix = txtPrefix.Text;
                OpenAfterDownload = chbOpenTargetAfterDownload.Checked;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // btnOk carries DialogResult.OK and would close the form; resetting DialogResult to
            // None when validation does not return 1 keeps the dialog open.
            int status = ResolveValidPath(true);
            if (status != 1)
            {
                ResolvePrefix();
                DialogResult = DialogResult.None;
            }
        }

        private void txtFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (ResolveValidPath(false) > 0) ResolvePrefix();
        }

        private void txtFolder_EditValueChanged(object sender, EventArgs e)
        {
            // Every edit of the folder recomputes the prefix against the new folder's files.
            SelectedPath = txtFolder.Text;
            ResolvePrefix();
        }

        private void DialogSelectTargetLocation_OnStateRead(StateReadWriteEventArgs e)
        {
            string prefix = StateRwPrefix;
            // Stored values fill in only what the caller left unset, so explicit presets win over
            // saved state.
            if (string.IsNullOrWhiteSpace(SelectedPath))
            {
                string val = e.StateReadWrite.ReadString(prefix, "initial_directory", string.Empty);
                SelectedPath = val;
            }

            if (OpenAfterDownload == null)
                OpenAfterDownload = DataUtils.GetNullable<bool>(e.StateReadWrite.ReadDbBool(prefix, "open_after_download", null));

        }

        private void DialogSelectTargetLocation_OnStateWrite(StateReadWriteEventArgs e)
        {
            // A cancelled dialog leaves the saved state untouched.
            if (DialogResult != DialogResult.OK) return;
            string prefix = StateRwPrefix;
            if (OpenAfterDownload != null)
                e.StateReadWrite.Write(prefix, "open_after_download", OpenAfterDownload.Value);
            if (!string.IsNullOrWhiteSpace(SelectedPath))
                e.StateReadWrite.Write(prefix, "initial_directory", SelectedPath);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogSelectTargetLocation));
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPrefix = new DevExpress.XtraEditors.TextEdit();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            this.chbOpenTargetAfterDownload = new DevExpress.XtraEditors.CheckEdit();
            this.txtFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_InvalidPathMessage = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Notice = new Zenrilin.Windows.Forms.LocalizableString();
            this.Exception_MaxGeneratedGalleries = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_DirectoryEmpty = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_InvalidPathQuestion = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_DirectoryNotFound = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_SelectTargetDirectory = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbOpenTargetAfterDownload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageIndex = 4;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageIndex = 3;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txtPrefix
            // 
            resources.ApplyResources(this.txtPrefix, "txtPrefix");
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txtPrefix.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // chbOpenTargetAfterDownload
            // 
            resources.ApplyResources(this.chbOpenTargetAfterDownload, "chbOpenTargetAfterDownload");
            this.chbOpenTargetAfterDownload.Name = "chbOpenTargetAfterDownload";
            this.chbOpenTargetAfterDownload.Properties.Caption = resources.GetString("chbOpenTargetAfterDownload.Properties.Caption");
            // 
            // txtFolder
            // 
            resources.ApplyResources(this.txtFolder, "txtFolder");
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txtFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtFolder.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.txtFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtFolder_ButtonClick);
            this.txtFolder.EditValueChanged += new System.EventHandler(this.txtFolder_EditValueChanged);
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_InvalidPathMessage);
            this.localizable.Strings.Add(this.Lang_Notice);
            this.localizable.Strings.Add(this.Exception_MaxGeneratedGalleries);
            this.localizable.Strings.Add(this.Lang_DirectoryEmpty);
            this.localizable.Strings.Add(this.Lang_InvalidPathQuestion);
            this.localizable.Strings.Add(this.Lang_DirectoryNotFound);
            this.localizable.Strings.Add(this.Lang_SelectTargetDirectory);
            // 
            // Lang_InvalidPathMessage
            // 
            resources.ApplyResources(this.Lang_InvalidPathMessage, "Lang_InvalidPathMessage");
            // 
            // Lang_Notice
            // 
            resources.ApplyResources(this.Lang_Notice, "Lang_Notice");
            // 
            // Exception_MaxGeneratedGalleries
            // 
            resources.ApplyResources(this.Exception_MaxGeneratedGalleries, "Exception_MaxGeneratedGalleries");
            // 
            // Lang_DirectoryEmpty
            // 
            resources.ApplyResources(this.Lang_DirectoryEmpty, "Lang_DirectoryEmpty");
            // 
            // Lang_InvalidPathQuestion
            // 
            resources.ApplyResources(this.Lang_InvalidPathQuestion, "Lang_InvalidPathQuestion");
            // 
            // Lang_DirectoryNotFound
            // 
            resources.ApplyResources(this.Lang_DirectoryNotFound, "Lang_DirectoryNotFound");
            // 
            // Lang_SelectTargetDirectory
            // 
            resources.ApplyResources(this.Lang_SelectTargetDirectory, "Lang_SelectTargetDirectory");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.chbOpenTargetAfterDownload);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DialogSelectTargetLocation";
            this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.DialogSelectTargetLocation_OnStateRead);
            this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.DialogSelectTargetLocation_OnStateWrite);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DialogSelectTargetLocation_FormClosing);
            this.Shown += new System.EventHandler(this.DialogSelectTargetLocation_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbOpenTargetAfterDownload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
