/*
 * Lets the user pick, order and edit the fields of a custom-field configuration. Enabled fields
 * are shown in the grid in PosIndex order, and disabled fields are offered in the Insert submenu.
 * The property grid edits whichever row has focus. Rows are reordered by drag and drop, which
 * works through three pieces of shared state: the mouse-down hit, the insertion index used by the
 * hover and paint handlers, and the grid's data-source list. Reading EditValue copies the grid
 * order back into PosIndex before the configuration object is returned, and every list change
 * raises PropertiesChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EasyWeb.Client.Components.Configuration;
using EasyWeb.Interfaces.Configuration;
using EasyWeb.Interfaces.Configuration.CustomFields;
using Tortadex.Application;
using Tortadex.SharedItems;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client.Components.CustomFields {
	public partial class CustomFieldsDefinitionControl : UserControl {
		private CustomFieldsConfig _FieldsConfig;
		/// <summary>
		/// Hit info from a left-button press on a data cell; it is kept only until the pointer
		/// leaves the drag rectangle and a drag starts.
		/// </summary>
		private GridHitInfo _DragDropObjectStart;
		/// <summary>
		/// Insertion index for a pending drop, meaning the gap before that row, or -1 for none; the
		/// Paint handler reads it to draw the marker line.
		/// </summary>
		private int _DragDropTargetRowHandle = -1;

		/// <summary>
		/// Drag payload carrying the source row handle; its type lets the drag handlers ignore data
		/// from other drag sources.
		/// </summary>
		private class DragDropInfo {
			public DragDropInfo(int dragDropSourceRowHandle) {
				DragDropSourceRowHandle = dragDropSourceRowHandle;
			}

			public int DragDropSourceRowHandle { get; private set; }
		}

		/// <summary>
		/// If is non-zero then panel with grid allows resizing by bar.
		/// Use for saving resized position in GUI-state.
		/// </summary>
		public int SplitterPosition {
			get { return splitter.SplitPosition; }
			set { splitter.SplitPosition = value; }
		}

		public bool RawDataEnabled {
			get { return btnRawData.Visibility != DevExpress.XtraBars.BarItemVisibility.Never; }
			// True maps to Always and false to Never, so the getter reports true for any
			// visibility other than Never.
			set { btnRawData.Visibility = value ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never; }
		}

		public CustomFieldsDefinitionControl() {
			InitializeComponent();
			// The designer's ImageIndex values on the toolbar buttons index into this shared image
			// list.
			barManager.Controller = SharedResources.Instance.BarAndDockingControllerMain;
			barManager.Images = SharedResources.Instance.SharedImages;

			// Bugfix: Must no be visible here. Set property on outer dialog level instead.
			btnRawData.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

			gridViewMain.FocusedRowChanged += (sender, args) => { GridViewMainOnFocusedRowChanged(); };
		}

		/// <summary>
		/// A non-negative handle is a data row; any negative handle clears the property grid and
		/// disables Delete. List edits call this directly so both stay in step with the grid.
		/// </summary>
		private void GridViewMainOnFocusedRowChanged() {
			int focusedRowHandle = gridViewMain.FocusedRowHandle;
			if (focusedRowHandle >= 0) {
				propertyGrid.SelectedObject = gridViewMain.GetRow(focusedRowHandle);

				btnDelete.Enabled = true;
			} else {
				propertyGrid.SelectedObject = null;

				btnDelete.Enabled = false;
			}
		}

		[Category("EasyWeb")]
		public CustomFieldsConfig FieldsConfig {
			get { return _FieldsConfig; }
			set {
				_FieldsConfig = value;
				// Passes false, so each enabled field it collects has its Enabled flag cleared.
				FillGrid(false);
			}
		}

		public CustomFieldsConfiguration EditValue {
			get {
				if (_FieldsConfig == null) return null;

				// If the data source is not a field list, RecalculatePositionIndices still zeroes
				// every PosIndex.
				IList<FieldConfigBase> dataSourceAsFieldsList = gridControl.DataSource as IList<FieldConfigBase>;
				RecalculatePositionIndices(dataSourceAsFieldsList);

				return _FieldsConfig.DataAsConfigurationObject;
			}

			set {
				if (_FieldsConfig == null) return;

				// Resetting first means a null value leaves the configuration at its defaults.
				_FieldsConfig.ResetToDefault();
				try {
					if (value != null)
						_FieldsConfig.DataAsConfigurationObject = value;
					FillGrid(true);
				} catch {
					_FieldsConfig.ResetToDefault();
				}
			}
		}

		private void btnInsert_GetItemData(object sender, EventArgs e) {
			// Runs when the submenu is about to open, so the list of insertable fields is rebuilt
			// each time and the button is disabled when none remain.
			btnInsert.Enabled = RebuildItemsToInsert();
		}

		private void btnRawData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			CustomFieldsConfiguration cfg = EditValue;
			string currentRawData = "";

			if (cfg != null) {
				// Reads EditValue, whose getter renumbers PosIndex from the grid before the
				// configuration is serialized.
				currentRawData = EditValue.SerializeToString();
			}

			ConfigurationRawDataDialog dialog = new ConfigurationRawDataDialog(currentRawData);
			dialog.TitleSuffix = (string) Lang_RawConfigDialogTitleSuffix;
			if (DialogResult.OK == dialog.ShowDialogOnTop()) {
				// Assigning EditValue goes through its setter, which resets the configuration,
				// applies the parsed object and refills the grid.
				EditValue = EwConfigurationXml.Deserialize<CustomFieldsConfiguration>(dialog.RawConfigurationText);
			}
		}

		protected void pit_OnExecute(IPopupMenuItem aPopupMenuItem) {
			if (aPopupMenuItem != null && aPopupMenuItem.Tag != null) {
				FieldConfigBase fieldToInsert = aPopupMenuItem.Tag as FieldConfigBase;
				if (fieldToInsert != null) {
					// A fresh list is created when the grid has no field-list data source yet; the
					// chosen field is marked enabled and appended at the end.
					IList<FieldConfigBase> dataSourceAsFieldsList = gridControl.DataSource as IList<FieldConfigBase> ?? new List<FieldConfigBase>();
					fieldToInsert.Enabled = true;
					dataSourceAsFieldsList.Add(fieldToInsert);

					gridControl.DataSource = dataSourceAsFieldsList;
					gridControl.RefreshDataSource();
					GridViewMainOnFocusedRowChanged();
					OnPropertiesChanged();
				}
			}
		}

		private void btnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			Remove();
		}

		private void RecalculatePositionIndices(IList<FieldConfigBase> ds) {
			if (_FieldsConfig == null) return;

			// Every field in the configuration is zeroed first, so fields missing from ds end up
			// with PosIndex 0 while listed fields get 1..n.
			foreach (FieldConfigBase t in _FieldsConfig) t.PosIndex = 0;

			int posIndex = 1;

			// For example, a list [B, A] gives B=1 and A=2, and all other fields stay 0.
			if (ds != null)
				foreach (FieldConfigBase fcb in ds) fcb.PosIndex = posIndex++;
		}

		private void FillGrid(bool fromEditValue) {
			if (_FieldsConfig == null) return;

			IList<FieldConfigBase> enabledFieldsList = new List<FieldConfigBase>();

			// Only enabled fields are collected, sorted by their stored PosIndex; the renumbering
			// below then closes any gaps, so stored indices 3 and 7 become 1 and 2.
			foreach (FieldConfigBase fcb in _FieldsConfig.Where(it => it.Enabled).OrderBy(o => o.PosIndex)) {
				enabledFieldsList.Add(fcb);

				if (!fromEditValue) fcb.Enabled = false;
			}

			RecalculatePositionIndices(enabledFieldsList);

			gridControl.DataSource = enabledFieldsList;
			GridViewMainOnFocusedRowChanged();
		}

		protected virtual void BarManagerBuildSubMenuSettings(PopupMenuItems aMenuItems) {
			if (_FieldsConfig == null) return;

			// Offers disabled fields in DefaultPosIndex order, each labeled as "[FieldNameBase] -
			// FieldTypeName", with the field itself as the Tag that pit_OnExecute reads.
			foreach (FieldConfigBase fcb in _FieldsConfig.Where(it => !it.Enabled).OrderBy(o => o.DefaultPosIndex)) {
				string label = string.Format("[{0}] - {1}", fcb.FieldNameBase, fcb.FieldTypeName);

				PopupMenuItem aMenuItem = aMenuItems.CreateItem(label);
				aMenuItem.Tag = fcb;
				aMenuItem.OnExecute += pit_OnExecute;
			}
		}

		private void Remove() {
			int focusedRowHandle = gridViewMain.FocusedRowHandle;
			if (focusedRowHandle >= 0) {
				FieldConfigBase currentRow = gridViewMain.GetRow(focusedRowHandle) as FieldConfigBase;
				if (currentRow != null) {
					IList<FieldConfigBase> dataSourceAsFieldsList = gridControl.DataSource as IList<FieldConfigBase>;

					if (dataSourceAsFieldsList != null) {
						// Clearing Enabled makes the removed field appear again in the Insert
						// submenu the next time it opens.
						currentRow.Enabled = false;

						dataSourceAsFieldsList.Remove(currentRow);

						gridControl.DataSource = dataSourceAsFieldsList;
						gridControl.RefreshDataSource();
						GridViewMainOnFocusedRowChanged();
						OnPropertiesChanged();
					}
				}
			}
		}

		private bool RebuildItemsToInsert() {
			bool enabled = false;

			btnInsert.BeginUpdate();
			try {
				// Previously generated links are cleared before rebuilding, so opening the submenu
				// repeatedly does not duplicate entries.
				PopupMenuDevExpress.ClearAllGeneratedItems(btnInsert.ItemLinks);
				PopupMenuDevExpress pm = new PopupMenuDevExpress();
				BarManagerBuildSubMenuSettings(pm);

				if (pm.Count > 0) {
					pm[0].DividerBefore = true;
					enabled = true;
				}

				pm.ConstructMenuIntoDevExpress(btnInsert.ItemLinks);
			} finally {
				btnInsert.EndUpdate();
			}

			return enabled;
		}

		private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
			// Refreshes the grid so edited values such as Caption show up in their columns.
			gridControl.RefreshDataSource();
			OnPropertiesChanged();
		}

		public event EventHandler PropertiesChanged;

		protected virtual void OnPropertiesChanged() {
			if (PropertiesChanged != null)
				PropertiesChanged(this, new EventArgs());
		}

		private void SetDragDropTarget(int dragDropTargetRowHandle) {
			_DragDropTargetRowHandle = dragDropTargetRowHandle;
			gridControl.Invalidate();
		}

		private void gridViewMain_MouseDown(object sender, MouseEventArgs e) {
			GridHitInfo hitInfo = ((GridView) sender).CalcHitInfo(new Point(e.X, e.Y));

			// Don't do nothing if modifier keys are pressed
			if (Control.ModifierKeys != Keys.None) return;

			// Only a plain left click on a real data cell can start a drag; the new-item row and
			// negative handles are excluded.
			if ((e.Button == MouseButtons.Left) && hitInfo.InRowCell && hitInfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle && hitInfo.RowHandle >= 0)
				_DragDropObjectStart = hitInfo;
		}

		private void gridViewMain_MouseMove(object sender, MouseEventArgs e) {
			if ((e.Button == MouseButtons.Left) && _DragDropObjectStart != null) {
				Size dragSize = SystemInformation.DragSize;
				// The rectangle is the system drag size centered on the press point; the drag
				// starts only once the pointer moves outside it.
				Rectangle dragRect = new Rectangle(new Point(_DragDropObjectStart.HitPoint.X - dragSize.Width / 2, _DragDropObjectStart.HitPoint.Y - dragSize.Height / 2), dragSize);

				if (!dragRect.Contains(new Point(e.X, e.Y))) {
					((GridView) sender).GridControl.DoDragDrop(new DragDropInfo(_DragDropObjectStart.RowHandle), DragDropEffects.All);
					_DragDropObjectStart = null;
				}
			}
		}

		private void gridControl_DragOver(object sender, DragEventArgs e) {
			Type dragType = typeof(DragDropInfo);

			if (e.Data.GetDataPresent(dragType)) {
				DragDropInfo dragInfo = e.Data.GetData(dragType) as DragDropInfo;

				if (dragInfo == null)
					return;

				GridControl control = (GridControl) sender;
				GridView gridView = (GridView) control.MainView;
				GridHitInfo dragOverHitInfo = gridView.CalcHitInfo(control.PointToClient(new Point(e.X, e.Y)));

				_DragDropTargetRowHandle = CalcTargetPositionRowHandler(gridView, dragOverHitInfo);

				// A target equal to the source, or to the source plus one, is the gap directly
				// above or below the dragged row, so dropping there would not change the order.
				// With source 2, targets 2 and 3 are refused.
				if (_DragDropTargetRowHandle > -1 && _DragDropTargetRowHandle != dragInfo.DragDropSourceRowHandle && _DragDropTargetRowHandle != dragInfo.DragDropSourceRowHandle + 1 && dragOverHitInfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle) {
					e.Effect = DragDropEffects.Move;
					SetDragDropTarget(_DragDropTargetRowHandle);
				} else {
					e.Effect = DragDropEffects.None;
					SetDragDropTarget(-1);
				}
			}
		}

		private void gridControl_DragDrop(object sender, DragEventArgs e) {
			// The target is copied before SetDragDropTarget(-1) clears the field.
			int currentDragDropTargetRowHandle = _DragDropTargetRowHandle;

			SetDragDropTarget(-1);

			GridControl grid = sender as GridControl;

			// ReSharper disable once UseNullPropagation
			if (grid == null) return;

			if (!(grid.MainView is GridView))
				return;

			Type dragType = typeof(DragDropInfo);

			if (e.Data.GetDataPresent(dragType)) {
				DragDropInfo dragInfo = e.Data.GetData(dragType) as DragDropInfo;

				if (dragInfo == null)
					return;

				IList<FieldConfigBase> dataSourceAsFieldsList = gridControl.DataSource as IList<FieldConfigBase>;

				if (dataSourceAsFieldsList != null && (dataSourceAsFieldsList.Count > dragInfo.DragDropSourceRowHandle)) {
					FieldConfigBase draggedItem = dataSourceAsFieldsList[dragInfo.DragDropSourceRowHandle];

					if (draggedItem != null) {
						dataSourceAsFieldsList.Remove(draggedItem);

						int newPosition = currentDragDropTargetRowHandle;

						// Removing the item shifts every later index down by one. For example,
						// with five rows, source 1 and target 4, the item is removed and
						// reinserted at index 3, after the row originally at 3.
						if (newPosition > dragInfo.DragDropSourceRowHandle) {
							newPosition--;
						}

						dataSourceAsFieldsList.Insert(newPosition, draggedItem);

						// Setting the data source to null first forces the grid to rebind to the
						// same list instance.
						gridControl.DataSource = null;
						gridControl.DataSource = dataSourceAsFieldsList;
						gridViewMain.FocusedRowHandle = newPosition;

						GridViewMainOnFocusedRowChanged();
						OnPropertiesChanged();
					}
				}
			}
		}

		private void gridControl_DragLeave(object sender, EventArgs e) {
			SetDragDropTarget(-1);
		}

		private void gridControl_Paint(object sender, PaintEventArgs e) {
			if (_DragDropTargetRowHandle < 0)
				return;

			GridView gridView = (GridView) (((GridControl) sender).MainView);
			// A target equal to the row count means "after the last row", so the line is drawn at
			// the bottom of the last row; with 5 rows, target 5 draws under row 4.
			bool drawBelowRow = (_DragDropTargetRowHandle == gridView.DataRowCount);
			GridViewInfo viewInfo = gridView.GetViewInfo() as GridViewInfo;
			if (viewInfo != null) {
				GridRowInfo rowInfo = viewInfo.GetGridRowInfo(drawBelowRow ? _DragDropTargetRowHandle - 1 : _DragDropTargetRowHandle);
				if (rowInfo == null) return;

				Point p1, p2;

				if (drawBelowRow) {
					p1 = new Point(rowInfo.Bounds.Left, rowInfo.Bounds.Bottom - 1);
					p2 = new Point(rowInfo.Bounds.Right, rowInfo.Bounds.Bottom - 1);
				} else {
					p1 = new Point(rowInfo.Bounds.Left, rowInfo.Bounds.Top - 1);
					p2 = new Point(rowInfo.Bounds.Right, rowInfo.Bounds.Top - 1);
				}

				e.Graphics.DrawLine(Pens.Blue, p1, p2);
			}
		}

		private int CalcTargetPositionRowHandler(GridView gridView, GridHitInfo gridHitInfo) {
			if (gridHitInfo == null)
				return -1;

			GridViewInfo viewInfo = (GridViewInfo) gridView.GetViewInfo();
			int rowHanler = gridHitInfo.RowHandle;

			// A hit in the empty area below the rows targets the end of the list.
			if (gridHitInfo.HitTest == GridHitTest.EmptyRow) {
				IList<FieldConfigBase> dataSourceAsFieldsList = gridControl.DataSource as IList<FieldConfigBase>;

				if (dataSourceAsFieldsList != null)
					rowHanler = dataSourceAsFieldsList.Count;
			} else {
				if (rowHanler != -1) {
					GridRowInfo rowInfo = viewInfo.GetGridRowInfo(rowHanler);

					// The target moves to the gap below the row when the pointer is nearer that
					// row's bottom edge. For a row spanning 40 to 60 with the pointer at 55, the
					// distances are 5 and 15, so row 2 yields target 3.
					if (rowInfo != null && Math.Abs(rowInfo.Bounds.Bottom - gridHitInfo.HitPoint.Y) < Math.Abs(rowInfo.Bounds.Top - gridHitInfo.HitPoint.Y))
						rowHanler++;
				}
			}
			return rowHanler;
		}
	}
}
