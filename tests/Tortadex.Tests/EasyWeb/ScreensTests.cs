using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Centaur.Client;
using Centaur.Client.Qx;
using Centaur.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using EasyWeb.Client;
using EasyWeb.Client.Components;
using EasyWeb.Client.DataScripts;
using EasyWeb.Client.Dialogs;
using EasyWeb.Client.Forms;
using EasyWeb.Client.Forms.EwTexts;
using EasyWeb.Client.User.Configuration;
using Tortadex.Application;
using Tortadex.Application.DetailEditors;
using Tortadex.SysMain;
using Tortadex.Tests.Server;
using Tortadex.Tests.Tortadex;
using Xunit;
using Zenrilin;

namespace Tortadex.Tests.EasyWeb
{
	/// <summary>
	/// The EasyWeb client's screens (005) against the server stand-in: web texts, data scripts,
	/// cookie statistics, user settings and a detail editor of the ew_system lists, driven as their
	/// screens drive them.
	/// </summary>
	[Collection("application")]
	public class ScreensTests : IClassFixture<ServerFixture>
	{
		private static readonly Guid Pdf = new Guid("d4e2f9a5-0b74-4ebf-9d3b-000000000001");

		public ScreensTests(ApplicationFixture application, ServerFixture server)
		{
			server.ConnectApplication("admin", "tortadex");
			// A logged-in user's profile keeps the forms' state and the user settings.
			TortadexApplication.Profiles.CreateProfile("screens");
			TortadexApplication.SetActiveProfile("screens");
			// The main form is the workbench the module's forms open in.
			FormMain.InstanceInit();
			TortadexApplication.SetWorkbench(FormMain.Instance);
			// The module's detail editors are registered as when the program loads it; registering
			// a module twice does nothing.
			TortadexApplication.BeginCompositionCatalogueRecompose();
			TortadexApplication.RegisterPluginAssembly(typeof(ModuleIndex).Assembly);
			TortadexApplication.EndCompositionCatalogueRecompose();
		}

		/// <summary>A value entered in an editor of a form, written to what it is bound to as leaving the field does.</summary>
		private static void Enter(Control aForm, string aName, object aValue)
		{
			var edit = UsersManagerTests.Find<Control>(aForm, aName);
			((BaseEdit) edit).EditValue = aValue;
			foreach (Binding binding in edit.DataBindings)
				binding.WriteValue();
		}

		/// <summary>
		/// Runs aAct on the form of type T once it is shown (the detail editors and the settings
		/// form are modal, so the test acts from the message loop the dialog runs).
		/// </summary>
		private static void WhenShown<T>(Action<T> aAct) where T : Form
		{
			EventHandler handler = null;
			handler = (sender, e) =>
			{
				T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				System.Windows.Forms.Application.Idle -= handler;
				aAct(form);
			};
			System.Windows.Forms.Application.Idle += handler;
		}

		private static DataTable Mimes()
		{
			return ModuleIndex.GetQxModule().ExecuteQxQueryTable("EwSysImportMime_select");
		}

		/// <summary>
		/// The web texts tab opened in a form with the text focused in its tree; gives the tab of
		/// the project's default language (the first one).
		/// </summary>
		private static UcTabContent OpenWebText(Form aForm, string aTextIdentifier)
		{
			var texts = new WorkTab_EwTexts { Dock = DockStyle.Fill };
			aForm.Controls.Add(texts);
			aForm.Show();
			var tree = UsersManagerTests.Find<TreeList>(texts, "treeListTexts");
			tree.NodesIterator.DoOperation(node =>
			{
				if ((node.Tag as TextNode)?.TxtId == aTextIdentifier)
					tree.FocusedNode = node;
			});
			return UsersManagerTests.AllControls(texts).OfType<UcTabContent>().First();
		}

		[Fact]
		public void WebTextIsEditedAndShownAgain()
		{
			using (var form = new Form { Size = new System.Drawing.Size(900, 700) })
			{
				UcTabContent tab = OpenWebText(form, "project_title");
				Assert.Equal("cs", tab.Language);
				Assert.Null(tab.ContentCustom);
				WhenShown<DialogTextContent>(dialog =>
				{
					UsersManagerTests.Find<UcTextTypeEditorPlain>(dialog, "UcTextTypeEditorPlain").Content = "Můj web";
					UsersManagerTests.Find<Button>(dialog, "btnOk").PerformClick();
				});
				ModulesTests.Field<DevExpress.XtraBars.BarItem>(tab, "btnEdit").PerformClick();
				Assert.Equal("Můj web", tab.ContentCustom);
			}
			// Opened again, the text shows the saved value beside the default.
			using (var form = new Form { Size = new System.Drawing.Size(900, 700) })
			{
				UcTabContent tab = OpenWebText(form, "project_title");
				Assert.Equal("Můj web", tab.ContentCustom);
				Assert.Equal("My web", tab.ContentDefault);
			}
		}

