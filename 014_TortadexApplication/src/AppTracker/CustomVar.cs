namespace Tortadex.Application.AppTracker
{
	/// <summary>
	/// A custom variable of the tracker: a name and a value in a numbered slot, kept for the whole
	/// visit or for the page views.
	/// </summary>
	public class CustomVar
	{
		/// <summary>
		/// How long a custom variable holds.
		/// </summary>
		public enum Scopes
		{
			/// <summary>
			/// For the whole visit.
			/// </summary>
			Visit,

			/// <summary>
			/// For the page views.
			/// </summary>
			Page
		}

		public CustomVar(string aName, string aValue)
		{
			Name = aName;
			Value = aValue;
		}

		public string Name { get; private set; }

		public string Value { get; private set; }
	}
}
