using System;

namespace Centaur.Data
{
	/// <summary>
	/// delegate predava rozhrani event tridymeho imene DataReaderFilterRow k zachytavani udalosti jejiho spusteni
	/// alias new Action<DataReaderFilterRowEventArgs>
	/// </summary>
	/// <param name="e">predany parametr udalosti</param>
	public delegate void DataReaderFilterRowHandler(DataReaderFilterRowEventArgs e);
	 
	/// <summary>
	/// Lets subscribers inspect each row as the reader produces it.
	/// </summary>
	public interface IDataReaderFilter
	{
		event DataReaderFilterRowHandler DataReaderFilterRow;
	}
}
