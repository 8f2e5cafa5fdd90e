namespace Zenrilin.Windows.Forms
{
	/// <summary>
	/// Pouzit pro programove zmeny menu pri zavolani kontextoveho menu
	/// </summary>
    public delegate void PopupConstructHandler(object aSender, PopupMenuItems aItems);
}
