// Stand-in for ICSharpCode.TextEditor (no registry serves it here): the document over a text box's text.
namespace ICSharpCode.TextEditor.Document
{
	using System;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using ICSharpCode.TextEditor.Undo;

	/// <summary>
	/// The document of a text area. The text lives in the text box; every change of it, typed or
	/// made through <see cref="Replace"/>, is found by comparing with the text before, goes onto
	/// the undo stack and raises <see cref="DocumentChanged"/>.
	/// Line breaks are kept as the runtime's own (Environment.NewLine): Mono's text box counts
	/// offsets right only over "\n" and the Windows one shows lines only over "\r\n".
	/// </summary>
	public class DefaultDocument : IDocument
	{
		static readonly Regex lineBreaks = new Regex("\r\n|\r|\n");

		readonly TextBox textBox;
		readonly UndoStack undoStack;
		IHighlightingStrategy highlightingStrategy = HighlightingManager.Manager.DefaultHighlighting;
		string lastText;
		List<LineSegment> lines;
		bool settingContent;

		public DefaultDocument(TextBox textBox)
		{
			this.textBox = textBox;
			lastText = textBox.Text;
			undoStack = new UndoStack(this);
			textBox.TextChanged += TextBoxTextChanged;
		}

		public event DocumentEventHandler DocumentChanged;

		public string TextContent
		{
			get { return textBox.Text; }
			set
			{
				settingContent = true;
				try
				{
					textBox.Text = NormalizeLineEndings(value ?? string.Empty);
					// The caret goes to the start with nothing selected, as in the library; the
					// text box would otherwise select the whole text when it first gets the focus.
					textBox.Select(0, 0);
					TextBoxTextChanged(textBox, EventArgs.Empty);
				}
				finally
				{
					settingContent = false;
				}
				undoStack.ClearAll();
			}
		}

		public int TextLength
		{
			get { return TextContent.Length; }
		}

		public IHighlightingStrategy HighlightingStrategy
		{
			get { return highlightingStrategy; }
			set { highlightingStrategy = value; }
		}

		public UndoStack UndoStack
		{
			get { return undoStack; }
		}

		public int TotalNumberOfLines
		{
			get { return Lines.Count; }
		}

		public LineSegment GetLineSegment(int lineNumber)
		{
			return Lines[lineNumber];
		}

		public int GetLineNumberForOffset(int offset)
		{
			List<LineSegment> lineList = Lines;
			int low = 0;
			int high = lineList.Count - 1;
			while (low < high)
			{
				int middle = (low + high + 1) / 2;
				if (lineList[middle].Offset <= offset)
					low = middle;
				else
					high = middle - 1;
			}
			return low;
		}

		public TextLocation OffsetToPosition(int offset)
		{
			int lineNumber = GetLineNumberForOffset(offset);
			return new TextLocation(offset - Lines[lineNumber].Offset, lineNumber);
		}

		public int PositionToOffset(TextLocation position)
		{
			List<LineSegment> lineList = Lines;
			if (position.Line < 0)
				return 0;
			if (position.Line >= lineList.Count)
				return TextLength;
			LineSegment line = lineList[position.Line];
			return line.Offset + Math.Max(0, Math.Min(position.Column, line.Length));
		}

		public void Replace(int offset, int length, string text)
		{
			// The text box may report the removal and the insert as two changes: one undo step.
			undoStack.StartUndoGroup();
			try
			{
				textBox.Select(offset, length);
				textBox.SelectedText = NormalizeLineEndings(text ?? string.Empty);
				TextBoxTextChanged(textBox, EventArgs.Empty);
			}
			finally
			{
				undoStack.EndUndoGroup();
			}
		}

		internal static string NormalizeLineEndings(string text)
		{
			return lineBreaks.Replace(text, Environment.NewLine);
		}

		List<LineSegment> Lines
		{
			get
			{
				if (lines == null)
					lines = SplitLines(TextContent);
				return lines;
			}
		}

		static List<LineSegment> SplitLines(string text)
		{
			List<LineSegment> result = new List<LineSegment>();
			int lineStart = 0;
			for (int i = 0; i < text.Length; ++i)
			{
				int delimiterLength = 0;
				if (text[i] == '\r')
					delimiterLength = (i + 1 < text.Length && text[i + 1] == '\n') ? 2 : 1;
				else if (text[i] == '\n')
					delimiterLength = 1;
				if (delimiterLength > 0)
				{
					result.Add(new LineSegment(lineStart, i - lineStart, delimiterLength));
					lineStart = i + delimiterLength;
					i = lineStart - 1;
				}
			}
			result.Add(new LineSegment(lineStart, text.Length - lineStart, 0));
			return result;
		}

		/// <summary>
		/// Finds what changed since the last call (the common start and end are skipped), records
		/// it for undo and tells the listeners. Nothing happens when the text is as it was.
		/// </summary>
		void TextBoxTextChanged(object sender, EventArgs e)
		{
			string newText = textBox.Text;
			string oldText = lastText;
			if (newText == oldText)
				return;

			int shorter = Math.Min(oldText.Length, newText.Length);
			int prefix = 0;
			while (prefix < shorter && oldText[prefix] == newText[prefix])
				++prefix;
			int suffix = 0;
			while (suffix < shorter - prefix && oldText[oldText.Length - 1 - suffix] == newText[newText.Length - 1 - suffix])
				++suffix;

			string removedText = oldText.Substring(prefix, oldText.Length - prefix - suffix);
			string insertedText = newText.Substring(prefix, newText.Length - prefix - suffix);
			lastText = newText;
			lines = null;

			if (!settingContent)
				undoStack.Push(prefix, removedText, insertedText);

			if (DocumentChanged != null)
				DocumentChanged(this, new DocumentEventArgs(this, prefix, removedText.Length, insertedText));
		}
	}
}