		[Fact]
		public void DataScriptChosenIsRunIntoAReport()
		{
			// The main form shown holds the report's work tab, as the program's does.
			FormMain.Instance.Show();
			try
			{
				WhenShown<DialogSelectDataScript>(dialog => UsersManagerTests.Find<Button>(dialog, "btnOk").PerformClick());
				Assert.True(TortadexApplication.ExecuteAction(typeof(ActionDataScriptExecute), new NamedParams()));

				// The report is shown in the main form while the script runs on the server.
				Func<string> output = () => string.Concat(UsersManagerTests.AllControls(FormMain.Instance).OfType<TextBox>().Where(t => t.Name == "textOutput").Select(t => t.Text));
				for (int wait = 0; wait < 100 && !output().Contains("Total"); wait++)
				{
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
				Assert.Contains("std.htmlstyle: 1 items, 1 versions", output());
			}
			finally
			{
				FormMain.Instance.Hide();
			}
		}

		[Fact]
		public void CookieStatisticsCountTheVisitorsAnswers()
		{
			using (var tab = new WorkTabCookieOptOutStatistics())
			{
				UsersManagerTests.Find<UcEwCookieOptOutView>(tab, "ucEwCookieOptOutView").LoadData();
				// Eight seeded answers: six granted ad storage, all eight security storage.
				Assert.StartsWith("6 (", UsersManagerTests.Find<TextEdit>(tab, "edit_AdStorage").Text);
				Assert.StartsWith("3 (", UsersManagerTests.Find<TextEdit>(tab, "edit_AnalyticsStorage").Text);
				Assert.StartsWith("8 (", UsersManagerTests.Find<TextEdit>(tab, "edit_SecurityStorage").Text);
				Assert.StartsWith("4 (", UsersManagerTests.Find<TextEdit>(tab, "edit_AdUserData").Text);
			}
		}

		[Fact]
		public void UserSettingsAreSavedAndReadBack()
		{
			WhenShown<FormUserConfiguration>(form =>
			{
				Enter(form, "edit_UserLanguage", "de");
				UsersManagerTests.Find<Button>(form, "btnOk").PerformClick();
			});
			using (var form = new FormUserConfiguration())
				Assert.True(form.Execute(new NamedParams()));

			// As at the next start: the settings are read from the profile's file again.
			UserConfiguration.Instance.XmlPropertiesReload();
			Assert.Equal("de", UserConfiguration.Instance.UserLanguage);
		}

		[Fact]
		public void TargetFolderClearedKeepsTheNumberedPrefix()
		{
			using (var dialog = new DialogSelectTargetLocation { DefaultPrefix = "img" })
			{
				dialog.Show();
				System.Windows.Forms.Application.DoEvents();
				// The user empties the folder box: the prefix is worked out without a folder.
				UsersManagerTests.Find<ButtonEdit>(dialog, "txtFolder").Text = "";
				Assert.Equal("img001", UsersManagerTests.Find<TextEdit>(dialog, "txtPrefix").Text);
			}
		}

		[Fact]
		public void DetailEditorInsertsUpdatesAndDeletesAMime()
		{
			DetailEditorInfo editor = TortadexApplication.DetailEditors["ew_system:EwSysImportMime"];
			WhenShown<DetailEwSysImportMime>(form =>
			{
				Enter(form, "edit_Extension", "svg");
				Enter(form, "edit_MIME", "image/svg+xml");
				Enter(form, "edit_Name", "SVG image");
				UsersManagerTests.Find<Button>(form, "btnOk").PerformClick();
			});
			Assert.True(editor.Execute(DetailEditorAction.New, DetailEditorFormExecuteType.Dialog, new NamedParams()));
			DataRow svg = Mimes().Rows.Cast<DataRow>().Single(r => (string) r["Extension"] == "svg");
			Assert.Equal("SVG image", svg["Name"]);

			object loaded = null;
			WhenShown<DetailEwSysImportMime>(form =>
			{
				loaded = UsersManagerTests.Find<TextEdit>(form, "edit_Extension").EditValue;
				Enter(form, "edit_Name", "PDF file");
				UsersManagerTests.Find<Button>(form, "btnOk").PerformClick();
			});
			Assert.True(editor.Execute(DetailEditorAction.Edit, DetailEditorFormExecuteType.Dialog, new NamedParams { { "Id", Pdf } }));
			Assert.Equal("pdf", loaded);
			Assert.Equal("PDF file", Mimes().Rows.Cast<DataRow>().Single(r => (Guid) r["Id"] == Pdf)["Name"]);

			Assert.True(editor.Delete(new NamedParams { { "Id", svg["Id"] } }));
			Assert.DoesNotContain(Mimes().Rows.Cast<DataRow>(), r => (string) r["Extension"] == "svg");
		}

		[Fact]
		public void RequiredFieldLeftEmptyIsRefusedByTheField()
		{
			string message = null;
			WhenShown<DetailEwSysImportMime>(form =>
			{
				Enter(form, "edit_Extension", "webp");
				UsersManagerTests.Find<Button>(form, "btnOk").PerformClick();
				// The form stays open with the server's message by the empty field.
				message = ((DetailEwSysImportMime) form).ValidationProvider.ValidationGetMessage("Name");
				UsersManagerTests.Find<Button>(form, "btnCancel").PerformClick();
			});
			Assert.False(TortadexApplication.DetailEditors["ew_system:EwSysImportMime"].Execute(DetailEditorAction.New, DetailEditorFormExecuteType.Dialog, new NamedParams()));
			Assert.Equal("The name of the MIME type must be filled in.", message);
			Assert.DoesNotContain(Mimes().Rows.Cast<DataRow>(), r => (string) r["Extension"] == "webp");
		}

		[Fact]
		public void ClonedVersionOpensWithTheSourceContent()
		{
			// As the version list's Clone starts the version editor for the seeded page's English version.
			Guid welcome = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000002"), english = new Guid("b2e0d7e3-8f52-4c9f-8b1f-000000000003");
			WhenShown<DetailEwSysItemVersion>(form => UsersManagerTests.Find<Button>(form, "btnOk").PerformClick());
			Assert.True(TortadexApplication.DetailEditors["ew_system:EwSysItemVersion"].Execute(DetailEditorAction.Insert, DetailEditorFormExecuteType.Dialog,
				new NamedParams { { "Version", "1.1" }, { "CloneFrom", english }, { "EwSysItemId", welcome }, { "lang_contextual", true } }));

			DataRow clone = ModuleIndex.GetQxModule().ExecuteQxQueryTable("EwSysItemVersion_base_view", new Params { { "GuidItem", welcome } })
				.Rows.Cast<DataRow>().Single(r => (string) r["Version"] == "1.1");
			Func<object, string> content = version => global::EasyWeb.Client.EwObjects.EwObjectsManager.ObjectDownloadData(
				global::EasyWeb.Interfaces.EwObjectIdentifier.GetEwVersionObjectIdentifier((Guid) version), "").DataAsString;
			Assert.Equal(content(english), content(clone["Id"]));
		}

		[Fact]
		public void EmptySubViewPlacementIsRefusedByItsProviderFields()
		{
			bool open = false;
			string subView = null, placement = null;
			WhenShown<global::EasyWeb.Client.Forms.SubViews.DetailSubViewDefinition>(form =>
			{
				UsersManagerTests.Find<Button>(form, "btnOk").PerformClick();
				// The form stays open with each provider's message by its own field's error icon.
				open = form.Visible;
				ErrorProvider icons = ((global::EasyWeb.Client.Forms.SubViews.DetailSubViewDefinition) form).ValidationProvider.ErrorProvider;
				subView = icons.GetError(UsersManagerTests.Find<Control>(form, "edit_SubViewProvider"));
				placement = icons.GetError(UsersManagerTests.Find<Control>(form, "edit_SubViewPlacementProvider"));
				UsersManagerTests.Find<Button>(form, "btnCancel").PerformClick();
			});
			Assert.False(TortadexApplication.DetailEditors["ew_system:EwSysSubViewPlacement"].Execute(DetailEditorAction.New, DetailEditorFormExecuteType.Dialog, new NamedParams()));
			Assert.True(open);
			Assert.Equal("Choose the sub view provider.", subView);
			Assert.Equal("Choose the sub view placement provider.", placement);

			// A placement naming its providers is taken, and is active.
			var named = new QxDataRecord { QxModuleProvider = ModuleIndex.GetQxModule(), RecordType = "EwSysSubViewPlacement" };
			named.InitNew();
			named["SubViewIdentifier"] = "relations";
			named["SubViewPlacementIdentifier"] = "item";
			Assert.True(named.Insert());
			Assert.True((bool) named["IsActive"]);

			// As in the program, the seeded placement's editors open one after the other in the main
			// form: a note entered in one is kept and shown by the next, with the caption's text
			// beside the caption's label.
			if (!FormMain.Instance.IsMdiContainer)
				typeof(FormMain).GetMethod("BeforeFormShow", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(FormMain.Instance, null);
			FormMain.Instance.Show();
			try
			{
				Func<Form> edit = () =>
				{
					Assert.True(TortadexApplication.DetailEditors["ew_system:EwSysSubViewPlacement"].Execute(DetailEditorAction.Edit, DetailEditorFormExecuteType.MdiForm, new NamedParams { { "Id", 1 } }));
					return System.Windows.Forms.Application.OpenForms.OfType<global::EasyWeb.Client.Forms.SubViews.DetailSubViewDefinition>().Single(f => f.Visible);
				};
				Form first = edit();
				Enter(first, "edit_Note", "edited by use");
				UsersManagerTests.Find<Button>(first, "btnOk").PerformClick();
				Form second = edit();
				Assert.Equal("edited by use", UsersManagerTests.Find<Control>(second, "edit_Note").Text);
				var caption = UsersManagerTests.Find<global::EasyWeb.Client.Components.FieldEditors.FieldEditLangContext>(second, "edit_Caption");
				Assert.Equal("Relations", caption.EditValue);
				Assert.True(UsersManagerTests.Find<Control>(caption, "edit_LangContext").Left >= caption.CaptionControl.Right);
				UsersManagerTests.Find<Button>(second, "btnCancel").PerformClick();
			}
			finally
			{
				FormMain.Instance.Hide();
			}
		}

		[Fact]
		public void TextsModulesBoxListsTheModulesToTick()
		{
			using (var form = new Form { Size = new System.Drawing.Size(900, 700) })
			{
				OpenWebText(form, "project_title");
				Func<CheckedComboBoxEdit> modules = () => ModulesTests.ToolbarEditor<CheckedComboBoxEdit>(form);
				// The toolbar's box lists the modules the texts were loaded with; one ticked in its drop-down stays ticked.
				CheckedComboBoxEdit box = modules();
				box.ShowPopup();
				var list = (CheckedListBoxControl) box.Properties.PopupControl.Controls[0];
				Assert.Equal(new[] { "(Select All)", "Core" }, Enumerable.Range(0, list.Items.Count).Select(list.GetItemText));
				list.SetItemChecked(1, true);
				box.ClosePopup();
				Assert.Equal("Core", modules().Text);
			}
		}

		[Fact]
		public void FullSizeViewPaintsTheChosenHatchBehindThePicture()
		{
			using (var dialog = new global::EasyWeb.Client.EwImages.DialogEwImageFullSizeViewEx())
			{
				dialog.Show();
				// The background menu's Pattern opens the picker; a double click on its first sample
				// (horizontal lines) chooses it.
				WhenShown<HatchBrushPicker>(picker =>
				{
					Cursor.Position = picker.PointToScreen(new System.Drawing.Point(17, 14));
					typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(picker, new object[] { EventArgs.Empty });
				});
				ModulesTests.Field<DevExpress.XtraBars.BarListItem>(dialog, "barBackground").ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>()
					.Single(l => l.Item.Caption == "Pattern").Item.PerformClick();

				// The picture's transparent background shows the panel's hatch, each time it is painted.
				var picture = UsersManagerTests.Find<PictureBox>(dialog, "pictureBox");
				for (int paint = 0; paint < 2; paint++)
					using (var shot = new System.Drawing.Bitmap(picture.Width, picture.Height))
					{
						picture.DrawToBitmap(shot, new System.Drawing.Rectangle(System.Drawing.Point.Empty, picture.Size));
						Assert.Contains(System.Drawing.Color.Black.ToArgb(), Enumerable.Range(0, picture.Height).Select(y => shot.GetPixel(1, y).ToArgb()));
					}
			}
		}
	}
}
