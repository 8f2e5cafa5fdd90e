/*
 * Keeps a page's components in a list that holds their order and a dictionary keyed by Guid for
 * lookup. Add, Remove and Clear keep the two in step. Loading turns each EwComponent child element
 * into an EwComponentData. Saving sorts by container and position, then writes each component's
 * text back as a child element, optionally skipping inplace ones. Helpers list container
 * identifiers, return the components of one container, and replace inplace components by Guid.
 */
namespace EasyWeb.Interfaces.EwComponents
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using EasyWeb.Interfaces.Properties;

	public class EwComponentsData : IEnumerable<EwComponentData>
	{
		private readonly Dictionary<Guid, EwComponentData> _ComponentsByGuid = new Dictionary<Guid, EwComponentData>();
		private readonly List<EwComponentData> _Components = new List<EwComponentData>();

		/// <summary>
		/// Returns null when no component has the Guid.
		/// </summary>
		public EwComponentData this[Guid aGuid]
		{
			get
			{
				EwComponentData lResult;
				_ComponentsByGuid.TryGetValue(aGuid, out lResult);
				return lResult;
			}
		}

		public void Add(EwComponentData aComponentData)
		{
			// A duplicate Guid throws before either collection changes.
			if (_ComponentsByGuid.ContainsKey(aComponentData.Guid))
			{
				throw new Exception(Resources.Exception_EwComponentsData_Add_CantAddComponent);
			}
			_Components.Add(aComponentData);
			_ComponentsByGuid.Add(aComponentData.Guid, aComponentData);
		}

		public void Remove(Guid aGuid)
		{
			if (_ComponentsByGuid.ContainsKey(aGuid))
			{
				EwComponentData lComponentData = _ComponentsByGuid[aGuid];
				_ComponentsByGuid.Remove(aGuid);
				_Components.Remove(lComponentData);
			}
		}

		public void Clear()
		{
			_Components.Clear();
			_ComponentsByGuid.Clear();
		}

		public void LoadComponentsFromXml(XElement aComponentsElement)
		{
			Clear();
			foreach (
				XElement lElement in
					from lComponentElement in aComponentsElement.Elements(EwComponentData.cComponenetElementName)
					select lComponentElement)
			{
				EwComponentData lComponentData = new EwComponentData();
				// A component that fails to parse does not throw here; it is added with
				// LoadedSucessfully false and a fresh Guid.
				lComponentData.DataAsString = lElement.ToString();
				Add(lComponentData);
			}
		}

		public void SaveComponentsToXml(XElement aComponentsElement)
		{
			SaveComponentsToXml(aComponentsElement, true);
		}

		public void SaveComponentsToXml(XElement aComponentsElement, bool aWithInplaceComponents)
		{
			// Clears all existing attributes and children of the target element.
			aComponentsElement.RemoveAll();
			// Sorting changes the stored order, so later enumeration also sees the sorted order.
			SortByPosition();
			foreach (EwComponentData lComponentData in _Components)
			{
				if (!lComponentData.IsInplaceComponent || (lComponentData.IsInplaceComponent && aWithInplaceComponents))
				{
					XElement lComponentElement = XElement.Parse(lComponentData.DataAsString);
					aComponentsElement.Add(lComponentElement);
				}
			}
		}

		protected void SortByPosition()
		{
			_Components.Sort(
				(t1, t2) =>
				{
					// Container is compared ignoring case, then position decides. For example,
					// ("Main",2), ("main",1), ("Side",0) sort as main-1, Main-2, Side-0.
					int lResult = StringComparer.OrdinalIgnoreCase.Compare(t1.ContainerIdentifier, t2.ContainerIdentifier);
					if (lResult == 0)
					{
						lResult = t1.Position.CompareTo(t2.Position);
					}
					return lResult;
				});
		}


		public EwComponentData AddInplaceComponent(string aComponentData)
		{
			EwComponentData lComponents = new EwComponentData();
			lComponents.DataAsString = aComponentData;

			Guid lGuid = lComponents.Guid;
			EwComponentData lOldComponent = this[lGuid];
			// Only an existing inplace component with the same Guid is replaced. If a container
			// component has that Guid, Add throws.
			if ((lOldComponent != null) && (lOldComponent.IsInplaceComponent))
			{
				Remove(lGuid);
			}

			Add(lComponents);
			return lComponents;
		}

		public string GetInplaceComponentData(Guid aGuid)
		{
			// An unknown Guid makes the indexer return null, so this throws
			// NullReferenceException.
			return this[aGuid].DataAsString;
		}



		/// <summary>
		/// Distinct identifiers in first-seen order. The duplicate check here is case-sensitive,
		/// unlike the case-insensitive match in GetComponentsForPlace.
		/// </summary>
		public string[] GetPlaceIdentifiers()
		{
			List<string> lResult = new List<string>();
			foreach (EwComponentData lComponentData in _Components)
			{
				if (!string.IsNullOrEmpty(lComponentData.ContainerIdentifier))
				{
					if (!lResult.Contains(lComponentData.ContainerIdentifier))
					{
						lResult.Add(lComponentData.ContainerIdentifier);
					}
				}
			}
			return lResult.ToArray();
		}

		public EwComponentData[] GetComponentsForPlace(string aIdentifier)
		{
			// An empty identifier matches nothing, so inplace components are never returned here.
			if (string.IsNullOrEmpty(aIdentifier))
			{
				return new EwComponentData[0];
			}


			List<EwComponentData> lResult = new List<EwComponentData>();
			foreach (EwComponentData lComponentData in _Components)
			{
				if (StringComparer.OrdinalIgnoreCase.Compare(lComponentData.ContainerIdentifier, aIdentifier) == 0)
				{
					lResult.Add(lComponentData);
				}
			}
			return lResult.ToArray();
		}


		#region IEnumerable<EwComponent> - Implementace

		IEnumerator<EwComponentData> IEnumerable<EwComponentData>.GetEnumerator()
		{
			return _Components.GetEnumerator();
		}

		public IEnumerator GetEnumerator()
		{
			return _Components.GetEnumerator();
		}

		#endregion

	}
}
