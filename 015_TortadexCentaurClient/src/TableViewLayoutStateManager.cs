using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using Tortadex.Application;
using Tortadex.Application.StateStorage;


namespace Tortadex.CentaurClient
	{
	/// <summary>
	/// Component for maintaining grid views layout state manager.
	/// </summary>
	[ToolboxItem(true)]
	[DesignerCategory("code")]
	public class TableViewLayoutStateManager : Component, ISupportInitialize
		{
		#region Attributes

		/// <summary>
		/// A Grid View.
		/// </summary>
		private GridView _GridView;

		/// <summary>
		/// Type of layout state to store.
		/// </summary>
		private GridViewLayoutStateType _GridViewLayoutStateType = GridViewLayoutStateType.ColumnsOnly;

		// Default layout reference to set when there is no layout
		private MemoryStream _DefaultLayout = new MemoryStream();

		#endregion Attributes

		#region Constructor

		/// <summary>
		/// A constructor for the GridView layout state manager component.
		/// </summary>
		/// <param name="container">A component container.</param>
		public TableViewLayoutStateManager(IContainer container)
			{
			_GridView = null;
			container.Add(this);
			}

		/// <summary>
		/// A default constructor for the GridView layout state manager component.
		/// </summary>
		public TableViewLayoutStateManager()
			{
			_GridView = null;
			}
		#endregion Constructor

		#region Properties

		/// <summary>
		/// A Grid View.
		/// </summary>
		[Category("Tortadex Relations"), DefaultValue(null)]
		public GridView GridView
			{
			get { return _GridView; }
			set { _GridView = value; }
			}

		/// <summary>
		/// Type of layout state to store.
		/// </summary>
		[Category("Tortadex Options State"), DefaultValue(GridViewLayoutStateType.ColumnsOnly)]
		public GridViewLayoutStateType GridViewLayoutStateType
			{
			get { return _GridViewLayoutStateType; }
			set { _GridViewLayoutStateType = value; }
			}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Gets the layout options in function of managed view.
		/// </summary>
		private DevExpress.Utils.OptionsLayoutGrid GetLayoutOptions()
			{
			// Only column layout is stored, never appearance or visual options; data settings are
			// added only for ColumnsAndDataSettings.
			return new DevExpress.Utils.OptionsLayoutGrid
				{
				Columns = { StoreLayout = true, StoreAppearance = false },
				StoreAppearance = false,
				StoreDataSettings = (_GridViewLayoutStateType == GridViewLayoutStateType.ColumnsAndDataSettings),
				StoreVisualOptions = false
				};
			}

		/// <summary>
		/// Reset layout to reference grid id defined layout, if available
		/// </summary>
		public void LayoutReset()
			{
			if (_GridView == null)
				{
				return;
				}
			// Nothing to reset to until a default layout has been captured, normally in EndInit.
			if (_DefaultLayout.Length > 0)
				{
				// The current layout is captured first so a second reset swaps back to it, making
				// reset a toggle between the two layouts.
				MemoryStream ActualLayout = new MemoryStream();

				// Save current forms layouts...
				_GridView.SaveLayoutToStream(ActualLayout, GetLayoutOptions());
				ActualLayout.Position = 0;

				_DefaultLayout.Position = 0;
				_GridView.RestoreLayoutFromStream(_DefaultLayout, GetLayoutOptions());
				_DefaultLayout = ActualLayout;
				}
			}

		/// <summary>
		/// Saves grid registered view default layout.
		/// </summary>
		public void LayoutSerializeDefault()
			{
			if (_GridView == null)
				{
				return;
				}
			_DefaultLayout.SetLength(0);
			// Saved with the view's full default options, not GetLayoutOptions, so the designer
			// layout keeps everything when restored.
			_GridView.SaveLayoutToStream(_DefaultLayout);
			_DefaultLayout.Position = 0;
			}

		/// <summary>
		/// Gets if any grid view column is visible.
		/// </summary>
		private Boolean IsAnyColumnVisible()
			{
			// A banded view also needs a visible band, since visible columns inside hidden bands
			// show nothing.
			return
				_GridView.Columns.Cast<GridColumn>().Any(col => col.VisibleIndex > -1) &&
				(!(_GridView is BandedGridView) ||
				((BandedGridView)_GridView).Bands.Cast<GridBand>().Any(band => band.VisibleIndex > -1));
			}


		/// <summary>
		/// Writes grid layout state.
		/// </summary>
		/// <param name="aStateReadWrite">A object for store the state layout.</param>
		public void LayoutWrite(IStateReadWrite aStateReadWrite)
			{
			if (_GridView == null)
				{
				return;
				}
			// No store intial state incoherent layout designed by other users created with other number of columns
			if (_GridView.Columns.Count > 0 && IsAnyColumnVisible())
				{
				using (var io = new MemoryStream())
					{
					_GridView.SaveLayoutToStream(io, GetLayoutOptions());
					io.Position = 0;
					Byte[] buffer = new Byte[io.Length];
					io.Read(buffer, 0, buffer.Length);
					// Stored as Base64 text under section "grid_view_layout", key "data";
					// LayoutRead expects this exact pair.
					aStateReadWrite.Write("grid_view_layout", "data", Convert.ToBase64String(buffer));
					}
				}

			// No hi ha columnes desde el grid, no salvem res
			}

		/// <summary>
		/// Reads grid layout state.
		/// </summary>
		/// <param name="aStateReadWrite">A object for store the state layout.</param>
		public void LayoutRead(IStateReadWrite aStateReadWrite)
			{
			if (_GridView == null)
				{
				return;
				}
			var linearBuffer = aStateReadWrite.ReadString("grid_view_layout", "data", string.Empty);
			// An empty string means nothing stored, and the current layout is left as is.
			if (linearBuffer != string.Empty)
				{
				// Throws FormatException if the stored text is not valid Base64.
				Byte[] buffer = Convert.FromBase64String(linearBuffer);
				using (MemoryStream io = new MemoryStream())
					{
					io.Write(buffer, 0, buffer.Length);
					io.Position = 0;
					_GridView.RestoreLayoutFromStream(io, GetLayoutOptions());
					}

				// Si no hay ninguna columna visible restaura el layout del diseñador
				if (!IsAnyColumnVisible() && _DefaultLayout.Length > 0)
					{
					_DefaultLayout.Position = 0;
					_GridView.RestoreLayoutFromStream(_DefaultLayout, GetLayoutOptions());
					}
				}
			}
		#endregion Methods
		#region Implementation of interface ISupportInitialize

		/// <summary>
		/// For IDE desing mode, does nothing.
		/// </summary>
		public void BeginInit()
			{
			}

		/// <summary>
		/// Initialize the componen, with persisted properties and
		/// saves the default layout of registerd grid
		/// </summary>
		public void EndInit()
			{
			// Skipped in design mode so the designer never records a runtime default layout.
			if (TortadexApplication.DesignMode)
				{
				return;
				}
			// Tenim en compte que el component pot estar fora del formulari, fer la referencia del grid despres per evitar excepcio.
			LayoutSerializeDefault();
			}
		#endregion Implementation of interface ISupportInitialize
		}
	}
