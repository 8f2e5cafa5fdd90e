namespace Zenrilin.Windows.Forms.TextEditor.SearchAndReplace
{
	/// <summary>
	/// How the find pattern is read. The order is that of the dialogs' "Metoda vyhledávání" combo,
	/// whose index is cast to this enum and back.
	/// </summary>
	public enum SearchStrategyType
	{
		/// <summary>The pattern is plain text.</summary>
		Normal = 0,

		/// <summary>The pattern is a .NET regular expression; the replace pattern may use $1, ${name}.</summary>
		RegEx = 1,

		/// <summary>The pattern has wildcards: * any characters, ? one character, # one digit, [abc] / [!abc] a character from / not from the set.</summary>
		Wildcard = 2
	}
}
