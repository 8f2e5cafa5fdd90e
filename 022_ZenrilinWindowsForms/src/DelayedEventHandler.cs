namespace Zenrilin.Windows.Forms
{
	/// <summary>
	///  Delegat pro udalost vyvolavanou ladicimi timery
	/// </summary>
    public delegate void DelayedEventHandler(object sender, DelayedEventEventArgs e);
}
