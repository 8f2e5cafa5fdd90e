/*
 * TabsDataViewManagerBase collects page descriptions once from InitTabPages handlers, optionally
 * sorts them by title and numbers them. On ShowPage it hides every control in ViewPanel and shows
 * the chosen page, whose control TabsDataViewPageInfo creates on demand. TabsDataViewController
 * tracks which controls are visible and whether each has received the current data context as
 * visible, so a hidden page gets its data when it becomes visible. The event args hand added types
 * or instances back into the manager during initialization.
 */
namespace Zenrilin.Windows.Forms
{
	using System;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows.Forms;
	using Zenrilin;
	using Zenrilin.Sys;

	public class TabsDataViewController
	{
		/// <summary>
		/// Maps each known control to whether it has last received the data context with the
		/// visible flag set.
		/// </summary>
		private System.Collections.Generic.Dictionary<Control, bool> _Loaded = new System.Collections.Generic.Dictionary<Control, bool>();
		private System.Collections.Generic.List<Control> _ControlsVisible = new System.Collections.Generic.List<Control>();
		private NamedParams _DataContext = new NamedParams();

		public void SetDataContext(NamedParams aDataContext, Control aVisibleControl)
		{
			this.SetDataContext(aDataContext, new Control[] { aVisibleControl });
		}

		/// <summary>
		/// When controls are given, they replace the visible list, while other known controls stay
		/// registered. With null, the visible list is kept. Every known control then receives the
		/// new context with its visibility, and its loaded flag becomes that visibility, so a
		/// hidden control is sent the context again once it turns visible.
		/// </summary>
		public void SetDataContext(NamedParams aDataContext, Control[] aVisibleControls = null)
		{
			if (aVisibleControls != null)
			{
				foreach (Control control in aVisibleControls)
				{
					if (!_Loaded.ContainsKey(control))
						this._Loaded.Add(control, false);
				}
				this._ControlsVisible.Clear();
				this._ControlsVisible.AddRange(aVisibleControls.ToList());
			}

			// The same _DataContext instance is handed to every control.
			this._DataContext.AssignFrom(aDataContext);

			// The key list is snapshotted because the loop assigns into _Loaded.
			foreach (Control control in _Loaded.Keys.ToList())
			{
				bool isVisible = this._ControlsVisible.Contains(control);
				ControlDoSetDataContext(control, isVisible);
				this._Loaded[control] = isVisible;
			}
		}

		/// <summary>
		/// Registering alone sends no data: the control starts as not loaded.
		/// </summary>
		public void ControlAdd(Control aControl, bool aIsVisible = false)
		{
			if (!this._Loaded.ContainsKey(aControl))
				this._Loaded.Add(aControl, false);

			if (aIsVisible)
				this.VisibleControlsAdd(aControl);
		}

		public void VisibleControlSet(Control aControl)
		{
			this.VisibleControlsSet(new Control[] { aControl });
		}

		/// <summary>
		/// Removes first, then adds. With [A, B] visible and [B, C] requested, A is removed and C
		/// is added, and C receives the context if it has not yet.
		/// </summary>
		public void VisibleControlsSet(Control[] aVisibleControls)
		{
			foreach (Control control in this._ControlsVisible.Except(aVisibleControls).ToList())
			{
				VisibleControlsRemove(control);
			}
			foreach (Control control in aVisibleControls.Except(this._ControlsVisible).ToList())
			{
				VisibleControlsAdd(control);
			}
		}

		/// <summary>
		/// A control that was never registered reads as not loaded, so it receives the context and
		/// is registered by the indexer assignment.
		/// </summary>
		public void VisibleControlsAdd(Control aControl)
		{
			if (!this._ControlsVisible.Contains(aControl))
			{
				bool isLoaded;
				this._Loaded.TryGetValue(aControl, out isLoaded);
				if (!isLoaded)
				{
					ControlDoSetDataContext(aControl, true);
					this._Loaded[aControl] = true;
				}
				this._ControlsVisible.Add(aControl);
			}
		}

