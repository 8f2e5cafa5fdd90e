namespace Tortadex.Application.StateStorage
{
	/// <summary>
	/// Reads and writes named values under a path ("/forms/Name/") of a state storage.
	/// </summary>
	public interface IStateReadWrite
	{
		string ReadString(string aPath, string aName, string aDefault);

		/// <summary>
		/// Reads a value written by WriteCrypted.
		/// </summary>
		string ReadStringCrypted(string aPath, string aName, string aDefault);

		int ReadInt(string aPath, string aName, int aDefault);

		bool ReadBool(string aPath, string aName, bool aDefault);

		/// <summary>
		/// DBNull for a stored null.
		/// </summary>
		object ReadDbString(string aPath, string aName, object aDefault);

		object ReadDbInt(string aPath, string aName, object aDefault);

		object ReadDbBool(string aPath, string aName, object aDefault);

		void Write(string aPath, string aName, string aDataObject);

		/// <summary>
		/// Writes the value encoded, so that it is not stored readable.
		/// </summary>
		void WriteCrypted(string aPath, string aName, string aDataObject);

		void Write(string aPath, string aName, int aDataObject);

		void Write(string aPath, string aName, bool aDataObject);

		void WriteDbInt(string aPath, string aName, object aDataObject);

		void WriteDbString(string aPath, string aName, object aDataObject);

		void WriteDbBool(string aPath, string aName, object aDataObject);

		/// <summary>
		/// Removes all values under the path.
		/// </summary>
		void DeleteValuesSubTree(string aPath);

		/// <summary>
		/// Saves the changes.
		/// </summary>
		void Flush();
	}
}
