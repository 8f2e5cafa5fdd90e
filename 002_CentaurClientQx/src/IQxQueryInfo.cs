/*
 * Describes query metadata: full identifier, emitted runtime type, and per-field settings.
 */
using JetBrains.Annotations;
using System;

namespace Centaur.Client.Qx
{
	public interface IQxQueryInfo
	{
		/// <summary>
		/// NotNull marks these three properties as never returning null.
		/// </summary>
		[NotNull]
		String QxFullIdentifier { get; }

		[NotNull]
		IQxQueryInfoField[] Fields { get; }

		[NotNull]
		Type EmitedType { get; }
	}

	/// <summary>
	/// Each field gives its data type, key flag, and insert/update permissions.
	/// </summary>
	public interface IQxQueryInfoField
	{
		String Name { get; }

		Centaur.Data.DataType DataType { get; }

		Boolean IsKey { get; }

		Boolean CanInsert { get; }

		Boolean CanUpdate { get; }
	}
}