		/// <summary>
		/// The loaded flag is kept, so adding the control back does not resend the context unless
		/// SetDataContext marked it not loaded in between.
		/// </summary>
		public void VisibleControlsRemove(Control aControl)
		{
			if (this._ControlsVisible.Contains(aControl))
			{
				this._ControlsVisible.Remove(aControl);
			}
		}

		public Control[] VisibleControlsGet()
		{
			return this._ControlsVisible.ToArray();
		}

		/// <summary>
		/// Nothing is sent in design mode. A control that does not implement ITabsDataViewControl
		/// passes the context only to its direct children that do, not to deeper descendants.
		/// </summary>
		private void ControlDoSetDataContext(Control aControl, bool aVisible)
		{
			if (SystemSettings.DesignMode)
				return;

			if (aControl is ITabsDataViewControl)
			{
				((ITabsDataViewControl)aControl).SetDataContext(this._DataContext, aVisible);
			}
			else
			{
				foreach (ITabsDataViewControl control in aControl.Controls.OfType<ITabsDataViewControl>())
				{
					control.SetDataContext(this._DataContext, aVisible);
				}
			}
		}
	}

	public class TabsDataViewManagerBase : Component, ISupportInitialize
	{
		private TabsDataViewController _TabsController = null;
		private System.Collections.Generic.List<TabsDataViewPageInfo> _Pages = null;
		private bool _Initialized = false;
		private bool _sortPagesByCaption = true;

		public TabsDataViewManagerBase()
		{
			this._TabsController = new TabsDataViewController();
			this._Pages = new System.Collections.Generic.List<TabsDataViewPageInfo>();
		}

		protected System.Collections.Generic.IList<TabsDataViewPageInfo> Pages
		{
			get { return this._Pages; }
		}

		[Category("Icarus")]
		public Control ViewPanel
		{ get; set; }

		[Category("Icarus")]
		[DefaultValue(true)]
		public bool SortPagesByCaption
		{
			get { return _sortPagesByCaption; }
			set { _sortPagesByCaption = value; }
		}

		[Category("Icarus")]
		public event TabsDataViewComboManagerInitTabPagesHandler InitTabPages;

		protected virtual void DoInitTabPages(TabsDataViewComboManagerCreateTabPagesEventArgs args)
		{
			InitTabPages?.Invoke(this, args);
		}

		/// <summary>
		/// Runs once per manager. The flag is set before the event, so a nested call returns early.
		/// Pages are sorted by title ignoring case, and PageIndex is then numbered 0 to n-1 in the
		/// final order, which is also the _Pages index ShowPage reads: "beta" and "Alpha" become
		/// Alpha 0 and beta 1.
		/// </summary>
		protected void InitPages()
		{
			if (this._Initialized)
				return;
			_Initialized = true;

			TabsDataViewComboManagerCreateTabPagesEventArgs args = new TabsDataViewComboManagerCreateTabPagesEventArgs(this);
			DoInitTabPages(args);

			if (SortPagesByCaption)
			{
				this._Pages.Sort((TabsDataViewPageInfo i1, TabsDataViewPageInfo i2) =>
					StringComparer.OrdinalIgnoreCase.Compare(i1.Title, i2.Title));
			}

			int index = 0;
			foreach (TabsDataViewPageInfo info in this._Pages)
			{
				info.PageIndex = index++;
			}

			AfterInitPages();
		}

		protected virtual void AfterInitPages()
		{
		}

		/// <summary>
		/// Multi-page types are instantiated at once to query their view types. Other types are
		/// only recorded with the given caption or one found by reflection, and are created later
		/// through PageControl.
		/// </summary>
		internal virtual void InitAddPageControlType(Type controlType, string aCaption = null)
		{
			if (typeof(ITabsDataViewPageMulti).IsAssignableFrom(controlType))
			{
				var control = (Control)Activator.CreateInstance(controlType);
				InitAddPageControl(control);
			}
			else
			{
				string caption = aCaption ?? GetCaptionFromControlType(controlType);
				TabsDataViewPageInfo info = new TabsDataViewPageInfo(controlType, caption);
				this._Pages.Add(info);
			}
		}

