namespace Zenrilin.Windows.Forms.TextEditor.SearchAndReplace
{
	using System.Collections.Generic;
	using System.IO;

	/// <summary>
	/// The options shared by the Find and Replace dialogs and the search: what to find, what to
	/// put instead, how to match, the pattern histories and the dialogs' own settings. They live
	/// in <see cref="Properties"/>; <see cref="PropertiesSave"/> writes them to the file named by
	/// <see cref="PropertiesSetFileName"/> (nothing is written before a file is named).
	/// </summary>
	public static class SearchOptions
	{
		/// <summary>
		/// How many patterns each history keeps.
		/// </summary>
		const int MaxPatterns = 20;

		static readonly SearchOptionsProperties _Properties = new SearchOptionsProperties();
		static string _FileName;

		public static SearchOptionsProperties Properties
		{
			get { return _Properties; }
		}

		public static bool MatchCase
		{
			get { return _Properties.Get("MatchCase", false); }
			set { _Properties.Set("MatchCase", value); }
		}

		public static bool MatchWholeWord
		{
			get { return _Properties.Get("MatchWholeWord", false); }
			set { _Properties.Set("MatchWholeWord", value); }
		}

		public static SearchStrategyType SearchStrategyType
		{
			get { return _Properties.Get("SearchStrategyType", SearchStrategyType.Normal); }
			set { _Properties.Set("SearchStrategyType", value); }
		}

		/// <summary>
		/// The text to find. A new non-empty pattern goes to the top of <see cref="FindPatterns"/>.
		/// </summary>
		public static string FindPattern
		{
			get { return _Properties.Get("FindPattern", string.Empty); }
			set
			{
				_Properties.Set("FindPattern", value);
				AddToHistory("FindPatterns", value);
			}
		}

		/// <summary>
		/// The patterns found before, the last one first.
		/// </summary>
		public static string[] FindPatterns
		{
			get { return _Properties.GetList("FindPatterns"); }
		}

		/// <summary>
		/// The text put in place of what is found. A new non-empty pattern goes to the top of
		/// <see cref="ReplacePatterns"/>.
		/// </summary>
		public static string ReplacePattern
		{
			get { return _Properties.Get("ReplacePattern", string.Empty); }
			set
			{
				_Properties.Set("ReplacePattern", value);
				AddToHistory("ReplacePatterns", value);
			}
		}

		public static string[] ReplacePatterns
		{
			get { return _Properties.GetList("ReplacePatterns"); }
		}

		/// <summary>
		/// Names the file the options are saved to and loads it when it exists; otherwise the
		/// options in memory stay and go to that file on the next save.
		/// </summary>
		public static void PropertiesSetFileName(string aFileName)
		{
			_FileName = aFileName;
			if (File.Exists(aFileName))
				_Properties.Load(aFileName);
		}

		/// <summary>
		/// Writes the options to the named file; before a file is named they stay in memory only.
		/// </summary>
		public static void PropertiesSave()
		{
			if (_FileName != null)
				_Properties.Save(_FileName);
		}

		static void AddToHistory(string aListKey, string aPattern)
		{
			if (string.IsNullOrEmpty(aPattern))
				return;

			List<string> patterns = new List<string>(_Properties.GetList(aListKey));
			patterns.Remove(aPattern);
			patterns.Insert(0, aPattern);
			if (patterns.Count > MaxPatterns)
				patterns.RemoveRange(MaxPatterns, patterns.Count - MaxPatterns);
			_Properties.SetList(aListKey, patterns);
		}
	}
}
