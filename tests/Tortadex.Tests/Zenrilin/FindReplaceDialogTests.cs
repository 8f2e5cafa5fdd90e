/*
 * Tests the Find and Replace forms on a TextEditorControl. CreateEditor sets every static
 * SearchOptions value the tests depend on and gives them a fresh random settings file. It also
 * captures SearchReplaceManager.ShowMessage into _Messages and makes the editor active before any
 * form is shown. Controls are located by name through UsersManagerTests.Find.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using Tortadex.Tests.Tortadex;
using Xunit;
using Zenrilin.Windows.Forms.TextEditor.SearchAndReplace;

namespace Tortadex.Tests.Zenrilin
{
	/// <summary>
	/// The Find and Replace dialogs on a text editor, driven through their own controls as a user
	/// does, with the active editor set as their Execute methods set it.
	/// </summary>
	public class FindReplaceDialogTests
	{
		/// <summary>
		/// xUnit creates a new class instance for each test, so the list starts empty every time.
		/// </summary>
		private readonly List<string> _Messages = new List<string>();

		private TextEditorControl CreateEditor(string text)
		{
			// SearchOptions is static, so every option is set explicitly to keep one test's
			// choices out of the next.
			SearchOptions.PropertiesSetFileName(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
			SearchOptions.MatchCase = false;
			SearchOptions.MatchWholeWord = false;
			SearchOptions.SearchStrategyType = SearchStrategyType.Normal;
			SearchReplaceManager.ShowMessage = (message, caption) => _Messages.Add(message);
			var editor = new TextEditorControl { Text = text };
			SearchReplaceManager.SetActiveTextEditor(editor);
			return editor;
		}

		private static string Selected(TextEditorControl editor)
		{
			return editor.ActiveTextAreaControl.SelectionManager.SelectedText;
		}

		private static int SelectionOffset(TextEditorControl editor)
		{
			return editor.ActiveTextAreaControl.SelectionManager.SelectionCollection[0].Offset;
		}

		[Fact]
		public void FindNextStepsThroughMatchesAndWrapsAround()
		{
			// In this text, case-insensitive whole-word matches are at offsets 0 and 13; the
			// "hello" inside "othello" at 21 is not a whole word.
			var editor = CreateEditor("Hello world, hello othello");
			using (var form = new TextEditorFind())
			{
				form.Show();
				UsersManagerTests.Find<ComboBox>(form, "edit_TextFind").Text = "hello";
				UsersManagerTests.Find<CheckBox>(form, "chWholeWord").Checked = true;
				var find = UsersManagerTests.Find<Button>(form, "btn_Find");
				find.PerformClick();
				Assert.Equal("Hello", Selected(editor));
				Assert.Equal(0, SelectionOffset(editor));
				find.PerformClick();
				Assert.Equal(13, SelectionOffset(editor));
				// The third search finds nothing after 13 and wraps to 0 without any message.
				find.PerformClick();
				Assert.Equal(0, SelectionOffset(editor));
				Assert.Empty(_Messages);

				UsersManagerTests.Find<ComboBox>(form, "edit_TextFind").Text = "zzz";
				find.PerformClick();
				// A search with no match adds exactly one message, and it names the searched text.
				Assert.Single(_Messages);
				Assert.Contains("zzz", _Messages[0]);
			}
		}

		[Fact]
		public void ReplaceAllHonoursCaseAndKeepsOtherText()
		{
			var editor = CreateEditor("cat Cat cat catalog");
			using (var form = new TextEditorReplace())
			{
				form.Show();
				UsersManagerTests.Find<ComboBox>(form, "edit_TextFind").Text = "cat";
				UsersManagerTests.Find<ComboBox>(form, "edit_TextReplace").Text = "dog";
				UsersManagerTests.Find<CheckBox>(form, "chCase").Checked = true;
				UsersManagerTests.Find<CheckBox>(form, "chSelected").Checked = false;
				UsersManagerTests.Find<Button>(form, "btn_ReplaceAll").PerformClick();
				// With case matching on, "Cat" stays; "catalog" changes because whole word is off,
				// and with chSelected cleared the whole text is searched.
				Assert.Equal("dog Cat dog dogalog", editor.Text);
			}
		}
	}
}