		/// <summary>
		/// For a multi-page control, the first view type wraps the given instance and sets its
		/// DataViewTypeIndex. Each further view type gets a type-only entry, so it creates its own
		/// instance on demand. ViewPanel must already be set, because the control is added to it
		/// here.
		/// </summary>
		internal virtual void InitAddPageControl(Control aPageControl)
		{
			if (aPageControl is ITabsDataViewPageMulti)
			{
				ITabsDataViewPageMulti pageControl = (ITabsDataViewPageMulti)aPageControl;
				TabsDataViewTypeInfo[] types = pageControl.GetDataViewTypes();
				int index = 0;
				foreach (TabsDataViewTypeInfo type in types)
				{
					TabsDataViewPageInfo info;
					if (index == 0)
					{
						info = new TabsDataViewPageInfo(aPageControl, type.Caption, type.DataViewTypeIndex);
						pageControl.DataViewTypeIndex = type.DataViewTypeIndex;
					}
					else
					{
						info = new TabsDataViewPageInfo(aPageControl.GetType(), type.Caption, type.DataViewTypeIndex);
					}
					this._Pages.Add(info);
					index++;
				}
			}
			else
			{
				string caption = this.GetCaptionFromControlType(aPageControl.GetType(), aPageControl);
				TabsDataViewPageInfo info = new TabsDataViewPageInfo(aPageControl, caption);
				this._Pages.Add(info);
			}

			AddControlToViewPanel(aPageControl);
		}

