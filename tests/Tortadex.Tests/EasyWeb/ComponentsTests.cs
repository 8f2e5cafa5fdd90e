using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Components.HtmlEditor;
using EasyWeb.Client.Components.MenuEditor;
using EasyWeb.Interfaces;
using Tortadex.Tests.Server;
using Tortadex.Tests.Tortadex;
using Xunit;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace Tortadex.Tests.EasyWeb
{
	/// <summary>
	/// The EasyWeb client's components (005): the HTML editor driven through its toolbar, dialogs
	/// and table commands, and a multi-language edit switched by its language controller.
	/// </summary>
	[Collection("application")]
	public class ComponentsTests : IClassFixture<ServerFixture>
	{
		public ComponentsTests(ApplicationFixture application, ServerFixture server)
		{
			server.ConnectApplication("admin", "tortadex");
			ModulesTests.RegisterModules();
			UseWorkbenchAndProfile();
		}

		/// <summary>
		/// The main form as the workbench, and the admin's profile, in which the screens keep their
		/// state, opened as at login.
		/// </summary>
		internal static void UseWorkbenchAndProfile()
		{
			global::Tortadex.SysMain.FormMain.InstanceInit();
			global::Tortadex.Application.TortadexApplication.SetWorkbench(global::Tortadex.SysMain.FormMain.Instance);
			if (!global::Tortadex.Application.TortadexApplication.SetActiveProfile("admin"))
			{
				global::Tortadex.Application.TortadexApplication.Profiles.CreateProfile("admin");
				global::Tortadex.Application.TortadexApplication.SetActiveProfile("admin");
			}
		}

		/// <summary>
		/// Runs the step; the modal window it opens is filled in and confirmed with its OK button.
		/// </summary>
		private static void Modal(Action step, Action<Form> fill)
		{
			Exception failure = null;
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form window = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (window == null)
					return;
				timer.Stop();
				try
				{
					fill(window);
					window.AcceptButton.PerformClick();
				}
				catch (Exception ex)
				{
					failure = ex;
					window.Close();
				}
			};
			timer.Start();
			step();
			timer.Dispose();
			if (failure != null)
				throw failure;
		}

		/// <summary>
		/// The HTML editor as a screen shows it, loaded with the content.
		/// </summary>
		private static HtmlEditorExplorerControl OpenEditor(Form form, string content)
		{
			var explorer = new HtmlEditorExplorerControl { Dock = DockStyle.Fill };
			form.Size = new Size(900, 600);
			form.Controls.Add(explorer);
			form.Show();
			explorer.Content = content;
			explorer.WaitForLoad(5);
			return explorer;
		}

		private static HtmlEditor Editor(Control explorer)
		{
			return UsersManagerTests.Find<HtmlEditor>(explorer, "htmlEditor");
		}

		private static void Click(Control explorer, string caption)
		{
			UsersManagerTests.AllControls(explorer).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == caption).PerformClick();
		}

		private static IHTMLElement Element(HtmlEditor editor, string tag, int index = 0)
		{
			return (IHTMLElement) editor.HtmlDocument2.GetElementsByTagName(tag).item(null, index);
		}

		/// <summary>
		/// A table command of the editor's context menu, as its item runs it.
		/// </summary>
		private static void TableMenuCommand(HtmlEditorExplorerControl explorer, string command)
		{
			typeof(HtmlEditorExplorerControl).GetMethod("pi_OnStandardActionExecuteTable", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(explorer, new object[] { new PopupMenuItem(command) { Tag = command } });
		}

		/// <summary>
		/// The commands of the table part of the editor's context menu, as a right click builds it.
		/// </summary>
		private static string[] TableMenu(HtmlEditorExplorerControl explorer)
		{
			var items = new PopupMenuDevExpress();
			object selection = typeof(HtmlEditorExplorerControl).GetMethod("CreateSelectionInfo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(explorer, null);
			typeof(HtmlEditorExplorerControl).GetMethod("CreateTablePopupItems", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(explorer, new[] { items, selection });
			return items.Cast<PopupMenuItem>().Select(i => Convert.ToString(i.Tag)).ToArray();
		}

		[Fact]
		public void BoldAndLinkAreAppliedToTheSelection()
		{
			using (var form = new Form())
			{
				var explorer = OpenEditor(form, "<p>Start <em>here</em> end</p>");
				var editor = Editor(explorer);

				editor.SelectElementContents(Element(editor, "em"));
				Click(explorer, "Bold");
				Assert.Equal("<p>Start <em><strong>here</strong></em> end</p>", explorer.Content);

				editor.SelectElementContents(Element(editor, "strong"));
				Modal(() => Click(explorer, "Anchor"), dialog =>
				{
					var link = UsersManagerTests.Find<EditLink>(dialog, "editLink");
					link.UrlValue = "http://example.com/";
					link.Controls.OfType<CheckBox>().Single().Checked = true;
				});
				Assert.Equal("<p>Start <em><strong><a href=\"http://example.com/\" rel=\"nofollow\">here</a></strong></em> end</p>", explorer.Content);
			}
		}

		[Fact]
		public void TableIsInsertedAndItsCellsMergedAndSplit()
		{
			using (var form = new Form())
			{
				var explorer = OpenEditor(form, "<p>Text</p>");
				var editor = Editor(explorer);
				editor.SelectElementContents(Element(editor, "p"));
				var caret = editor.GetTextRange();
				caret.collapse(false);
				caret.select();

				Modal(() => Click(explorer, "Insert table"), dialog =>
				{
					var counts = UsersManagerTests.AllControls(dialog).OfType<NumericUpDown>().ToArray();
					counts[0].Value = 2;
					counts[1].Value = 3;
					foreach (var header in UsersManagerTests.AllControls(dialog).OfType<CheckBox>())
						header.Checked = false;
				});
				// The width (25 a column when none is given) goes to the new table, not to the paragraph.
				Assert.StartsWith("<p>Text</p>", explorer.Content);
				Assert.Contains("<table style=\"width: 75px;\">", explorer.Content);
				Assert.Equal(2, editor.HtmlDocument2.GetElementsByTagName("tr").length);
				Assert.Equal(6, editor.HtmlDocument2.GetElementsByTagName("td").length);

				Element(editor, "td", 0).innerHTML = "A";
				Element(editor, "td", 1).innerHTML = "B";
				editor.SelectElementContents(Element(editor, "td", 0));
				TableMenuCommand(explorer, "table_cells_merge_right");
				Assert.Equal(5, editor.HtmlDocument2.GetElementsByTagName("td").length);
				Assert.Equal(2, ((IHTMLTableCell) Element(editor, "td", 0)).colSpan);
				Assert.Equal("A B", Element(editor, "td", 0).innerHTML);

				editor.SelectElementContents(Element(editor, "td", 0));
				TableMenuCommand(explorer, "table_cell_split_right");
				Assert.Equal(6, editor.HtmlDocument2.GetElementsByTagName("td").length);
				Assert.Equal(1, ((IHTMLTableCell) Element(editor, "td", 0)).colSpan);
				Assert.Contains("<tr><td>A B</td><td></td><td></td></tr>", Regex.Replace(explorer.Content, @"\s*\n\s*", ""));

				// Removing the columns of a merged cell takes a merged cell below it whole and leaves
				// the cell beside it.
				Element(editor, "td", 5).innerHTML = "E";
				editor.SelectElementContents(Element(editor, "td", 0));
				TableMenuCommand(explorer, "table_cells_merge_right");
				editor.SelectElementContents(Element(editor, "td", 2));
				TableMenuCommand(explorer, "table_cells_merge_right");
				editor.SelectElementContents(Element(editor, "td", 0));
				TableMenuCommand(explorer, "table_col_remove");
				Assert.Contains("<tr><td></td></tr><tr><td>E</td></tr>", Regex.Replace(explorer.Content, @"\s*\n\s*", ""));

				// Text formatted inside a cell gets the cell's commands too.
				Element(editor, "td", 1).innerHTML = "<em>E</em>";
				editor.SelectElementContents(Element(editor, "em"));
				Assert.Contains("table_row_insert_after", TableMenu(explorer));
			}
		}

		[Fact]
		public void CleanerCleansTheSelectedHtml()
		{
			using (var form = new Form())
			{
				var explorer = OpenEditor(form, "<div><span style=\"color: red\">Red</span> <b>bold</b></div>");
				var editor = Editor(explorer);

				editor.SelectElementContents(editor.HtmlDocument2.body);
				Modal(() => Click(explorer, "Clean HTML"), dialog => UsersManagerTests.AllControls(dialog).OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single().SelectedIndex = 0);
				// The full clean: styles dropped, the div made a paragraph, format tags taken off.
				Assert.Equal("<p><span>Red</span> <span>bold</span></p>", Regex.Replace(explorer.Content, @"\s*\n\s*", ""));
			}
		}

		[Fact]
		public void LanguageTextsFollowTheControllerAndAreReadBack()
		{
			var controller = new LangContextController { CanSelectDefaultLang = true };
			var edit = new EditLangContext { LangController = controller, PropertyPath = "title", Size = new Size(300, 20) };
			edit.EndInit();
			// On a one-line field the text and the language buttons are all in view.
			Assert.All(new[] { "edit_TextEdit", "panelButtons" }, name => Assert.True(UsersManagerTests.Find<Control>(edit, name).Height > 0 && edit.ClientRectangle.Contains(UsersManagerTests.Find<Control>(edit, name).Bounds), name));

			foreach (var (lang, text) in new[] { ("cs", "Ahoj"), ("en", "Hello") })
			{
				controller.Lang = lang;
				// A language without a text of its own is enabled first, as its button does.
				UsersManagerTests.Find<DevExpress.XtraEditors.SimpleButton>(edit, "btn_EnabledChange").PerformClick();
				edit.EditValue = text;
			}
			var properties = new XmlProperties();
			edit.SaveToXmlProperties(properties);

			var loaded = new EditLangContext { LangController = controller, PropertyPath = "title" };
			loaded.EndInit();
			loaded.LoadFromXmlProperties(properties);
			Assert.Equal("Hello", loaded.EditValue);
			controller.Lang = "cs";
			Assert.Equal("Ahoj", loaded.EditValue);
			Assert.Equal("Hello", loaded.GetTextForLanguage("en"));
		}

		[Fact]
		public void SpaceDefinesAGreyLanguageAndWhatIsTypedAfterItIsKept()
		{
			var controller = new LangContextController { Lang = "en" };
			using (var form = new Form())
			{
				var edit = new EditLangContext { LangController = controller, PropertyPath = "title", Size = new Size(300, 20) };
				edit.EndInit();
				form.Controls.Add(edit);
				form.Show();
				var box = UsersManagerTests.Find<TextBox>(edit, "edit_TextEdit");
				// The language has no text of its own yet: the field is grey and takes no typing.
				Assert.Equal(Color.LightGray, box.BackColor);
				box.Focus();
				// Each key as the window system hands it over: its key-down, then its character.
				MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (char c in " Team outing 2025")
				{
					wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x100, (IntPtr)(c == ' ' ? Keys.Space : (Keys)char.ToUpper(c)), IntPtr.Zero) });
					wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x102, (IntPtr)c, IntPtr.Zero) });
				}
				Assert.NotEqual(Color.LightGray, box.BackColor);
				Assert.Equal("Team outing 2025", edit.EditValue);
			}
		}

		[Fact]
		public void HtmlLanguageFieldReportsAnEditOfItsText()
		{
			using (var form = new Form { Size = new Size(900, 600) })
			{
				var field = new global::EasyWeb.Client.Components.FieldEditors.FieldEditHtmlLangContext { LangController = new LangContextControllerCode(), Dock = DockStyle.Fill };
				field.Init();
				form.Controls.Add(field);
				form.Show();
				field.EditValue = "<p>Text</p>";
				var explorer = UsersManagerTests.AllControls(field).OfType<HtmlEditorExplorerControl>().Single();
				explorer.WaitForLoad(5);
				int changes = 0;
				field.EditValueChanged += (s, e) => changes++;

				var editor = Editor(explorer);
				editor.SelectElementContents(Element(editor, "p"));
				Click(explorer, "Bold");
				Assert.Equal("<p><strong>Text</strong></p>", field.EditValue);
				Assert.NotEqual(0, changes);
			}
		}

		/// <summary>
		/// A control the user sees whole: within the client area of each of its parents, and under
		/// no visible control placed above it.
		/// </summary>
		internal static void AssertShown(Control control)
		{
			for (var c = control; !(c is Form); c = c.Parent)
			{
				Assert.True(c.Parent.ClientRectangle.Contains(c.Bounds), c.Name + " " + c.Text + " lies outside " + c.Parent.Name);
				Assert.DoesNotContain(c.Parent.Controls.Cast<Control>().TakeWhile(s => s != c), s => s.Visible && s.Bounds.IntersectsWith(c.Bounds));
			}
		}

		[Fact]
		public void WorkTabHeaderCaptionLeavesRoomForTheInfoRows()
		{
			using (var form = new Form { Size = new Size(800, 200) })
			{
				var header = new global::EasyWeb.Client.Components.Shared.WorkTabHeader { Dock = DockStyle.Top, Caption = "Projects" };
				form.Controls.Add(header);
				form.Show();
				var caption = UsersManagerTests.Find<Label>(header, "labelCaption");
				// Without info rows the caption runs to 5 px before the right edge.
				Assert.Equal(header.Width - 5, caption.Right);

				header.InfoText1Label = "Items";
				header.SetInfoText1Value("12");
				header.InfoText2Label = "Pages";
				header.SetInfoText2Value("3");
				foreach (string name in new[] { "infoText1Label", "infoText1", "infoText2Label", "infoText2" })
					AssertShown(UsersManagerTests.Find<Label>(header, name));
			}
		}

		[Fact]
		public void MenuLinkDialogShowsEachRowWithItsCaption()
		{
			// Address, target, name, enabled and description; the link's own title row gives way to the name.
			using (var dialog = new DialogMenuEditorLink())
			{
				dialog.Show();
				var link = UsersManagerTests.Find<EditLink>(dialog, "editLink");
				foreach (Control field in link.Controls.Cast<Control>().Concat(dialog.Controls.Cast<Control>()).Where(c => c.Visible))
					AssertShown(field);
				Assert.Equal(2, link.Controls.OfType<Label>().Count(l => l.Visible));
			}
		}
	}
}
