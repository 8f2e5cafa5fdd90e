/*
 * Project-properties page that edits the project's default language, project name, admin and forms
 * e-mails, and the language-aware HTML title prefix and suffix, mapping each to a path in
 * ItemComplexData through LoadFromComplexData and SaveToComplexData. Every edit change goes
 * through DoMemberDataChanged, which raises MemberDataChanged to the host. Two buttons, each
 * enabled by its own permission, call the server through moduleIndex.QxModule. One fetches the
 * application config for editing and writes it back, or, with modifier keys held, shows another
 * server file read-only. The other lists server log files and downloads the chosen ones, and
 * failed server calls throw CentaurClientException listing the request parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Centaur.Client;
using Centaur.Data;
using EasyWeb.Client.Components;
using EasyWeb.Client.Dialogs;
using EasyWeb.Client.Tools.Download;
using EasyWeb.Interfaces;
using Tortadex.CentaurClient;
using Zenrilin;
using Zenrilin.Utils;

namespace EasyWeb.Client
{
	public class UcPropertiesMain : UserControl, IProjectPropertiesPage, IItemComplexDataMember
	{
		// lokální data
		string _ValidationMessage = "";

		// konstrukce
		public UcPropertiesMain()
		{
			InitializeComponent();
			// InitCustom must run after InitializeComponent because it reads the buttons that
			// InitializeComponent creates.
			InitCustom();
		}

		// konstrukce, XF
		void InitCustom()
		{
			// Each button is enabled only when CentaurProvider grants its permission template; the
			// check runs once, at construction.
			btn_EditServerApplicationConfig.Enabled = CentaurProvider.Instance.CheckPermTemplate("ew_system:app_config_file_edit");
			btn_DownloadServerLogFile.Enabled = CentaurProvider.Instance.CheckPermTemplate("ew_system:app_log_file_get");
		}

		// eventhandler - objekt editu má novou hodnotu
		void edit_MemberDataChanged(Control aSender)
		{
			// Both handlers ignore their arguments and only forward the change, so the language
			// edits and the DevExpress edits report changes the same way.
			DoMemberDataChanged();
		}

		// eventhandler - objekt editu má novou hodnotu
		void edit_EditValueChanged(object sender, EventArgs e)
		{
			DoMemberDataChanged();
		}

		#region IProjectPropertiesPage

		// cesta v adresářové struktuře výběru jejho jména
		public string PageTreePath { get { return Lang_PageTreePath; } }

		// jm'eno vlastní stránky tabu (v kolekci tabů)
		public string PageName { get { return Lang_PageName; } }

		// index, podle kterého se řadí stránky tabu (v kolekci tabů)
		public int PosIndex { get { return 10; } }

		// seznam jmen souborů dat
		public string[] DataFileNames { get { return null; } }

		// chybový text při validaci dat
		public string ValidationMessage { get { return _ValidationMessage; } }

		#endregion IProjectPropertiesPage

		#region IItemComplexDataMember

		// uložení dat z controlu do komplexních dat
		public void SaveToComplexData(ItemComplexData complexData)
		{
			// uložení prvků, které nenaleží *LangContext editům
			complexData.Properties["defaults/@lang"] = Convert.ToString(edit_Lang.EditValue);
			complexData.Properties["info/@project_name"] = Convert.ToString(edit_ProjectName.EditValue);
			complexData.Properties["info/emails/@admin"] = Convert.ToString(edit_EmailAdmin.EditValue);
			complexData.Properties["info/emails/@forms"] = Convert.ToString(edit_EmailForms.EditValue);

			// Drops the attribute form of the title prefix and suffix under info, which
			// LoadFromComplexData still reads as a default, so after saving only the values the
			// two language edits write below remain.
			complexData.Properties.AttributeRemove("info", "html_title_prefix");
			complexData.Properties.AttributeRemove("info", "html_title_sufix");

			// uložení prvků, které naleží *LangContext editům
			edit_TitlePrefix.PropertyPath = "info/html_title_prefix";
			// PropertyPath is set again before each save so the edit writes to the info element
			// path, whatever it held before.
			edit_TitlePrefix.SaveToComplexData(complexData);

			edit_TitleSufix.PropertyPath = "info/html_title_sufix";
			edit_TitleSufix.SaveToComplexData(complexData);
		}

		// nahrání dat z komplexních dat do controlu
		public void LoadFromComplexData(ItemComplexData complexData)
		{
			// nahrání prvků, které nenaleží *LangContext editům
			edit_Lang.EditValue = complexData.Properties["defaults/@lang"];
			edit_ProjectName.EditValue = complexData.Properties["info/@project_name"];
			edit_EmailAdmin.EditValue = complexData.Properties["info/emails/@admin"];
			edit_EmailForms.EditValue = complexData.Properties["info/emails/@forms"];

			// nahrání prvků, které naleží *LangContext editům
			edit_TitlePrefix.SetLangContext(EwUtils.LangAnyIdentifier);
			// Each language edit is switched to the any-language context and pointed at its
			// element path before loading, because its own LoadFromComplexData reads from that
			// PropertyPath.
			edit_TitlePrefix.PropertyPath = "info/html_title_prefix";
			edit_TitlePrefix.LoadFromComplexData(complexData);

			edit_TitleSufix.SetLangContext(EwUtils.LangAnyIdentifier);
			edit_TitleSufix.PropertyPath = "info/html_title_sufix";
			edit_TitleSufix.LoadFromComplexData(complexData);

			// speciální nahrání prvků, které naleží *LangContext editům
			string temp;
			// The attribute form is read after the element load, and when non-empty it becomes the
			// edit's default text; e.g. an info attribute html_title_prefix="Shop - " gives the
			// prefix edit the default "Shop - ".
			temp = complexData.Properties["info/@html_title_prefix"];
			if (!string.IsNullOrEmpty(temp)) {
				edit_TitlePrefix.SetTextDefault(temp);
			}
			temp = complexData.Properties["info/@html_title_sufix"];
			if (!string.IsNullOrEmpty(temp)) {
				edit_TitleSufix.SetTextDefault(temp);
			}
		}

		// událost - člen dat changed
		public event MemberDataChangedHandler MemberDataChanged;

		// událost - člen dat changed
		protected void DoMemberDataChanged()
		{
			// Raises MemberDataChanged with this page as sender; with no subscriber nothing
			// happens.
			if (MemberDataChanged != null) {
				MemberDataChanged(this);
			}
		}

		// rekurzivní nastavení Controlů v rámci této stránky
		public bool ComplexDataRecurseControls { get { return true; } }

		#endregion IItemComplexDataMember

		#region IItemComplexDataMember registered language

		/// <summary>
		/// The page keeps no language context of its own; the two title edits get theirs in
		/// LoadFromComplexData.
		/// </summary>
		public void SetLangContext(string aLangContext) { }

		#endregion IItemComplexDataMember registered language

		#region button events

		/// <summary>
		/// Shared click handler for both server buttons; the modifier keys are read at click time.
		/// </summary>
		void btn_Click(object sender, EventArgs e)
		{
			if (sender == btn_EditServerApplicationConfig) {
				// získíní konfigurace serverové aplikace
				bool ctrl = ModifierKeys.HasFlag(Keys.Control),
				     alt = ModifierKeys.HasFlag(Keys.Alt),
				     shift = ModifierKeys.HasFlag(Keys.Shift);
				// Any of Ctrl, Alt or Shift turns the config button into a read-only viewer of a
				// server file picked by the key combination; a plain click edits the application
				// config.
				if (ctrl || alt || shift) {
					ViewServerFile(ctrl, alt, shift);
				}
				else {
					EditServerApplicationConf();
				}
			}
			else if (sender == btn_DownloadServerLogFile) {
				DownloadServerLogFiles();
			}
		}

		#region common support

		// pomocná metoda, vytvoří text logu z parametrů
		string ParsToLogString(Params p)
		{
			// One "Name:value" line per parameter; " - " appears only before the second and later
			// lines, since Join puts the separator between items.
			string separator = Environment.NewLine + " - ";
			IEnumerable<string> lines = p.Select(it => {
				if (it == null) {
					return "<undefined>";
				}
				string text;
				// Null-like values print <undefined>; strings show "" as <empty>, "  " as
				// <whitespace(s)> and anything else as is; other types use ToString. E.g.
				// FolderPath="" and FilePath="a.log" give "FolderPath:<empty>", newline, " -
				// FilePath:a.log".
				if (Zenrilin.Data.DataUtils.IsNull(it.Value)) {
					text = "<undefined>";
				}
				else if (it.DataType == DataType.String) {
					text = (string)it.Value;
					text = (text.Length == 0)
						? "<empty>"
						: (string.IsNullOrWhiteSpace(text) ? "<whitespace(s)>" : text);
				}
				else {
					text = it.Value.ToString();
				}
				return it.Name + ":" + text;
			});
			return string.Join(separator, lines);
		}

		#endregion common support

		/// <summary>
		/// Requests a server file with the get_file call and shows its text in
		/// DialogEditServerConfigurationFile in view-only mode.
		/// </summary>
		void ViewServerFile(bool ctrl, bool alt, bool shift)
		{
			string temp1, temp2, temp3;
			// Packs the keys into three bits, Ctrl=4, Alt=2, Shift=1; e.g. Ctrl+Shift gives 0b101
			// and picks the client_bin case.
			byte selector = (byte)(
				(ctrl ? 0b100 : 0)
				| (alt ? 0b010 : 0)
				| (shift ? 0b001 : 0)
				);
			_ = temp3 = temp2 = temp1 = string.Empty;
			bool askUser = true;
			// Each case prefills a folder alias and a file name; Ctrl+Alt (0b110) matches no case,
			// so the dialog opens with empty folder and file fields.
			switch (selector) {
				case 0b001:
					temp1 = "{:web_app_root:}";
					temp2 = "web.config";
					break;
				case 0b010:
					temp1 = null;
					temp2 = "{:web_config_file:}";
					break;
				case 0b011:
					temp1 = "{:web_app_data:}";
					temp2 = @"\centaur\conf\log4net.conf.xml";
					break;
				case 0b100:
					temp1 = "{:centaur_root:}";
					temp2 = @"\database\system_auth.s3db";
					break;
				case 0b101:
					temp1 = "{:client_bin:}";
					temp2 = "jaburan.txt";
					break;
				// Ctrl+Alt+Shift fixes folder, file and UTF-8 encoding and skips the dialog
				// entirely.
				case 0b111:
					temp1 = "{:log_path:}";
					temp2 = "ssls_verification_module.log";
					temp3 = Encoding.UTF8.CodePage.ToString();
					askUser = false;
					break;
			}
			if (askUser) {
				// The encoding field always starts as the UTF-8 code page number when the dialog
				// is shown; cancelling it ends the method without a server call.
				temp3 = Encoding.UTF8.CodePage.ToString();
				if (!GetFoFiEnc(ref temp1, ref temp2, ref temp3))
					return;
			}
			// No request is sent when the helper reports the folder, file and encoding values as
			// blank.
			if (Utils.IsNullOrWhiteSpace(true, new string[] { temp1, temp2, temp3 }))
				return;

			Params localParams = new Params() {
				{ "FolderPath", DataType.String, temp1 },
				{ "FilePath", DataType.String, temp2 },
				{ "Encoding", DataType.String, temp3 },
				{ "Kouzelné_slovíčko", DataType.String, "Ano, prosím ..." },
			};
			var resultParams = CentaurConnectionExtensions.ExecuteParams(moduleIndex.QxModule, "get_file", localParams);
			// A false or missing result flag means failure; a non-empty server message is appended
			// to the exception after the listed request parameters.
			if (!resultParams.Params.GetBooleanOrDefault("result", false)) {
				string localMessage = resultParams.Params.GetStringOrDefault("message", "");
				throw new CentaurClientException(
					"$Download file failed!"
					+ Environment.NewLine + "$params:"
					+ Environment.NewLine + ParsToLogString(localParams)
					+ (localMessage.Length == 0 ? "" : Environment.NewLine + "$message:" + localMessage));
			}

			string configFileContents = resultParams.Params.GetString("FileContent", false);
			using (DialogEditServerConfigurationFile form = new DialogEditServerConfigurationFile()) {
				form.ViewOnly = true;
				form.FileContent = configFileContents;
				// The dialog result is ignored: in this path nothing is written back to the
				// server.
				_ = form.Execute();
			}
		}

		/// <summary>
		/// Shows the three values as editable rows and, on confirm, writes them back through the
		/// ref parameters in the order folder, file, encoding. Returns false on cancel or when the
		/// content is not exactly three rows, leaving the arguments unchanged.
		/// </summary>
		bool GetFoFiEnc(ref string folderPath, ref string filePath, ref string encoding)
		{
			using (DialogItemNames dialog = new DialogItemNames()) {
				_ = dialog.Content = new List<Tuple<DialogItemNameType?, string, string>> {
					Tuple.Create((DialogItemNameType?)DialogItemNameType.Common, "Adresář (cesta)", folderPath),
					Tuple.Create((DialogItemNameType?)DialogItemNameType.Common, "Soubor (cesta)", filePath),
					Tuple.Create((DialogItemNameType?)DialogItemNameType.Common, "Encoding (code page)", encoding),
				};
				dialog.ButtonCancelText = Lang_Cancel;
				dialog.ButtonOKText = Lang_Confirm;
				if (!dialog.Execute()) {
					return false;
				}
				if (dialog.Content?.ToList() is List<Tuple<DialogItemNameType?, string, string>> srcList && srcList.Count == 3) {
					folderPath = srcList[0].Item3;
					filePath = srcList[1].Item3;
					encoding = srcList[2].Item3;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Round trip of application.conf.xml: get_application_config fetches it, the dialog edits
		/// it, set_application_config sends it back.
		/// </summary>
		void EditServerApplicationConf()
		{
			Params localParams1 = new Params() {
				{ "FilePath", DataType.String, "application.conf.xml" },
			};
			var resultParams1 = CentaurConnectionExtensions.ExecuteParams(moduleIndex.QxModule, "get_application_config", localParams1);
			bool currentResult = resultParams1.Params.GetBooleanOrDefault("result", false);
			if (!currentResult) {
				string localMessage1 = resultParams1.Params.GetStringOrDefault("message", "");
				// throw exception
				throw new CentaurClientException(
					"$Download file failed!"
					+ Environment.NewLine + "$params:"
					+ Environment.NewLine + ParsToLogString(localParams1)
					+ (localMessage1.Length == 0 ? "" : Environment.NewLine + "$message:" + localMessage1));
			}

			string configFileContents = resultParams1.Params.GetString("FileContent", false);
			using (DialogEditServerConfigurationFile form = new DialogEditServerConfigurationFile()) {
				form.FileContent = configFileContents;
				// Cancelling, or confirming text equal to the fetched text, ends here without a
				// second server call.
				if (!form.Execute())
					return;
				string finalContent = form.FileContent;
				if (configFileContents.Equals(finalContent))
					return;
				configFileContents = finalContent;
			}

			// The first request's parameters are reused, so the set call carries the same FilePath
			// plus the new FileContent.
			localParams1.Add("FileContent", DataType.String, configFileContents);
			resultParams1 = CentaurConnectionExtensions.ExecuteParams(moduleIndex.QxModule, "set_application_config", localParams1);
			currentResult = resultParams1.Params.GetBooleanOrDefault("result", false);
			string localMessage2 = resultParams1.Params.GetStringOrDefault("message", "");
			// The set outcome is reported in a message box, not an exception; the server message
			// is shown only on failure.
			_ = MessageBox.Show(ParentForm,
				(currentResult ? "$Succeeded" : "$Failed!" + (localMessage2.Length == 0 ? "" : Environment.NewLine + "message:" + localMessage2)),
				"$Server Application Config File Update",
				MessageBoxButtons.OK,
				(currentResult ? MessageBoxIcon.Information : MessageBoxIcon.Error));
			return;
		}

		/// <summary>
		/// Lists the server log files, then lets the user choose and download them; the token
		/// returned by the list call goes on to the download.
		/// </summary>
		void DownloadServerLogFiles()
		{
			// získání seznamu souborů ze serveru
			var fileNamesResult = Tools.Download.EwServerFileDownloader.GetServerLogsList();
			if (!fileNamesResult.Result) {
				// A failed list call throws, while a successful call with no files only warns and
				// returns.
				throw new CentaurClientException("$Obtaining list of files failed!" + (fileNamesResult.Message.Length > 0 ? Environment.NewLine + "message:" + fileNamesResult.Message : ""));
			}
			IDictionary<string, long> fileNamesSizes = fileNamesResult.FileNamesSizes;
			if (fileNamesSizes.IsNullOrEmpty()) {
				_ = MessageBox.Show("$Not any files found!", "$Server Log File(s) Download", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// stažení souborů
			DownloadFiles(fileNamesResult.Token, fileNamesSizes);
		}

		/// <summary>
		/// Shows each file with a readable size in a checked list, then downloads the ones the
		/// dialog returns.
		/// </summary>
		void DownloadFiles(string token, IDictionary<string, long> fileNamesSizes)
		{
			// bytes and coefficients
			float KiB = 1024.0f;
			// Sizes scale by powers of 1024: below KiB they stay in bytes, otherwise they are
			// divided by the largest unit not above them, e.g. 1536 bytes gives 1536/1024 = 1.5,
			// printed "1.5 KiB" through the #.## format.
			float MiB = KiB * KiB;
			float GiB = MiB * KiB;
			// function to convert values to strings
			Func<float, string> tos = f => f.ToString("#.##", System.Globalization.CultureInfo.CurrentUICulture);
			// function to scale values
			Func<float, float> div = f => (f < KiB) ? f : ((f < MiB) ? (f / KiB) : ((f < GiB) ? (f / MiB) : (f / GiB)));
			// function to get power string
			Func<float, string> pofx = f => (f < KiB) ? "B" : ((f < MiB) ? "KiB" : ((f < GiB) ? "MiB" : "GiB"));
			// decription function to get column descriptions texts
			Func<string, Dictionary<string, string>, string> getDescription = (k, ss) => ss[k];
			// dlg select items
			using (DialogSelectItems dlgForm = new DialogSelectItems()) {
				// The monospace font lets the table-like size descriptions line up; the rows are
				// keyed by file name, which getDescription uses to find each item's text.
				using (Font font = new Font(FontFamily.GenericMonospace, 8, FontStyle.Regular)) {
					// set monospace font
					dlgForm.SetListBoxFont(font);
					// display table variable with sizes
					var strings = StringUtils.ToTableLikeRowsKeyed(fileNamesSizes.Select<KeyValuePair<string, long>, IList<string>>(it => new List<string> { it.Key, tos(div(it.Value)) + " " + pofx(it.Value) }).ToList(), 0, sizes => sizes[0] = -sizes[0], "").ToDictionary(it => it.Key, it => it.Value);
					// add items
					dlgForm.Items = fileNamesSizes.Select(it => new DevExpress.XtraEditors.Controls.CheckedListBoxItem() {
						Value = it.Key,
						Description = getDescription(it.Key, strings),
						CheckState = CheckState.Unchecked,
					}).Cast<object>().ToArray();

					// execute dialog
					if (!dlgForm.Execute()) {
						// Cancelling the selection dialog downloads nothing.
						return;
					}

					// An empty item list ends here without a download.
					List<DevExpress.XtraEditors.Controls.CheckedListBoxItem> listSelected = dlgForm.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().ToList();
					if (listSelected.IsNullOrEmpty())
						return;
					List<string> selectedFileNames = listSelected.Select<DevExpress.XtraEditors.Controls.CheckedListBoxItem, string>(it => Convert.ToString(it.Value)).ToList();
					// Keeps only the listed files whose names came back from the dialog, with
					// their sizes, so the download gets names known to the server list.
					IDictionary<string, long> fileNamesSizesSelected = fileNamesSizes.Where(it => selectedFileNames.Contains(it.Key)).ToDictionary<KeyValuePair<string, long>, string, long>(it => it.Key, it => it.Value);
					// download selected files
					EwServerFileDownloader downloader = new EwServerFileDownloader() { PacketSize = 65536, Parent = ParentForm };
					// The downloader moves data in packets of 65536 bytes and uses the token from
					// the list call.
					downloader.GetFilesFromServer(token, fileNamesSizesSelected.Keys.ToList());
				}
			}
		}

		void btn_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only a right-button double-click on the config button opens the alias list; anything
			// else is ignored.
			if (e.Button == MouseButtons.Right && sender == btn_EditServerApplicationConfig) {
				ShowAliases();
			}
		}

		/// <summary>
		/// Lists the same placeholder aliases that ViewServerFile prefills, so the user can type
		/// them into its folder and file fields.
		/// </summary>
		void ShowAliases()
		{
			using (DialogItemNames dialog = new DialogItemNames()) {
				dialog.Content = new List<Tuple<DialogItemNameType?, string, string>> {
					Tuple.Create((DialogItemNameType?)DialogItemNameType.Common, "Adresář",     "{:web_app_root:}"),
					Tuple.Create((DialogItemNameType?)DialogItemNameType.Common, "Adresář",   "{:web_app_data:}"),
					Tuple.Create((DialogItemNameType?)DialogItemNameType.Common, "Adresář",       "{:centaur_root:}"),
					Tuple.Create((DialogItemNameType?)DialogItemNameType.Common, "Adresář",          "{:client_bin:}"),
					Tuple.Create((DialogItemNameType?)DialogItemNameType.Common, "Adresář",          "{:log_path:}"),
					Tuple.Create((DialogItemNameType?)DialogItemNameType.Common, "Soubor",       "{:web_config_file:}"),
				};
				// Empty cancel text and Close as the OK text; the dialog result is ignored.
				dialog.ButtonCancelText = "";
				dialog.ButtonOKText = Lang_Close;
				_ = dialog.Execute();
			}
		}

		#endregion button events

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private Zenrilin.Windows.Forms.EditLabel label3;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_HomePage;
		private DevExpress.XtraEditors.LookUpEdit edit_Lang;
		private Zenrilin.Windows.Forms.EditLabel label5;
		/// <summary>
		/// moduleIndex supplies QxModule for every server call and the style controllers for edits
		/// and buttons.
		/// </summary>
		private ModuleIndex moduleIndex;
		private SharedDataSelectLanguage sd_SelectLanguage;
		private Zenrilin.Windows.Forms.EditLabel label1;
		private DevExpress.XtraEditors.TextEdit edit_ProjectName;
		private Zenrilin.Windows.Forms.EditLabel label2;
		private Zenrilin.Windows.Forms.EditLabel label4;
		private DevExpress.XtraEditors.TextEdit edit_EmailForms;
		private Zenrilin.Windows.Forms.EditLabel label6;
		private DevExpress.XtraEditors.TextEdit edit_EmailAdmin;
		private Zenrilin.Windows.Forms.EditLabel label7;
		private EasyWeb.Client.Components.Edits.EditLangContext edit_TitlePrefix;
		private EasyWeb.Client.Components.Edits.EditLangContext edit_TitleSufix;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
		private Zenrilin.Windows.Forms.LocalizableString Lang_PageTreePath;
		private Zenrilin.Windows.Forms.LocalizableString Lang_PageName;
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton btn_EditServerApplicationConfig;
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton btn_DownloadServerLogFile;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Cancel;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Confirm;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Close;

		/// <summary>
		/// Releases the designer component container, when present, before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout and resources, it wires edit_EditValueChanged to the language, name and
		/// both e-mail edits and edit_MemberDataChanged to both title edits, so every edit reaches
		/// DoMemberDataChanged. Both buttons share btn_Click, and only the config button gets the
		/// double-click handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcPropertiesMain));
			this.label3 = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_Lang = new DevExpress.XtraEditors.LookUpEdit();
			this.sd_SelectLanguage = new SharedDataSelectLanguage(this.components);
			this.moduleIndex = new ModuleIndex();
			this.label5 = new Zenrilin.Windows.Forms.EditLabel();
			this.depItem_HomePage = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
			this.label1 = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_ProjectName = new DevExpress.XtraEditors.TextEdit();
			this.label2 = new Zenrilin.Windows.Forms.EditLabel();
			this.label4 = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_EmailForms = new DevExpress.XtraEditors.TextEdit();
			this.label6 = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_EmailAdmin = new DevExpress.XtraEditors.TextEdit();
			this.label7 = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_TitlePrefix = new EasyWeb.Client.Components.Edits.EditLangContext();
			this.edit_TitleSufix = new EasyWeb.Client.Components.Edits.EditLangContext();
			this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
			this.Lang_PageTreePath = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_PageName = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Cancel = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Confirm = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Close = new Zenrilin.Windows.Forms.LocalizableString();
			this.btn_EditServerApplicationConfig = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
			this.btn_DownloadServerLogFile = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_HomePage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_ProjectName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_EmailForms.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_EmailAdmin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_TitlePrefix)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_TitleSufix)).BeginInit();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Name = "label3";
			// 
			// edit_Lang
			// 
			resources.ApplyResources(this.edit_Lang, "edit_Lang");
			this.edit_Lang.Name = "edit_Lang";
			this.edit_Lang.Properties.AutoHeight = ((bool)(resources.GetObject("edit_Lang.Properties.AutoHeight")));
			this.edit_Lang.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_Lang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons"))))});
			this.edit_Lang.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns"), ((int)(resources.GetObject("edit_Lang.Properties.Columns1"))), resources.GetString("edit_Lang.Properties.Columns2")),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns3"), ((int)(resources.GetObject("edit_Lang.Properties.Columns4"))), resources.GetString("edit_Lang.Properties.Columns5"))});
			this.edit_Lang.Properties.DataSource = this.sd_SelectLanguage;
			this.edit_Lang.Properties.DisplayMember = "Lang";
			this.edit_Lang.Properties.NullText = resources.GetString("edit_Lang.Properties.NullText");
			this.edit_Lang.Properties.NullValuePrompt = resources.GetString("edit_Lang.Properties.NullValuePrompt");
			this.edit_Lang.Properties.ValueMember = "Lang";
			this.edit_Lang.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_Lang.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Name = "label5";
			// 
			// depItem_HomePage
			// 
			this.depItem_HomePage.ItemTypes = "i.std.htmlpage";
			resources.ApplyResources(this.depItem_HomePage, "depItem_HomePage");
			this.depItem_HomePage.Name = "depItem_HomePage";
			this.depItem_HomePage.Nullable = false;
			this.depItem_HomePage.PropertyPath = "defaults/homepage/@guid";
			this.depItem_HomePage.Root = null;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Name = "label1";
			// 
			// edit_ProjectName
			// 
			resources.ApplyResources(this.edit_ProjectName, "edit_ProjectName");
			this.edit_ProjectName.Name = "edit_ProjectName";
			this.edit_ProjectName.Properties.AutoHeight = ((bool)(resources.GetObject("edit_ProjectName.Properties.AutoHeight")));
			this.edit_ProjectName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_ProjectName.Properties.Mask.EditMask = resources.GetString("edit_ProjectName.Properties.Mask.EditMask");
			this.edit_ProjectName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edit_ProjectName.Properties.Mask.IgnoreMaskBlank")));
			this.edit_ProjectName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edit_ProjectName.Properties.Mask.SaveLiteral")));
			this.edit_ProjectName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edit_ProjectName.Properties.Mask.ShowPlaceHolders")));
			this.edit_ProjectName.Properties.NullValuePrompt = resources.GetString("edit_ProjectName.Properties.NullValuePrompt");
			this.edit_ProjectName.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_ProjectName.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Name = "label2";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Name = "label4";
			// 
			// edit_EmailForms
			// 
			resources.ApplyResources(this.edit_EmailForms, "edit_EmailForms");
			this.edit_EmailForms.Name = "edit_EmailForms";
			this.edit_EmailForms.Properties.AutoHeight = ((bool)(resources.GetObject("edit_EmailForms.Properties.AutoHeight")));
			this.edit_EmailForms.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_EmailForms.Properties.Mask.EditMask = resources.GetString("edit_EmailForms.Properties.Mask.EditMask");
			this.edit_EmailForms.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edit_EmailForms.Properties.Mask.IgnoreMaskBlank")));
			this.edit_EmailForms.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edit_EmailForms.Properties.Mask.SaveLiteral")));
			this.edit_EmailForms.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edit_EmailForms.Properties.Mask.ShowPlaceHolders")));
			this.edit_EmailForms.Properties.NullValuePrompt = resources.GetString("edit_EmailForms.Properties.NullValuePrompt");
			this.edit_EmailForms.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_EmailForms.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Name = "label6";
			// 
			// edit_EmailAdmin
			// 
			resources.ApplyResources(this.edit_EmailAdmin, "edit_EmailAdmin");
			this.edit_EmailAdmin.Name = "edit_EmailAdmin";
			this.edit_EmailAdmin.Properties.AutoHeight = ((bool)(resources.GetObject("edit_EmailAdmin.Properties.AutoHeight")));
			this.edit_EmailAdmin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_EmailAdmin.Properties.Mask.EditMask = resources.GetString("edit_EmailAdmin.Properties.Mask.EditMask");
			this.edit_EmailAdmin.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edit_EmailAdmin.Properties.Mask.IgnoreMaskBlank")));
			this.edit_EmailAdmin.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edit_EmailAdmin.Properties.Mask.SaveLiteral")));
			this.edit_EmailAdmin.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edit_EmailAdmin.Properties.Mask.ShowPlaceHolders")));
			this.edit_EmailAdmin.Properties.NullValuePrompt = resources.GetString("edit_EmailAdmin.Properties.NullValuePrompt");
			this.edit_EmailAdmin.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_EmailAdmin.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label7, "label7");
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Name = "label7";
			// 
			// edit_TitlePrefix
			// 
			this.edit_TitlePrefix.EditType = EasyWeb.Client.Components.Edits.EditLangContext.LangContextEditType.TextEdit;
			this.edit_TitlePrefix.EditValue = "";
			resources.ApplyResources(this.edit_TitlePrefix, "edit_TitlePrefix");
			this.edit_TitlePrefix.Mask = null;
			this.edit_TitlePrefix.MaxLength = 0;
			this.edit_TitlePrefix.Name = "edit_TitlePrefix";
			this.edit_TitlePrefix.ReadOnly = false;
			this.edit_TitlePrefix.ToolTipText = null;
			this.edit_TitlePrefix.MemberDataChanged += new EasyWeb.Client.Components.MemberDataChangedHandler(this.edit_MemberDataChanged);
			// 
			// edit_TitleSufix
			// 
			this.edit_TitleSufix.EditType = EasyWeb.Client.Components.Edits.EditLangContext.LangContextEditType.TextEdit;
			this.edit_TitleSufix.EditValue = "";
			resources.ApplyResources(this.edit_TitleSufix, "edit_TitleSufix");
			this.edit_TitleSufix.Mask = null;
			this.edit_TitleSufix.MaxLength = 0;
			this.edit_TitleSufix.Name = "edit_TitleSufix";
			this.edit_TitleSufix.ReadOnly = false;
			this.edit_TitleSufix.ToolTipText = null;
			this.edit_TitleSufix.MemberDataChanged += new EasyWeb.Client.Components.MemberDataChangedHandler(this.edit_MemberDataChanged);
			// 
			// localizable
			// 
			this.localizable.Strings.Add(this.Lang_PageTreePath);
			this.localizable.Strings.Add(this.Lang_PageName);
			this.localizable.Strings.Add(this.Lang_Cancel);
			this.localizable.Strings.Add(this.Lang_Confirm);
			this.localizable.Strings.Add(this.Lang_Close);
			// 
			// Lang_PageTreePath
			// 
			resources.ApplyResources(this.Lang_PageTreePath, "Lang_PageTreePath");
			// 
			// Lang_PageName
			// 
			resources.ApplyResources(this.Lang_PageName, "Lang_PageName");
			// 
			// Lang_Cancel
			// 
			resources.ApplyResources(this.Lang_Cancel, "Lang_Cancel");
			// 
			// Lang_Confirm
			// 
			resources.ApplyResources(this.Lang_Confirm, "Lang_Confirm");
			// 
			// Lang_Close
			// 
			resources.ApplyResources(this.Lang_Close, "Lang_Close");
			// 
			// btn_EditServerApplicationConfig
			// 
			resources.ApplyResources(this.btn_EditServerApplicationConfig, "btn_EditServerApplicationConfig");
			this.btn_EditServerApplicationConfig.Name = "btn_EditServerApplicationConfig";
			this.btn_EditServerApplicationConfig.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
			this.btn_EditServerApplicationConfig.Click += new System.EventHandler(this.btn_Click);
			this.btn_EditServerApplicationConfig.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDoubleClick);
			// 
			// btn_DownloadServerLogFile
			// 
			resources.ApplyResources(this.btn_DownloadServerLogFile, "btn_DownloadServerLogFile");
			this.btn_DownloadServerLogFile.Name = "btn_DownloadServerLogFile";
			this.btn_DownloadServerLogFile.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
			this.btn_DownloadServerLogFile.Click += new System.EventHandler(this.btn_Click);
			// 
			// UcPropertiesMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btn_DownloadServerLogFile);
			this.Controls.Add(this.btn_EditServerApplicationConfig);
			this.Controls.Add(this.edit_TitleSufix);
			this.Controls.Add(this.edit_TitlePrefix);
			this.Controls.Add(this.edit_EmailForms);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.edit_EmailAdmin);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.edit_ProjectName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.edit_Lang);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.depItem_HomePage);
			this.Name = "UcPropertiesMain";
			((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.depItem_HomePage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_ProjectName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_EmailForms.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_EmailAdmin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_TitlePrefix)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_TitleSufix)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code
	}
}
