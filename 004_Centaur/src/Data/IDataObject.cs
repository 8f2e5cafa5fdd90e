/*
 * A named, typed value with size, null check and resettable Modified flag.
 */
namespace Centaur.Data
{
	public interface IDataObject
	{
		DataType DataType {get;set;}
		string ObjectName {get;set;}

		int Size {get;set;}
		object Value {get;set;}
		bool IsNull { get;}

		void AssignValue(IDataObject aDataObject);

		bool Modified {get;}
		void ResetModified();
	}
}
