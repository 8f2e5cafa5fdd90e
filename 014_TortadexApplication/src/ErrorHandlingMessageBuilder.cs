namespace Tortadex.Application
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Provides functionality to accumulate message text and optionally display it as a message box.
	/// </summary>
	/// <remarks>Use this class to construct error, warning, or informational messages in a consistent format before
	/// presenting them to the user via a message box. Message entries can include both a primary message and optional
	/// detail text. The class supports automatic indentation and numbering of multi-entry messages when the
	/// NewLineIndentString property is set. All input strings are automatically trimmed and null values are safely handled
	/// as empty strings.</remarks>
	public class ErrorHandlingMessageBuilder
	{
		private IList<Tuple<string, string>> _texts = new List<Tuple<string, string>>();

		/// <summary>
		/// Gets or sets the string used to indent new lines when multiple message entries are displayed.
		/// </summary>
		/// <remarks>If the value is "{N}" or "{n}", each entry is prefixed with an increasing number instead. Any
		/// other value is used directly as the indentation string for new lines. If not set, a
		/// default indentation of " - " is used.</remarks>
		public string NewLineIndentString { get; set; }

		/// <summary>
		/// The character class also matches a comma, so "{,}" switches to numbering too.
		/// </summary>
		private string _NewLineIndentNumberTypeRegexPattern = @"^\{[N,n]\}$";

		/// <summary>
		/// Initializes a new instance of the ErrorHandlingMessageBuilder class using the specified collection of message
		/// texts.
		/// </summary>
		/// <remarks>Each tuple in the collection provides a message and an associated text. The message and text
		/// values are trimmed.</remarks>
		/// <param name="texts">An enumerable collection of tuples, where each tuple contains a message and its associated text to be included in
		/// the output. Can be null; empty strings are substituted for null values.</param>
		public ErrorHandlingMessageBuilder(IEnumerable<Tuple<string, string>> texts = null)
		{
			if (texts != null)
			{
				foreach (var item in texts)
				{
					_texts.Add(new Tuple<string, string>(SafeToString(item.Item1), SafeToString(item.Item2)));
				}
			}
		}

		/// <summary>
		/// Returns the trimmed string representation of the specified string, or an empty string if the input is null.
		/// </summary>
		/// <param name="src">The string to convert to a trimmed string, or null to return an empty string.</param>
		/// <returns>A string containing the trimmed value of the input, or an empty string if the input is null.</returns>
		private string SafeToString(string src)
		{
			return src?.Trim() ?? "";
		}

		/// <summary>
		/// Adds a text entry to the internal collection with an optional detail string.
		/// </summary>
		/// <param name="text">The main text to add. Leading and trailing whitespace will be removed.</param>
		/// <param name="textDetail">An optional detail text associated with the main text. If not provided, an empty detail is stored.</param>
		public void Add(string text, string textDetail = null)
		{
			_texts.Add(new Tuple<string, string>(SafeToString(text), SafeToString(textDetail)));
		}

		/// <summary>
		/// Displays a message box with accumulated messages, including optional indentation and detailed
		/// information.
		/// </summary>
		/// <remarks>If multiple messages are present, they are displayed in a numbered or indented list according
		/// to the NewLineIndentString property. The message box is shown only if there is at least one non-empty
		/// message to display.</remarks>
		public void ShowMessageBox()
		{
			var sbTextMessages = new StringBuilder();
			var sbTextDetails = new StringBuilder();
			// Whitespace around the indent is trimmed, so an indent of "   " falls back to " - ".
			var newLineIndent = NewLineIndentString?.Trim() ?? "";
			newLineIndent = newLineIndent.Length == 0 ? " - " : newLineIndent;
			var isNewLineIndentNumberType = Regex.IsMatch(newLineIndent, _NewLineIndentNumberTypeRegexPattern);

			var index = 0;

			// Entries with a blank main text are dropped together with their detail text, so a
			// detail alone is never shown.
			var items = _texts.Where(t => !string.IsNullOrWhiteSpace(t.Item1)).ToList();
			// Indentation or numbering is added only when two or more entries remain; a single
			// entry is shown bare.
			var isMultiLineMessage = items.Count > 1;

			foreach (var item in items)
			{
				if(isNewLineIndentNumberType)
				{
					// Numbering starts at 1 and counts only the kept entries, for example "1)
					// first" and "2) second".
					newLineIndent = $"{++index}) ";

				}
				sbTextMessages.Append($"{Environment.NewLine}{(isMultiLineMessage ? newLineIndent : "")}{item.Item1}");
				// Details use the same prefix as their message so detail line N matches message
				// line N, even when a detail is empty.
				sbTextDetails.Append($"{Environment.NewLine}{(isMultiLineMessage ? newLineIndent : "")}{item.Item2}");
			}

			var text = sbTextMessages.ToString();
			var textDetails = sbTextDetails.ToString();
			if (text.Length > 0)
			{
				// Each entry was prepended with a newline; dropping the first gives "a\r\nb"
				// rather than "\r\na\r\nb".
				text = text.Substring(Environment.NewLine.Length);
			}

			if (textDetails.Length > 0)
			{
				textDetails = textDetails.Substring(Environment.NewLine.Length);
			}

			// Nothing is shown when every entry was blank or none were added.
			if (text.Length > 0)
			{
				ErrorHandlingManager.ShowMessageBox(text, textDetails);
			}
		}
	}
}
