namespace Zenrilin.Windows.Forms
{
	#region interface ITabsDataViewControl
	/// <summary>
	/// Zakladni informace o jednotlivych strankach
	/// </summary>
	public interface ITabsDataViewControl
	{
		/// <summary>
		/// Implementers receive the data context together with the visibility flag.
		/// </summary>
		void SetDataContext(NamedParams aDataContext, bool aVisible);
	}
	#endregion
}
