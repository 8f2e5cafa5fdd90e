/*
 * Edits a style item's text: loading copies the item's file stored under the empty name into the
 * text editor, saving writes the editor content back under that name as plain text, and editor
 * changes mark the item modified after the Load handler subscribes.
 */
using System;
using System.Windows.Forms;
using EasyWeb.Client.Components;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Standard.Editors.HtmlStyleItem.EditorControl {
	public partial class Editor_HtmlStyle : EditorControlProjectItemBase {
		public Editor_HtmlStyle() {
			InitializeComponent();
		}

		protected override void InternalDataLoad() {
			base.InternalDataLoad();
			NamedDataFile file = ItemData.Files[String.Empty];
			// A missing file clears the editor, so text from earlier content is not left showing.
			if (file != null) {
				textEditor.Content = file.DataAsString;
			} else {
				textEditor.Content = String.Empty;
			}
		}

		protected override void InternalDataSave() {
			ItemData.Files.SetFile(String.Empty, textEditor.Content, "text/plain");
			base.InternalDataSave();
		}

		private void Editor_HtmlStyle_Load(object sender, EventArgs e) {
			textEditor.ContentChanged += new TextContentEditorNotifyHandler(textEditor_ContentChanged);
		}

		private void textEditor_ContentChanged(ITextContentEditor aSender) {
			this.IsModifiedSet();
		}
	}
}
