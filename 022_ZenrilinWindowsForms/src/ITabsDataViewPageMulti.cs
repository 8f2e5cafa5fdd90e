namespace Zenrilin.Windows.Forms
{
	#region interface ITabsDataViewPageMulti

	/// <summary>
	/// Zakladni informace o jednotlivych strankach
	/// </summary>
	public interface ITabsDataViewPageMulti
	{
		/// <summary>
		/// Aktivni index vybraneho nastaveni
		/// </summary>
		int DataViewTypeIndex { get; set; }

		/// <summary>
		/// Vraci pole pouzitych DataViewInfo pro vytvoreni Combo
		/// </summary>
		TabsDataViewTypeInfo[] GetDataViewTypes();
	}

	#endregion
}
