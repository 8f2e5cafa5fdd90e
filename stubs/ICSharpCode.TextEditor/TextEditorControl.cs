// Stand-in for ICSharpCode.TextEditor (no registry serves it here): the text editor control.
namespace ICSharpCode.TextEditor
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Text;
	using System.Windows.Forms;
	using ICSharpCode.TextEditor.Actions;
	using ICSharpCode.TextEditor.Document;

	/// <summary>
	/// A text editor: one <see cref="TextAreaControl"/> over a Windows Forms text box, its
	/// document, caret and selection, and the keys bound to edit actions. Highlighting and the
	/// display options are kept but draw nothing.
	/// </summary>
	public class TextEditorControl : UserControl
	{
		/// <summary>
		/// The keys the editor handles itself; a subclass removes a key to leave it to the host.
		/// </summary>
		protected Dictionary<Keys, IEditAction> editactions = new Dictionary<Keys, IEditAction>();

		readonly TextAreaControl primaryTextArea;
		ITextEditorProperties textEditorProperties = new DefaultTextEditorProperties();

		public TextEditorControl()
		{
			GenerateDefaultActions();

			primaryTextArea = new TextAreaControl(this);
			primaryTextArea.Dock = DockStyle.Fill;
			Controls.Add(primaryTextArea);
		}

		void GenerateDefaultActions()
		{
			editactions[Keys.Control | Keys.X] = new Cut();
			editactions[Keys.Shift | Keys.Delete] = new Cut();
			editactions[Keys.Control | Keys.C] = new Copy();
			editactions[Keys.Control | Keys.Insert] = new Copy();
			editactions[Keys.Control | Keys.V] = new Paste();
			editactions[Keys.Shift | Keys.Insert] = new Paste();
			editactions[Keys.Control | Keys.Z] = new Actions.Undo();
			editactions[Keys.Control | Keys.Y] = new Actions.Redo();
			editactions[Keys.Control | Keys.A] = new SelectWholeDocument();
		}

		internal IEditAction GetEditAction(Keys keyData)
		{
			IEditAction action;
			return editactions.TryGetValue(keyData, out action) ? action : null;
		}

		[Browsable(false)]
		public TextAreaControl ActiveTextAreaControl
		{
			get { return primaryTextArea; }
		}

		[Browsable(false)]
		public IDocument Document
		{
			get { return primaryTextArea.Document; }
		}

		/// <summary>
		/// The document's text.
		/// </summary>
		[Browsable(true)]
		public override string Text
		{
			// The base constructor may ask before the text area exists.
			get { return primaryTextArea == null ? base.Text : Document.TextContent; }
			set
			{
				if (primaryTextArea == null)
					base.Text = value;
				else
					Document.TextContent = value;
			}
		}

		[Browsable(false)]
		public ITextEditorProperties TextEditorProperties
		{
			get { return textEditorProperties; }
			set { textEditorProperties = value; }
		}

		[DefaultValue(false)]
		public bool IsReadOnly
		{
			get { return primaryTextArea.TextArea.ReadOnly; }
			set { primaryTextArea.TextArea.ReadOnly = value; }
		}

		[Browsable(false)]
		public Encoding Encoding
		{
			get { return textEditorProperties.Encoding; }
			set { textEditorProperties.Encoding = value; }
		}

		public BracketMatchingStyle BracketMatchingStyle
		{
			get { return textEditorProperties.BracketMatchingStyle; }
			set { textEditorProperties.BracketMatchingStyle = value; }
		}

		public bool ShowEOLMarkers
		{
			get { return textEditorProperties.ShowEOLMarker; }
			set { textEditorProperties.ShowEOLMarker = value; }
		}

		public bool ShowInvalidLines
		{
			get { return textEditorProperties.ShowInvalidLines; }
			set { textEditorProperties.ShowInvalidLines = value; }
		}

		public bool ShowSpaces
		{
			get { return textEditorProperties.ShowSpaces; }
			set { textEditorProperties.ShowSpaces = value; }
		}

		public bool ShowTabs
		{
			get { return textEditorProperties.ShowTabs; }
			set { textEditorProperties.ShowTabs = value; }
		}

		public bool ShowVRuler
		{
			get { return textEditorProperties.ShowVerticalRuler; }
			set { textEditorProperties.ShowVerticalRuler = value; }
		}

		/// <summary>
		/// Undoes the last step; a read-only editor is left as it is.
		/// </summary>
		public void Undo()
		{
			if (IsReadOnly || !Document.UndoStack.CanUndo)
				return;
			TextArea textArea = primaryTextArea.TextArea;
			textArea.BeginUpdate();
			try
			{
				Document.UndoStack.Undo();
			}
			finally
			{
				textArea.EndUpdate();
			}
		}

		public void Redo()
		{
			if (IsReadOnly || !Document.UndoStack.CanRedo)
				return;
			TextArea textArea = primaryTextArea.TextArea;
			textArea.BeginUpdate();
			try
			{
				Document.UndoStack.Redo();
			}
			finally
			{
				textArea.EndUpdate();
			}
		}
	}
}
