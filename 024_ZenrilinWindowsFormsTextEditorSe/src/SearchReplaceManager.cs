namespace Zenrilin.Windows.Forms.TextEditor.SearchAndReplace
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using ICSharpCode.TextEditor;
	using ICSharpCode.TextEditor.Document;

	/// <summary>
	/// Finds and replaces in the active text editor with the options of <see cref="SearchOptions"/>.
	/// The Find and Replace dialogs set the active editor (<see cref="SetActiveTextEditor"/>) before
	/// they open and call the Internal* methods; every search runs over the whole document, from
	/// the caret (or the end of the selection) on, and wraps around to the start. A match is
	/// selected and the caret put after it. When nothing is found, <see cref="ShowMessage"/> says so.
	/// </summary>
	public static class SearchReplaceManager
	{
		const string FindCaption = "Vyhledávání";
		const string ReplaceCaption = "Nahrazení";
		const string NotFoundMessage = "Hledaný text \"{0}\" nebyl nalezen.";
		const string ReplacedMessage = "Počet nahrazených výskytů: {0}";
		const string InvalidPatternMessage = "Hledaný výraz \"{0}\" není platný: {1}";
		const string ReplaceTaskName = "Nahrazování";

		static TextEditorControl _ActualTextEditor;

		// The range that InternalTextEditorReplaceNextInSelection works in: the selection at its
		// first call, grown or shrunk by each replace made in it.
		static int _RegionOffset;
		static int _RegionLength;

		static SearchReplaceManager()
		{
			ShowMessage = ShowMessageBox;
		}

		/// <summary>
		/// Shows the manager's messages (text, caption): nothing found, how many were replaced, a
		/// pattern that is no valid expression. A message box over the active form by default.
		/// </summary>
		public static Action<string, string> ShowMessage { get; set; }

		/// <summary>
		/// The editor the Internal* methods work on.
		/// </summary>
		public static TextEditorControl ActualTextEditor
		{
			get { return _ActualTextEditor; }
		}

		public static void SetActiveTextEditor(TextEditorControl aTextEditor)
		{
			_ActualTextEditor = aTextEditor;
		}

		public static void ExecuteDialogFind(TextEditorControl aTextEditor)
		{
			TextEditorFind.Execute(aTextEditor);
		}

		public static void ExecuteDialogReplace(TextEditorControl aTextEditor)
		{
			TextEditorReplace.Execute(aTextEditor);
		}

		/// <summary>
		/// Finds the next match of the last pattern in the editor (F3). With no pattern yet, the
		/// Find dialog opens instead.
		/// </summary>
		public static void ExecuteFindNext(TextEditorControl aTextEditor)
		{
			if (string.IsNullOrEmpty(SearchOptions.FindPattern))
			{
				ExecuteDialogFind(aTextEditor);
				return;
			}

			SetActiveTextEditor(aTextEditor);
			try
			{
				InternalTextEditorFindNext(new DummyProgressMonitor());
			}
			finally
			{
				SetActiveTextEditor(null);
			}
		}

		/// <summary>
		/// Selects the next match after the caret, wrapping around to the start. False when there
		/// is none (or no pattern).
		/// </summary>
		public static bool InternalTextEditorFindNext(IProgressMonitor aMonitor)
		{
			Regex regex = CreateSearchRegex();
			if (regex == null)
				return false;

			TextArea textArea = _ActualTextEditor.ActiveTextAreaControl.TextArea;
			string text = textArea.Document.TextContent;

			aMonitor.BeginTask(FindCaption, 1);
			try
			{
				Match match = FindMatch(regex, text, SearchStartOffset(textArea), text.Length)
					?? FindMatch(regex, text, 0, text.Length);
				if (match == null)
				{
					ShowNotFound();
					return false;
				}
				SelectRange(textArea, match.Index, match.Length);
				aMonitor.WorkDone = 1;
				return true;
			}
			finally
			{
				aMonitor.Done();
			}
		}

		/// <summary>
		/// Replaces the selection when it is a match, then finds the next match. False when no
		/// next match is found.
		/// </summary>
		public static bool InternalTextEditorReplace()
		{
			Regex regex = CreateSearchRegex();
			if (regex == null)
				return false;

			TextArea textArea = _ActualTextEditor.ActiveTextAreaControl.TextArea;
			Match selected = SelectedMatch(regex, textArea);
			if (selected != null)
				ReplaceMatch(textArea, selected);

			return InternalTextEditorFindNext(new DummyProgressMonitor());
		}

		/// <summary>
		/// Replaces every match in the document as one undo step and says how many. Returns that
		/// count.
		/// </summary>
		public static int InternalTextEditorReplaceAll(IProgressMonitor aMonitor)
		{
			TextArea textArea = _ActualTextEditor.ActiveTextAreaControl.TextArea;
			return ReplaceAllInRange(textArea, 0, textArea.Document.TextLength, aMonitor, false);
		}

		/// <summary>
		/// Replaces every match inside the selection as one undo step; the changed range stays
		/// selected. Returns how many were replaced.
		/// </summary>
		public static int InternalTextEditorReplaceAllInSelection()
		{
			TextArea textArea = _ActualTextEditor.ActiveTextAreaControl.TextArea;
			SelectionManager selectionManager = textArea.SelectionManager;
			if (!selectionManager.HasSomethingSelected)
			{
				ShowNotFound();
				return 0;
			}

			ISelection selection = selectionManager.SelectionCollection[0];
			return ReplaceAllInRange(textArea, selection.Offset, selection.EndOffset, new DummyProgressMonitor(), true);
		}

		/// <summary>
		/// Replace-next limited to the selection. The first call takes the selection as the range
		/// and selects the first match in it; each later call replaces the selected match and
		/// selects the next one in the range, wrapping around inside it.
		/// </summary>
		public static bool InternalTextEditorReplaceNextInSelection(bool aFirstTime)
		{
			Regex regex = CreateSearchRegex();
			if (regex == null)
				return false;

			TextArea textArea = _ActualTextEditor.ActiveTextAreaControl.TextArea;
			IDocument document = textArea.Document;
			int searchStart;

			if (aFirstTime)
			{
				SelectionManager selectionManager = textArea.SelectionManager;
				if (!selectionManager.HasSomethingSelected)
				{
					ShowNotFound();
					return false;
				}
				ISelection selection = selectionManager.SelectionCollection[0];
				_RegionOffset = selection.Offset;
				_RegionLength = selection.Length;
				searchStart = _RegionOffset;
			}
			else
			{
				Match selected = SelectedMatch(regex, textArea);
				if (selected != null && selected.Index >= _RegionOffset && selected.Index + selected.Length <= _RegionOffset + _RegionLength)
					_RegionLength += ReplaceMatch(textArea, selected);
				searchStart = Math.Max(_RegionOffset, SearchStartOffset(textArea));
			}

			int regionEnd = Math.Min(_RegionOffset + _RegionLength, document.TextLength);
			string text = document.TextContent;
			Match match = FindMatch(regex, text, Math.Min(searchStart, regionEnd), regionEnd)
				?? FindMatch(regex, text, _RegionOffset, regionEnd);
			if (match == null)
			{
				ShowNotFound();
				return false;
			}
			SelectRange(textArea, match.Index, match.Length);
			return true;
		}

		static int ReplaceAllInRange(TextArea aTextArea, int aStart, int aEnd, IProgressMonitor aMonitor, bool aSelectResult)
		{
			Regex regex = CreateSearchRegex();
			if (regex == null)
				return 0;

			IDocument document = aTextArea.Document;
			string text = document.TextContent;
			string replacePattern = SearchOptions.ReplacePattern;

			List<Match> matches = new List<Match>();
			for (Match match = FindMatch(regex, text, aStart, aEnd); match != null; match = FindMatch(regex, text, match.Index + match.Length, aEnd))
				matches.Add(match);
			if (matches.Count == 0)
			{
				ShowNotFound();
				return 0;
			}

			aMonitor.BeginTask(ReplaceTaskName, matches.Count);
			// The text from the first match to the end of the last one is built anew and put in
			// with one replace, so the document changes (and undoes) in one step.
			Match last = matches[matches.Count - 1];
			int rangeStart = matches[0].Index;
			int rangeEnd = last.Index + last.Length;
			StringBuilder builder = new StringBuilder();
			int position = rangeStart;
			foreach (Match match in matches)
			{
				builder.Append(text, position, match.Index - position);
				builder.Append(GetReplacement(match, replacePattern));
				position = match.Index + match.Length;
				aMonitor.WorkDone++;
			}

			int oldLength = document.TextLength;
			aTextArea.BeginUpdate();
			try
			{
				document.Replace(rangeStart, rangeEnd - rangeStart, builder.ToString());
				if (aSelectResult)
					SelectRange(aTextArea, aStart, aEnd - aStart + document.TextLength - oldLength);
				else
					aTextArea.Caret.Position = document.OffsetToPosition(rangeStart);
			}
			finally
			{
				aTextArea.EndUpdate();
				aMonitor.Done();
			}

			ShowMessage(string.Format(ReplacedMessage, matches.Count), ReplaceCaption);
			return matches.Count;
		}

		/// <summary>
		/// The search options as a regular expression, or null when there is no pattern or it is
		/// no valid expression (which is said).
		/// </summary>
		static Regex CreateSearchRegex()
		{
			string pattern = SearchOptions.FindPattern;
			if (string.IsNullOrEmpty(pattern))
				return null;

			string regexPattern;
			switch (SearchOptions.SearchStrategyType)
			{
				case SearchStrategyType.RegEx:
					regexPattern = pattern;
					break;
				case SearchStrategyType.Wildcard:
					regexPattern = WildcardToRegex(pattern);
					break;
				default:
					regexPattern = Regex.Escape(pattern);
					break;
			}

			RegexOptions options = RegexOptions.Multiline;
			if (!SearchOptions.MatchCase)
				options |= RegexOptions.IgnoreCase;

			try
			{
				return new Regex(regexPattern, options);
			}
			catch (ArgumentException ex)
			{
				ShowMessage(string.Format(InvalidPatternMessage, pattern, ex.Message), FindCaption);
				return null;
			}
		}

		/// <summary>
		/// * any characters (as few as it takes), ? one character, # one digit, [abc] or [a-z] one
		/// character of the set, [!abc] one not in it; everything else stands for itself.
		/// </summary>
		static string WildcardToRegex(string aPattern)
		{
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < aPattern.Length; ++i)
			{
				char c = aPattern[i];
				switch (c)
				{
					case '*':
						builder.Append(".*?");
						break;
					case '?':
						builder.Append('.');
						break;
					case '#':
						builder.Append("[0-9]");
						break;
					case '[':
						int close = aPattern.IndexOf(']', i + 1);
						string set = close < 0 ? string.Empty : aPattern.Substring(i + 1, close - i - 1);
						bool negate = set.StartsWith("!");
						if (negate)
							set = set.Substring(1);
						if (set.Length == 0)
						{
							// No set after all ("[", "[]", "[!]"): the bracket is a plain character.
							builder.Append(@"\[");
							break;
						}
						builder.Append('[');
						if (negate)
							builder.Append('^');
						builder.Append(set.Replace(@"\", @"\\").Replace("^", @"\^").Replace("[", @"\["));
						builder.Append(']');
						i = close;
						break;
					default:
						builder.Append(Regex.Escape(c.ToString()));
						break;
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// The first match that starts at or after <paramref name="aStart"/> and ends by
		/// <paramref name="aEnd"/>; empty matches are skipped, and with MatchWholeWord so are those
		/// with a letter, digit or underscore right before or after them.
		/// </summary>
		static Match FindMatch(Regex aRegex, string aText, int aStart, int aEnd)
		{
			bool wholeWord = SearchOptions.MatchWholeWord;
			int position = aStart;
			while (position < aEnd)
			{
				Match match = aRegex.Match(aText, position);
				if (!match.Success || match.Index >= aEnd)
					return null;
				if (match.Length > 0 && match.Index + match.Length <= aEnd
					&& (!wholeWord || IsWholeWordAt(aText, match.Index, match.Length)))
					return match;
				position = match.Index + 1;
			}
			return null;
		}

		static bool IsWholeWordAt(string aText, int aOffset, int aLength)
		{
			int end = aOffset + aLength;
			return (aOffset == 0 || !IsWordChar(aText[aOffset - 1]))
				&& (end == aText.Length || !IsWordChar(aText[end]));
		}

		static bool IsWordChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_';
		}

		/// <summary>
		/// Where the next search starts: the end of the selection, else the caret.
		/// </summary>
		static int SearchStartOffset(TextArea aTextArea)
		{
			SelectionManager selectionManager = aTextArea.SelectionManager;
			return selectionManager.HasSomethingSelected
				? selectionManager.SelectionCollection[0].EndOffset
				: aTextArea.Caret.Offset;
		}

		/// <summary>
		/// The match that is exactly the selection, or null.
		/// </summary>
		static Match SelectedMatch(Regex aRegex, TextArea aTextArea)
		{
			SelectionManager selectionManager = aTextArea.SelectionManager;
			if (!selectionManager.HasSomethingSelected)
				return null;

			ISelection selection = selectionManager.SelectionCollection[0];
			Match match = FindMatch(aRegex, aTextArea.Document.TextContent, selection.Offset, selection.EndOffset);
			return match != null && match.Index == selection.Offset && match.Length == selection.Length ? match : null;
		}

		/// <summary>
		/// Puts the replacement in place of the match, the caret after it; returns by how much the
		/// document grew.
		/// </summary>
		static int ReplaceMatch(TextArea aTextArea, Match aMatch)
		{
			IDocument document = aTextArea.Document;
			int oldLength = document.TextLength;
			document.Replace(aMatch.Index, aMatch.Length, GetReplacement(aMatch, SearchOptions.ReplacePattern));
			int growth = document.TextLength - oldLength;
			aTextArea.Caret.Position = document.OffsetToPosition(aMatch.Index + aMatch.Length + growth);
			return growth;
		}

		/// <summary>
		/// The text for a match: with regular expressions the pattern's $1, ${name}, $0 … are
		/// filled in from the match; otherwise the pattern as it is.
		/// </summary>
		static string GetReplacement(Match aMatch, string aReplacePattern)
		{
			return SearchOptions.SearchStrategyType == SearchStrategyType.RegEx
				? aMatch.Result(aReplacePattern)
				: aReplacePattern;
		}

		static void SelectRange(TextArea aTextArea, int aOffset, int aLength)
		{
			IDocument document = aTextArea.Document;
			TextLocation end = document.OffsetToPosition(aOffset + aLength);
			// The caret first, so that SelectionChanged listeners see it at the match's end.
			aTextArea.Caret.Position = end;
			aTextArea.SelectionManager.SetSelection(document.OffsetToPosition(aOffset), end);
		}

		static void ShowNotFound()
		{
			ShowMessage(string.Format(NotFoundMessage, SearchOptions.FindPattern), FindCaption);
		}

		static void ShowMessageBox(string aText, string aCaption)
		{
			MessageBox.Show(Form.ActiveForm, aText, aCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
