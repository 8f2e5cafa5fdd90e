// Stand-in for ICSharpCode.TextEditor (no registry serves it here): the editing surface, a Windows Forms text box.
namespace ICSharpCode.TextEditor
{
	using System.Drawing;
	using System.Windows.Forms;
	using ICSharpCode.TextEditor.Actions;
	using ICSharpCode.TextEditor.Document;

	/// <summary>
	/// The editing surface: a multiline text box that holds the document's text. Keys bound in the
	/// editor's edit actions run those actions; the text box's own clipboard, undo and select-all
	/// shortcuts never run, so a key whose action was removed reaches the KeyDown handlers.
	/// </summary>
	public class TextArea : TextBox
	{
		static readonly Keys[] textBoxShortcuts = {
			Keys.Control | Keys.X, Keys.Control | Keys.C, Keys.Control | Keys.V,
			Keys.Control | Keys.Z, Keys.Control | Keys.Y, Keys.Control | Keys.A,
			Keys.Shift | Keys.Delete, Keys.Control | Keys.Insert, Keys.Shift | Keys.Insert,
		};

		readonly TextEditorControl motherTextEditorControl;
		readonly DefaultDocument document;
		readonly Caret caret;
		readonly SelectionManager selectionManager;
		int updateLevel;
		bool controlCharacterPending;

		public TextArea(TextEditorControl motherTextEditorControl)
		{
			this.motherTextEditorControl = motherTextEditorControl;

			Multiline = true;
			AcceptsReturn = true;
			AcceptsTab = true;
			WordWrap = false;
			ScrollBars = ScrollBars.Both;
			// The selection stays visible while a dialog (Find, Replace) has the focus.
			HideSelection = false;
			Font = new Font(FontFamily.GenericMonospace, 10f);

			document = new DefaultDocument(this);
			caret = new Caret(this);
			selectionManager = new SelectionManager(document, this);
		}

		public TextEditorControl MotherTextEditorControl
		{
			get { return motherTextEditorControl; }
		}

		public IDocument Document
		{
			get { return document; }
		}

		public Caret Caret
		{
			get { return caret; }
		}

		public SelectionManager SelectionManager
		{
			get { return selectionManager; }
		}

		/// <summary>
		/// Length of the selection. Mono's TextBox.SelectionLength counts a line break as more than
		/// its characters, while SelectedText is right on both runtimes.
		/// </summary>
		internal int SelectedTextLength
		{
			get { return SelectedText.Length; }
		}

		/// <summary>
		/// Starts a batch of changes: the selection-changed check waits for the matching
		/// <see cref="EndUpdate"/>, which repaints once.
		/// </summary>
		public void BeginUpdate()
		{
			++updateLevel;
		}

		public void EndUpdate()
		{
			if (updateLevel > 0 && --updateLevel == 0)
			{
				Invalidate();
				selectionManager.CheckSelectionChanged();
			}
		}

		internal bool IsInUpdate
		{
			get { return updateLevel > 0; }
		}

		/// <summary>
		/// Inserts the text at the caret, in place of the selection if there is one, and puts the
		/// caret after it.
		/// </summary>
		public void InsertString(string str)
		{
			BeginUpdate();
			try
			{
				if (selectionManager.HasSomethingSelected)
				{
					Caret.Position = selectionManager.SelectionCollection[0].StartPosition;
					selectionManager.RemoveSelectedText();
				}
				int offset = Caret.Offset;
				document.Replace(offset, 0, str);
				Caret.Position = document.OffsetToPosition(offset + DefaultDocument.NormalizeLineEndings(str).Length);
			}
			finally
			{
				EndUpdate();
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			IEditAction action = motherTextEditorControl.GetEditAction(keyData);
			if (action != null)
			{
				action.Execute(this);
				return true;
			}
			if (System.Array.IndexOf(textBoxShortcuts, keyData) >= 0)
				return false;
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Taken before the handlers run: a handler may open a dialog, whose message loop
			// delivers this key's character while the handler is still running.
			controlCharacterPending = e.Control && !e.Alt;
			base.OnKeyDown(e);
			// A key handled by a KeyDown handler does not reach the text box as a character.
			if (e.Handled)
				e.SuppressKeyPress = true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Ctrl with a letter gives a control character (Ctrl+H a backspace, Ctrl+M a line
			// break); an editor types none of them.
			if (controlCharacterPending && char.IsControl(e.KeyChar))
				e.Handled = true;
			controlCharacterPending = false;
			base.OnKeyPress(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			selectionManager.CheckSelectionChanged();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			selectionManager.CheckSelectionChanged();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left)
				selectionManager.CheckSelectionChanged();
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			selectionManager.CheckSelectionChanged();
		}
	}
}
