using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Zenrilin;

namespace Tortadex.CentaurClient
	{
	/// <summary>
	/// A Table Selection Manager to work with keyfields data rows selection like Common Forms Data Source.
	/// </summary>
	public class TableViewManagerSelectionDataRows : ITableViewManagerSelection
		{
		/// <summary>
		/// List of selected rows.
		/// </summary>
		private readonly List<NamedParams> _SelectedRowsData = new List<NamedParams>();

		/// <summary>
		/// Rows selection list.
		/// </summary>
		protected List<NamedParams> SelectedRowsData
			{
			get { return _SelectedRowsData; }
			}

		/// <summary>
		/// Gets the fields list of the record keys.
		/// </summary>
		public String[] KeyFields
			{
			get;
			set;
			}

		/// <summary>
		/// Gets the focused row index.
		/// </summary>
		public Int32? FocusedRowIndex
			{
			get;
			set;
			}

		/// <summary>
		/// A table view manager selection constructor for setting params.
		/// </summary>
		/// <param name="dataRows">Collection of selecetd data rows.</param>
		/// <param name="keyFields">The record keys fields.</param>
		/// <param name="focusedRow">A optional focused row.</param>
		public TableViewManagerSelectionDataRows(DataRow[] dataRows, String[] keyFields, DataRow focusedRow = null)
			{
			SetData(dataRows, keyFields, focusedRow);
			}

		/// <summary>
		/// Sets the data rows to manager.
		/// </summary>
		/// <param name="dataRows">Collection of selecetd data rows.</param>
		/// <param name="keyFields">The record keys fields.</param>
		/// <param name="focusedRow">A optional focused row.</param>
		public void SetData(DataRow[] dataRows, String[] keyFields, DataRow focusedRow = null)
			{
			// Every call fully replaces the previous selection and focus.
			FocusedRowIndex = null;
			SelectedRowsData.Clear();
			KeyFields = keyFields;
			// Only key field values are copied, so later changes to the rows' other columns are
			// not seen here.
			foreach (var dataRow in dataRows)
				{
				var recordSelect = new NamedParams();
				foreach (var field in KeyFields)
					{
					// Throws if a key field is not a column of the row; a null KeyFields throws
					// once any row is present.
					recordSelect[field] = dataRow[field];
					}
				SelectedRowsData.Add(recordSelect);
				// Focus is matched by reference, so an equal but distinct row object is not found
				// and FocusedRowIndex stays null.
				if (focusedRow != null && ReferenceEquals(focusedRow, dataRow))
					{
					// Index into the selection list, not into the grid, e.g. focusing the third
					// given row gives 2.
					FocusedRowIndex = SelectedRowsData.Count - 1;
					}
				}
			}

		/// <summary>
		/// Gets the selected rows.
		/// </summary>
		public Int32 Count
			{
			get { return _SelectedRowsData.Count; }
			}

		/// <summary>
		/// Enumerates the record keys of selected rows.
		/// </summary>
		/// <returns>Selected rows keys enumerable sequence.</returns>
		public IEnumerable<Object> EnumSelectedRowKeys
			{
			get
				{
				// Each key is the NamedParams holding that row's key fields, exposed as Object.
				return _SelectedRowsData.Cast<Object>();
				}
			}

		/// <summary>
		/// Enumerates the data of selected rows.
		/// </summary>
		/// <returns>Selected rows data enumerable sequence.</returns>
		public IEnumerable<NamedParams> EnumSelectedRowsData
			{
			get
				{
				return _SelectedRowsData;
				}
			}
		}
	}
