namespace Centaur.Data
{
	/// <summary>
	/// Reader over a Centaur table whose GetDataTypeName gives the Centaur type name ("string",
	/// "int", ...) that DataTypeUtils.StringToDataType reads.
	/// </summary>
	public interface IDataReaderCentaur
	{
		int FieldCount { get; }
		string GetName(int i);
		string GetDataTypeName(int i);
		object GetValue(int i);
	}
}