		/// <summary>
		/// Looks for a public instance Caption on the given control, then a public static Caption,
		/// and falls back to the type's full name. A Caption that is not a string makes the cast
		/// throw.
		/// </summary>
		private string GetCaptionFromControlType(Type controlType, Control c = null)
		{
			if (c != null)
			{
				var prop = controlType.GetProperty("Caption", System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
				if (prop != null)
				{
					return (string)prop.GetValue(c);
				}
			}

			var staticProp = controlType.GetProperty("Caption", System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
			if (staticProp != null)
			{
				return (string)staticProp.GetValue(null);
			}
			else
			{
				return controlType.FullName;
			}
		}

		/// <summary>
		/// A control already in the panel is left as it is. A newly added one starts hidden and
		/// fills the panel.
		/// </summary>
		private void AddControlToViewPanel(Control aPageControl)
		{
			if (this.ViewPanel.Controls.Contains(aPageControl))
				return;
			aPageControl.Visible = false;
			aPageControl.Dock = DockStyle.Fill;
			this.ViewPanel.Controls.Add(aPageControl);
		}

		public virtual void SetDataContext(NamedParams aDataContext)
		{
			this._TabsController.SetDataContext(aDataContext);
		}

		/// <summary>
		/// Index -1 hides every control in ViewPanel and shows none, and any index below -1 only
		/// runs initialization. An index past the pages makes the list indexer throw. The
		/// controller's visible set is replaced by this single page, which loads its data context
		/// if it has not yet.
		/// </summary>
		public virtual void ShowPage(int aPageIndex = -1)
		{
			this.InitPages();

			if (aPageIndex < -1)
				return;

			foreach (object i in this.ViewPanel.Controls)
			{
				((Control)i).Visible = false;
			}

			if (aPageIndex > -1)
			{
				TabsDataViewPageInfo info = this._Pages[aPageIndex];

				this._TabsController.VisibleControlSet(info.PageControl);
				AddControlToViewPanel(info.PageControl);

				info.PageControl.Visible = true;
			}
		}

		public Control[] GetVisibleControls()
		{
			return this._TabsController.VisibleControlsGet();
		}

		#region ISupportInitialize Members

		public virtual void BeginInit()
		{ }

		/// <summary>
		/// Builds the pages once designer setup has finished, except in design mode.
		/// </summary>
		public virtual void EndInit()
		{
			if (ComponentUtils.ComponentInDesignMode(this))
			{
				return;
			}

			this.InitPages();
		}

		#endregion
	}

	/// <summary>
	/// Represents TabPage Info with property PageControl. 
	/// PageControl is created dynamicly on demand (if it was not used before).
	/// </summary>
	public class TabsDataViewPageInfo
	{
		private Control _pageControl;

		/// <summary>
		/// The type is checked for both ITabsDataViewControl and Control, so PageControl can later
		/// create and cast an instance of it.
		/// </summary>
		public TabsDataViewPageInfo(Type aPageControlType, string aTitle, int aDataViewTypeIndex = 0)
		{
			if (aPageControlType == null)
				throw new ArgumentNullException("aPageControlType");
			if (!typeof(ITabsDataViewControl).IsAssignableFrom(aPageControlType))
				throw new ArgumentException("aPageControlType has to inmplement ITabsDataViewControl interface !");
			if (!typeof(Control).IsAssignableFrom(aPageControlType))
				throw new ArgumentException("aPageControlType has to be inherited from Control !");

			this.PageControlType = aPageControlType;
			this.Title = aTitle;
			this.DataViewTypeIndex = aDataViewTypeIndex;
		}

		/// <summary>
		/// Only the interface is checked here, since the instance is already a Control.
		/// </summary>
		public TabsDataViewPageInfo(Control aPageControl, string aTitle, int aDataViewTypeIndex = 0)
		{
			if (aPageControl == null)
				throw new ArgumentNullException("aPageControl");
			if (!typeof(ITabsDataViewControl).IsAssignableFrom(aPageControl.GetType()))
				throw new ArgumentException("aPageControl has to inmplement ITabsDataViewControl interface !");

			PageControl = aPageControl;
			this.PageControlType = PageControl.GetType();
			this.Title = aTitle;
			this.DataViewTypeIndex = aDataViewTypeIndex;
		}

		public string Title { get; set; }

		public Type PageControlType { get; protected set; }

		/// <summary>
		/// Created on first read through the type's parameterless constructor and then cached. A
		/// multi-page control receives this entry's DataViewTypeIndex.
		/// </summary>
		public Control PageControl
		{
			get
			{
				if (_pageControl == null)
				{
					_pageControl = (Control)Activator.CreateInstance(this.PageControlType);

					if (_pageControl is ITabsDataViewPageMulti)
						((ITabsDataViewPageMulti)_pageControl).DataViewTypeIndex = this.DataViewTypeIndex;
				}
				return _pageControl;
			}
			protected set
			{
				_pageControl = value;
			}
		}

		public int DataViewTypeIndex { get; set; }

		/// <summary>
		/// Assigned by InitPages after sorting.
		/// </summary>
		public int PageIndex { get; set; }
	}

	/// <summary>
	/// Arguments of OnInit event of ComboManager.
	/// </summary>
	public class TabsDataViewComboManagerCreateTabPagesEventArgs : EventArgs
	{
		private TabsDataViewManagerBase _Manager;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="aManager">Manager.</param>
		public TabsDataViewComboManagerCreateTabPagesEventArgs(TabsDataViewManagerBase aManager)
		{
			this._Manager = aManager;
		}

		/// <summary>
		/// Method for adding new TabPage based on this Type.
		/// Type has to be inherited from TabsDataViewControl.
		/// </summary>
		/// <param name="aTabsDataViewPageControlType">Type of TabsDataViewControl which is inherited from Control.</param>
		/// <param name="aTitle">Title of new TabPage.</param>
		public void AddControl(Type aTabsDataViewPageControlType, string aTitle = null)
		{
			// Forwards to the manager's internal methods, so handlers of InitTabPages add pages
			// through these args.
			this._Manager.InitAddPageControlType(aTabsDataViewPageControlType, aTitle);
		}

		/// <summary>
		/// Method for adding instance of new TabPage based on this instance of Control.
		/// Control has to be inherited from TabsDataViewControl.
		/// </summary>
		/// <param name="aPageControl">Instance of created ITabsDataViewControl (inherited from Control).</param>
		public void AddControl(Control aPageControl)
		{
			this._Manager.InitAddPageControl(aPageControl);
		}
	}

	/// <summary>
	/// Describes one view offered by a multi-page control: its caption and the index it is selected
	/// by.
	/// </summary>
	public class TabsDataViewTypeInfo
	{
		public TabsDataViewTypeInfo(string aCaption, int aDataViewTypeIndex)
		{
			this.Caption = aCaption;
			this.DataViewTypeIndex = aDataViewTypeIndex;
		}

		public int DataViewTypeIndex { get; set; }

		public string Caption { get; set; }
	}
}
