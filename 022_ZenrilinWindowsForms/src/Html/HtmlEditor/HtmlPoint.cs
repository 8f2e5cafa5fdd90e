using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// A place in the document: in a text node, Offset counts its (decoded) characters; in an
	/// element, Offset is the index of the child it stands before.
	/// </summary>
	internal sealed class HtmlPoint
	{
		internal HtmlPoint(HtmlNode aNode, int aOffset)
		{
			Node = aNode;
			Offset = aOffset;
		}

		internal HtmlNode Node { get; private set; }

		internal int Offset { get; private set; }

		internal bool IsText
		{
			get { return Node.NodeType == HtmlNodeType.Text; }
		}

		public override bool Equals(object obj)
		{
			var other = obj as HtmlPoint;
			return other != null && other.Node == Node && other.Offset == Offset;
		}

		public override int GetHashCode()
		{
			return Node.GetHashCode() ^ Offset;
		}

		public override string ToString()
		{
			return Node.Name + ":" + Offset;
		}
	}
}
