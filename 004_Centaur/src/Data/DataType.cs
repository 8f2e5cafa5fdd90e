/*
 * Enumerations for the versions of a record value and for field data types; DataType maps older
 * spellings onto the same values, so Boolean equals Bool.
 */
using System;


namespace Centaur.Data
{
	public enum QxRecordDataVersion
	{
		Current,
		Load,
		LastState
	}

	public enum DataType
	{
		String,
		Float,
		Blob,
		Text,
		Short,
		Int,
		Long,
		Date,
		DateTime,
		Time,
		Bool,
		Byte,
		Decimal,
		Guid,
		Object,
		Null,
		// Older names that callers still use
		Boolean = Bool, DTBoolean = Bool, Logical = Bool, YesNo = Bool,
		DTString = String, STRING = String, Varchar = String, Cuid = String,
		DTGuid = Guid, UniqueIdentifier = Guid, data_type_guid = Guid,
		Integer = Int, Int32 = Int, data_type_integer = Int, AutoInc = Int,
		/// <summary>
		/// These four names all equal Object, so a switch over DataType cannot tell them apart.
		/// </summary>
		NamedParams = Object, IntArray = Object, ListOfRowIds = Object, ListOfGuid = Object
	}

}
