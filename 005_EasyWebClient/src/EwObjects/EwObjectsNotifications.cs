using Centaur.Data;
using System;

namespace EasyWeb.Client.EwObjects
{
	/// <summary>
	/// Třída s eventy pro oznamování událostí týkajících se objektů v EW.
	/// </summary>
	public static class EwObjectsNotifications
	{
		/// <summary>
		/// Event oznamující uložení nového objektu pomocí pluginu.
		/// </summary>
		public static event EwObjectNotificationHandler ObjectSaved;

		/// <summary>
		/// Zavolá událost oznamující uložení nového objektu pomocí pluginu.
		/// </summary>
		/// <param name="aEwObjectIdentifier">Parametr události - identifikátor objektu.</param>
		internal static void DoObjectSaved(string aEwObjectIdentifier)
		{
			// Handlers receive only the identifier; with no subscribers the call does nothing.
			if (ObjectSaved != null) { ObjectSaved(new EwObjectNotificationArgs(aEwObjectIdentifier)); }
		}
	}

	/// <summary>
	/// Událostní argumenty pro poznámku o objektech v EW.
	/// </summary>
	public class EwObjectNotificationArgs : EventArgs
	{
		/// <summary>
		/// Identifikátor objektu v EW.
		/// </summary>
		public string EwObjectIdentifier { get; protected set; }

		/// <summary>
		/// Konstruktor s parametrem.
		/// </summary>
		public EwObjectNotificationArgs(string aEwObjectIdentifier)
		{
			// The setter is protected, so only derived argument types can change the identifier
			// after construction.
			EwObjectIdentifier = aEwObjectIdentifier;
		}
	}
}
