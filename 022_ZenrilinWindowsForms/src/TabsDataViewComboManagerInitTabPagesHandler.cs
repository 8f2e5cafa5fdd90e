namespace Zenrilin.Windows.Forms
{
	#region TabsDataViewComboManagerInitTabPagesHandler

	/// <summary>
	/// Udalost vyvolana po inicializaci kazde TabPages v kontrole TabsDataViewCombo
	/// </summary>
	public delegate void TabsDataViewComboManagerInitTabPagesHandler(object sender,
		TabsDataViewComboManagerCreateTabPagesEventArgs e);

	#endregion
}
