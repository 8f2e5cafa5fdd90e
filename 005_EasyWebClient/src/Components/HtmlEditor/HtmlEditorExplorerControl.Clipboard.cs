/*
 * Clipboard, paste-cleaning and new-component actions for the HTML editor control, sitting on top
 * of the inner htmlEditor. Copy builds one data object holding a marker object, plain text and
 * HTML. Paste reads HTML from the clipboard, or encodes plain text into HTML when none is present.
 * It then routes the content by kind: data recognised by ClipboardHelper goes in unchanged, a
 * YouTube link becomes an embedded video, and anything else passes through the cleaner dialog.
 * Keyboard shortcuts and toolbar buttons both funnel into the same ClipboardAction methods, so
 * their behaviour stays identical.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EasyWeb.Client.Components.HtmlEditor;
using EasyWeb.Client.EwComponents;
using Tortadex.Application;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;
using EasyWeb.Client.Components.HtmlEditor.Dialogs;
using EasyWeb.Interfaces.HtmlFormatting;


namespace EasyWeb.Client.Components.HtmlEditor
{
	public partial class HtmlEditorExplorerControl : UserControlWithState, IHtmlContentEditor, ITextContentEditor,
	                                         ITextContentEditorModeSwitch, IItemComplexDataMember, ISupportInitialize
	{
		#region METHODS

		/// <summary>
		/// Maps each lower-cased tag name among the selection's ancestors to one element; for
		/// repeated tags (for example two nested td elements) the one that comes later in
		/// GetAllAncestors order overwrites the earlier, leaving a single "td" entry.
		/// </summary>
		private Dictionary<string, IHTMLElement> GetLastElementsByTagType()
		{
			Dictionary<string, IHTMLElement> listOfParents =
				new Dictionary<string, IHTMLElement>(StringComparer.OrdinalIgnoreCase);
			foreach (IHTMLElement parent in this.htmlEditor.GetAllAncestors())
			{
				listOfParents[parent.tagName.ToLowerInvariant()] = parent;
			}
			return listOfParents;
		}

		#endregion

		public EwComponentsManager EwComponentsManager
		{
			get
			{
				return this._EwComponentsManager;
			}
			set
			{
				// Detaches the old manager (editor, link translator, interaction registration)
				// before attaching the new one, so a manager is never left wired to this editor
				// after being replaced; assigning the same instance does nothing.
				if (this._EwComponentsManager != value)
				{
					if (this._EwComponentsManager != null)
					{
						this._EwComponentsManager.HtmlEditor = null;
						this._EwComponentsManager.EditLinksTranslator = null;
						RemoveHtmlInteraction(this._EwComponentsManager);
					}

					this._EwComponentsManager = value;

					if (this._EwComponentsManager != null)
					{
						this._EwComponentsManager.HtmlEditor = this.htmlEditor;
						this._EwComponentsManager.EditLinksTranslator = this.EditLinksTranslator;
						AddHtmlInteraction(this._EwComponentsManager);
					}
				}
			}
		}

		private void CreateNewEwComponent()
		{
			// Component insertion is only offered when a manager is attached and the editor kind
			// is Normal.
			if (this.EwComponentsManager == null) return;
			if (this.EditorKind != HtmlEditorKind.Normal) return;

			EwComponentTypeInfo reply = DialogNewEwComponent.Execute(EwComponentEditorFlags.OfferNewInplace);
			if (reply != null)
			{
				var newInstance = reply.Editor.CreateNewDefaultInstance(true);
				if (newInstance != null)
				{
					// Inserts only if the component editor reports success; the component's data
					// string is converted to editor markup by the manager before insertion.
					if (EwComponentsHelper.ExecuteComponentEditor(newInstance))
					{
						string content = this.EwComponentsManager.ConvertTextToWysiwygEditWithParseComponents(newInstance.DataAsString);
						this.htmlEditor.InsertText(string.Empty, content, true);
					}
				}
				else
				{
					ErrorHandlingManager.ShowMessageBox((string)this.Exception_CreateInstance);
				}
			}
		}

		private void btn_HtmlClean_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (DialogHtmlCleaner dialog = new DialogHtmlCleaner())
			{
				// Cleans only the current selection: it is deleted and replaced by the cleaned
				// HTML, using the options and format chosen in the dialog.
				if (dialog.Execute(true) == DialogHtmlCleanerResult.Cleaned)
				{
					var htmlInput = htmlEditor.SelectedHtml;
					var htmlCleanerOptions = dialog.Options;
					var htmlFormatting = dialog.Format;
					var resultClean = HtmlCleaner.Clean(htmlInput, htmlCleanerOptions, htmlFormatting);
					htmlEditor.DeleteSelection();
					htmlEditor.InsertText(resultClean, string.Empty, true);
				}
			}
		}

		private void htmlEditor_BeforeShortcut(Zenrilin.Windows.Forms.Html.HtmlEditor.HtmlEditor h, KeyEventArgs e)
		{
			// Ctrl without Shift or Alt maps C, V and X to copy, paste and cut; after a paste the
			// actions, element path and style combo are refreshed because the selection context
			// has changed.
			if (e.Control && !e.Shift && !e.Alt)
			{
				switch (e.KeyCode)
				{
					case Keys.C:
						ClipboardActionCopy();
						e.Handled = true;
						break;

					case Keys.V:
						ClipboardActionPaste();
						this.RefreshActions();
						this.HtmlElementPathBuild();
						StyleControlsRefocus();
						e.Handled = true;
						break;

					case Keys.X:
						ClipboardActionCut();
						e.Handled = true;
						break;
				}
			}

			// Ctrl+Shift+V pastes with a fixed cleaner setup and no dialog; Ctrl+Insert copies and
			// Shift+Insert pastes, as in the classic Windows shortcuts.
			if (e.Control && e.Shift && !e.Alt && e.KeyCode == Keys.V)
			{
				ApplyCleanerOnClipboardAndPaste();
				e.Handled = true;
			}

			if (e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.Insert)
			{
				ClipboardActionCopy();
				e.Handled = true;
			}

			if (!e.Control && e.Shift && !e.Alt && e.KeyCode == Keys.Insert)
			{
				ClipboardActionPaste();
				e.Handled = true;
			}
		}

		private string GetClipboardContent()
		{
			string htmlFormat;
			// Clipboard HTML errors are swallowed so that pasting falls back to plain text.
			try
			{
				htmlFormat = ClipboardHelper.GetHtmlFromClipboard();
			}
			catch
			{
				htmlFormat = string.Empty;
			}
			if (!string.IsNullOrEmpty(htmlFormat))
			{
				return htmlFormat;
			}
			// Plain text is HTML-encoded and its line breaks become <br />; CRLF is folded first
			// so it yields one break, not two. Example: "a < b\r\nc" becomes "a &lt; b<br />c".
			htmlFormat = System.Net.WebUtility.HtmlEncode(Clipboard.GetText());
			htmlFormat = htmlFormat.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "<br />");
			return htmlFormat;
		}

		private void ApplyCleanerOnClipboardAndPaste()
		{
			if (ReadOnly) return;
			string htmlFormat = GetClipboardContent();
			if (string.IsNullOrEmpty(htmlFormat)) return;
			// Fixed cleaning for the quick paste: style tags upgraded, extra http-equiv meta tags
			// removed, Patterns formatting.
			var htmlCleanerOptions = HtmlCleanerOptions.UpgradeStyleTags | HtmlCleanerOptions.RemoveExtraMetaHttpEquivTags;
			var htmlFormatting = HtmlCleanerFormat.Patterns;
			var resultClean = HtmlCleaner.Clean(htmlFormat, htmlCleanerOptions, htmlFormatting);
			this.htmlEditor.InsertText(resultClean, string.Empty, true);
		}

		private void ClipboardActionCopy()
		{
			// The ClipboardRecognizer object is stored next to the Unicode text and HTML formats;
			// SetDataObject with true keeps the data on the clipboard after this application
			// exits.
			IDataObject htmlClipboard = new DataObject();
			htmlClipboard.SetData(new ClipboardRecognizer());
			htmlClipboard.SetData(DataFormats.UnicodeText, false, htmlEditor.SelectedText);
			ClipboardHelper.SetHtmlToDataObject(htmlClipboard, htmlEditor.SelectedHtml, null, null);
			Clipboard.SetDataObject(htmlClipboard, true);
		}

		private void ClipboardActionPaste()
		{
			// Read-only editors ignore paste; empty clipboard content also ends here before the
			// selection is touched.
			if (ReadOnly) return;
			string htmlFormat = GetClipboardContent();
			if (string.IsNullOrEmpty(htmlFormat)) return;

			if (!string.IsNullOrEmpty(htmlEditor.SelectedHtml))
			{
				htmlEditor.DeleteSelection();
			}

			// Recognised clipboard data is inserted unchanged, skipping the YouTube check and the
			// cleaner dialog.
			if (ClipboardHelper.ContainsEwData())
			{
				htmlEditor.InsertText(htmlFormat, string.Empty, true);
				return;
			}
			
			//Copy paste YouTube            
			string iframeForHTMLEditor = Utils.GetEmbedYouTubeTargetUrl(htmlFormat);
			if (!string.IsNullOrWhiteSpace(iframeForHTMLEditor))
			{
				InsertYouTubeVideoElement(iframeForHTMLEditor,
				                          (content) => { this.htmlEditor.InsertText(content, string.Empty, true); });
				return;
			}

			using (DialogHtmlCleaner dialog = new DialogHtmlCleaner())
			{
				// Cleaned inserts the cleaned HTML and PasteOriginal inserts it as-is; any other
				// result inserts nothing, though the selection has already been deleted above.
				DialogHtmlCleanerResult breply = dialog.Execute(false);
				if (breply == DialogHtmlCleanerResult.Cleaned)
				{
					htmlEditor.InsertText(HtmlCleaner.Clean(htmlFormat, dialog.Options, dialog.Format), string.Empty, true);
				}
				if (breply == DialogHtmlCleanerResult.PasteOriginal)
				{
					htmlEditor.InsertText(htmlFormat, string.Empty, true);
				}

			}
		}

		private void ClipboardActionCut()
		{
			// Read-only is checked before copying, so a refused cut leaves the clipboard
			// untouched.
			if (ReadOnly) return;
			this.ClipboardActionCopy();
			htmlEditor.SelectedHtml = "";
		}

		private void btn_Paste_ItemClick(object sender, ItemClickEventArgs e)
		{
			ClipboardActionPaste();
		}

		private void btn_Copy_ItemClick(object sender, ItemClickEventArgs e)
		{
			ClipboardActionCopy();
		}

		private void btn_Cut_ItemClick(object sender, ItemClickEventArgs e)
		{
			ClipboardActionCut();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer-created component container before the base control.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
