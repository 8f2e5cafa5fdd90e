// Stand-in for ICSharpCode.TextEditor (no registry serves it here): one line of a document.
namespace ICSharpCode.TextEditor.Document
{
	/// <summary>
	/// One line: where it starts, its length without the line break and with it.
	/// </summary>
	public class LineSegment
	{
		readonly int offset;
		readonly int length;
		readonly int delimiterLength;

		public LineSegment(int offset, int length, int delimiterLength)
		{
			this.offset = offset;
			this.length = length;
			this.delimiterLength = delimiterLength;
		}

		public int Offset
		{
			get { return offset; }
		}

		public int Length
		{
			get { return length; }
		}

		public int TotalLength
		{
			get { return length + delimiterLength; }
		}
	}
}
