using System;

namespace Centaur.Data
{
	/// <summary>
	/// delegate predava rozhrani event tridymeho imene ObjectNameChanged k zachytavani udalosti jeho spusteni
	/// alias new Action<IDataObject, string> eventTyp()
	/// </summary>
	/// <param name="aSender">vlastni objekt</param>
	/// <param name="aOldName">jmeno objketu Name pri predani</param>
	public delegate void ObjectNameChangedHandler(IDataObject aSender, string aOldName);
}
