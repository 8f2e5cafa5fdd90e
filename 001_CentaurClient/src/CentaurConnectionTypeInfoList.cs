/*
 * A typed CollectionBase list of connection type entries; the indexer casts stored items back to
 * CentaurConnectionTypeInfo.
 */
using System;
using System.Collections;

namespace Centaur.Client;

[Serializable]
public class CentaurConnectionTypeInfoList : CollectionBase
{
	public virtual CentaurConnectionTypeInfo this[int index] => (CentaurConnectionTypeInfo)base.List[index];

	public virtual int Add(CentaurConnectionTypeInfo aConnectionTypeInfo)
	{
		return base.List.Add(aConnectionTypeInfo);
	}

	/// <summary>
	/// Entries are added one at a time, so if a later element fails CollectionBase validation, such
	/// as a null, the earlier ones stay in the list.
	/// </summary>
	public virtual void AddRange(CentaurConnectionTypeInfo[] values)
	{
		if (values == null)
		{
			throw new ArgumentNullException("values");
		}
		CentaurConnectionTypeInfo[] array = values;
		foreach (CentaurConnectionTypeInfo value in array)
		{
			Add(value);
		}
	}
}
