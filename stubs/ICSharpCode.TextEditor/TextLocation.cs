// Stand-in for ICSharpCode.TextEditor (no registry serves it here): a position in the document.
namespace ICSharpCode.TextEditor
{
	/// <summary>
	/// A line and column in the document, both counted from 0.
	/// </summary>
	public struct TextLocation
	{
		readonly int x, y;

		public TextLocation(int column, int line)
		{
			x = column;
			y = line;
		}

		public int Line
		{
			get { return y; }
		}

		public int Column
		{
			get { return x; }
		}

		public override string ToString()
		{
			return string.Format("(Line {1}, Col {0})", x, y);
		}
	}
}
