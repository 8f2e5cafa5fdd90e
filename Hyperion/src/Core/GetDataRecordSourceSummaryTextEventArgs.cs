using System;

namespace Hyperion
{
	/// <summary>
	/// Asks for the text that stands for a record (of a list or lookup); a handler may set
	/// <see cref="Text"/>, and null keeps the text worked out before.
	/// </summary>
	public class GetDataRecordSourceSummaryTextEventArgs : EventArgs
	{
		public GetDataRecordSourceSummaryTextEventArgs( object aId, IDataRecordSource aDataRecordSource, string aText )
		{
			Id = aId;
			DataRecordSource = aDataRecordSource;
			Text = aText;
		}

		/// <summary>
		/// The key of the record.
		/// </summary>
		public object Id { get; private set; }

		public IDataRecordSource DataRecordSource { get; private set; }

		public string Text { get; set; }
	}

	public delegate void GetDataRecordSourceSummaryTextHandler( object sender, GetDataRecordSourceSummaryTextEventArgs e );
}
