namespace Hyperion
{
	/// <summary>
	/// A record whose fields are read and written by name.
	/// </summary>
	public interface IDataRecordBindable
	{
		/// <summary>
		/// Whether the record has a field of this name.
		/// </summary>
		bool Contains( string aFieldName );

		object this[ string aFieldName ] { get; set; }
	}
}
