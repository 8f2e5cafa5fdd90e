/*
 * Lets callers fill a popup menu item list on demand through the OnConstruct event, then
 * optionally sort it by priority. Each Construct overload raises the event first and only then
 * sorts, so items added by the handlers are included in the ordering. The item overloads pass the
 * item's SubItems list to the handlers as the target.
 */
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms.PopupMenu
{
	public delegate void PopupConstructorHandler(PopupMenuItems aItems, NamedParams aParams);

	/// <summary>
	/// Kontruktor pro dynamicke vytvoreni submenu pokud neni znamy predem par excellence
	/// Tohlencto at se obslouzi a naplni libovole
	/// </summary>
	public class PopupMenuConstructor
	{
		private bool _SortByPriority;

		public PopupMenuConstructor()
		{
			this._SortByPriority = false;
		}

		public PopupMenuConstructor(bool aSortByPriority)
		{
			_SortByPriority = aSortByPriority;
		}

		public bool SortByPriority
		{
			get
			{
				return _SortByPriority;
			}
			set
			{
				_SortByPriority = value;
			}
		}

		public event PopupConstructorHandler OnConstruct;

		public void Construct(PopupMenuItems aItems, NamedParams aParams)
		{
			if (OnConstruct != null)
			{
				OnConstruct(aItems, aParams);
			}

			if (_SortByPriority)
			{
				aItems.SortByPriority();
			}
		}

		public void Construct(PopupMenuItem aItem, NamedParams aParams)
		{
			if (OnConstruct != null)
			{
				OnConstruct(aItem.SubItems, aParams);
			}

			if (_SortByPriority)
			{
				aItem.SubItems.SortByPriority();
			}
		}

		/// <summary>
		/// Works like the item overload, but also hides the item when the handlers left it with no
		/// sub-items and shows it otherwise, so an empty submenu is never displayed.
		/// </summary>
		public void ConstructAutoHide(PopupMenuItem aItem, NamedParams aParams)
		{
			if (OnConstruct != null)
			{
				OnConstruct(aItem.SubItems, aParams);
			}

			// Pokud nema zadne pocobupolozky pak polozku neukazat
			aItem.Visible = aItem.HasSubItems;

			if (_SortByPriority)
			{
				aItem.SubItems.SortByPriority();
			}
		}
	}
}
