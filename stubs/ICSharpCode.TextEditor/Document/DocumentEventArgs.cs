// Stand-in for ICSharpCode.TextEditor (no registry serves it here): what a document change carries.
namespace ICSharpCode.TextEditor.Document
{
	using System;

	public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

	/// <summary>
	/// One change of a document: <see cref="Length"/> characters at <see cref="Offset"/> were
	/// replaced by <see cref="Text"/>.
	/// </summary>
	public class DocumentEventArgs : EventArgs
	{
		readonly IDocument document;
		readonly int offset;
		readonly int length;
		readonly string text;

		public DocumentEventArgs(IDocument document, int offset, int length, string text)
		{
			this.document = document;
			this.offset = offset;
			this.length = length;
			this.text = text;
		}

		public IDocument Document
		{
			get { return document; }
		}

		public int Offset
		{
			get { return offset; }
		}

		public int Length
		{
			get { return length; }
		}

		public string Text
		{
			get { return text; }
		}
	}
}
