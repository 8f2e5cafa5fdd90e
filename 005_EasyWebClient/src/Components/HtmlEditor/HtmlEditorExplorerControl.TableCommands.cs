/*
 * Implements the table commands of the HTML editor control: creating a table through a dialog,
 * inserting and deleting rows and columns, and deciding which table buttons are enabled. Each
 * command first finds the table-family element around the selection by walking up from the
 * innermost ancestor. Row removal and column insert and removal then work on a grid map that
 * places each cell in every row and column slot it covers, so rowspans and colspans are handled by
 * position. Those edits run inside a named editor undo unit; if an exception escapes, the unit is
 * closed and then undone, rolling back the partial change. Column inserts record their new cells,
 * which stay highlighted in design view until ClearHtmlTableElementsHighlighted removes the
 * styling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Tortadex.Application;
using EasyWeb.Client.Components.HtmlEditor.Dialogs;
using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlEditor
{
	public partial class HtmlEditorExplorerControl
		: UserControlWithState, IHtmlContentEditor
	{
		/// <summary>
		/// Removes the design highlight only if one was applied, then resets the flag and refreshes
		/// the editor look; a second call does nothing.
		/// </summary>
		private void ClearHtmlTableElementsHighlighted() {
			if(_CurrentlyInsertedCellsHighlighted) {
				htmlEditor.ClearDesignStyleCurrentlyInsertedOnTableCells(null);
				_CurrentlyInsertedCellsHighlighted = false;
				ValidateEditorLook();
			}
		}

		/// <summary>
		/// Applies the editor's design style to the new cells and sets the flag that
		/// ClearHtmlTableElementsHighlighted checks.
		/// </summary>
		private void HighlightHtmlTableElementsCurrentlyInserted(IList<IHTMLTableCell> aNewCells) {
			htmlEditor.SetDesignStyleCurrentlyInsertedOnTableCells(aNewCells);
			_CurrentlyInsertedCellsHighlighted = true;
		}

		/// <summary>
		/// Builds a grid with one slot per row and column, each slot holding the cell that covers
		/// it, so a cell with rowSpan 2 and colSpan 3 fills six slots; slots no cell reaches stay
		/// null.
		/// </summary>
		private IHTMLTableCell[,] GetTableMap(IHTMLTable aTable) {
			var xMap = new IHTMLTableCell[aTable.rows.length, GetColumnCount(aTable)];
			var aRows = aTable.rows;
			foreach(IHTMLTableRow xRow in aRows) {
				int xColumnCounter = 0;
				var aCells = xRow.cells;
				foreach(IHTMLTableCell xCell in aCells) {
					int vCellColSpan = xCell.colSpan;
					int vCellRowSpan = xCell.rowSpan;
					// Skips slots already taken by cells from rows above whose rowspan reaches
					// this row, so the cell lands in the first free column.
					while(xMap[xRow.rowIndex, xColumnCounter] != null) {
						xColumnCounter++;
					}
					for(int i = 0; i < vCellRowSpan; i++) {
						for(int j = 0; j < vCellColSpan; j++) {
							xMap[xRow.rowIndex + i, xColumnCounter + j] = xCell;
						}
					}
					// Moves only to the cell's last column; the while loop for the next cell steps
					// past it because that slot is now taken. Example: cells with colSpan 2 then 1
					// put the first at columns 0-1, the counter at 1, and the second at column 2.
					xColumnCounter += vCellColSpan - 1;
				}
			}
			
			return xMap;
		}

		/// <summary>
		/// Overload that searches the whole map from the top row.
		/// </summary>
		private IHTMLTableCell FindCellInTableMap(IHTMLTableCell[,] aTableMap, IHTMLTableCell aCell, out int aCellLeftIndex, out int aCellTopIndex, out int aCellRightIndex, out int aCellBottomIndex) {
			return FindCellInTableMap(aTableMap, aCell, null, out aCellLeftIndex, out aCellTopIndex, out aCellRightIndex, out aCellBottomIndex);
		}

		/// <summary>
		/// Returns the cell with its left, top, right and bottom slot indexes, the last two derived
		/// from colSpan and rowSpan; returns null with all four indexes -1 when the cell is absent
		/// or the input is null or empty.
		/// </summary>
		private IHTMLTableCell FindCellInTableMap(IHTMLTableCell[,] aTableMap, IHTMLTableCell aCell, int? aRowIndex, out int aCellLeftIndex, out int aCellTopIndex, out int aCellRightIndex, out int aCellBottomIndex) {
			
			aCellRightIndex =
				aCellBottomIndex =
					aCellTopIndex =
						aCellLeftIndex = -1;

			if(aTableMap == null || aTableMap.Length <= 0 || aCell == null)
				return null;
			
			var xTableMapHeight = aTableMap.GetLength(0);
			var xTableMapWidth = aTableMap.GetLength(1);
			
			// A row-major scan meets the cell first at its top-left slot, so that slot gives the
			// left and top indexes directly.
			if(! aRowIndex.HasValue) {
				for(int xRow = 0; xRow < xTableMapHeight; xRow++) {
					for(int xCol = 0; xCol < xTableMapWidth; xCol ++) {
						if(aCell.Equals(aTableMap[xRow, xCol])) {
							aCellLeftIndex = xCol;
							aCellTopIndex = xRow;
							aCellRightIndex = xCol + aCell.colSpan - 1;
							aCellBottomIndex = xRow + aCell.rowSpan - 1;
							return aCell;
						}
					}
				}
			
				return null;
				
			} else {
				// From a given row the first hit may lie below the cell's top, so the scan walks
				// up the column while the slots above still hold the cell. Example: a cell over
				// rows 1 to 3 searched from row 2 is hit at row 2, walked up to row 1, and
				// reported with top 1 and bottom 3.
				for(int xRow = aRowIndex.Value; xRow < xTableMapHeight; xRow++) {
					for(int xCol = 0; xCol < xTableMapWidth; xCol ++) {
						if(aCell.Equals(aTableMap[xRow, xCol])) {
							int xTop = xRow;
							while(xRow >  0 && aCell.Equals(aTableMap[--xRow, xCol])) {
								xTop--;
							}
							
							aCellLeftIndex = xCol;
							aCellTopIndex = xTop;
							aCellRightIndex = xCol + aCell.colSpan - 1;
							aCellBottomIndex = xTop + aCell.rowSpan - 1;
							return aCell;
						}
					}
				}
			
				return null;
			}
		}

		/// <summary>
		/// Runs a named table command on the selection. Every command except CreateTable needs an
		/// enclosing table and returns without one; change notifications follow unless the dialog
		/// was cancelled or ModifyTable returned false.
		/// </summary>
		private void DoTableCommand(string aCommand) {
			// GetTableFamilyElement treats the last ancestor as the innermost element and walks up
			// its parents.
			var xAncestors = htmlEditor.GetAllAncestors();
			IHTMLTable xTable;
			IHTMLTableRow xRow;
			var xTableFamilyEl = GetTableFamilyElement(xAncestors, out xTable, out xRow);
			
			// CreateTable is matched through _SCo, while the other commands are matched by the
			// exact strings in the switch below.
			if(_SCo.Compare(aCommand, "CreateTable") == 0) {
				// The dialog opens with 3 rows, 5 columns and both header options on; the CSS
				// classes offered are those EditHtmlStyles holds for the table tag, or none when
				// it is null.
				DialogHtmlTableProperties xDialog = new DialogHtmlTableProperties(true);
				xDialog.RowCount = 3;
				xDialog.ColumnCount = 5;
				xDialog.FirstRowAsHeader = true;
				xDialog.FirstColumnAsHeader = true;
				xDialog.CssClassesExisting = EditHtmlStyles == null ? null : EditHtmlStyles.GetStylesForTag("table");

				if(!xDialog.ExecuteDialog())
					return;
			
				// The table is placed relative to the innermost ancestor, or null when there are
				// none; unset header choices count as false.
				CreateTableText(
					xAncestors.Length == 0 ? null : xAncestors[xAncestors.Length -	1],
					xDialog.RowCount,
					xDialog.ColumnCount,
					xDialog.FirstRowAsHeader.GetValueOrDefault(),
					xDialog.FirstColumnAsHeader.GetValueOrDefault(),
					xDialog.TableWidth,
					xDialog.CssClass);
			
			} else {
				// When the selection is the table element itself the helper leaves the table out
				// parameter null, so the family element is used as the table.
				if(xTable == null) {
					xTable = xTableFamilyEl as IHTMLTable;
					if(xTable == null)
						return;
				}
				
				switch(aCommand) {
					case "ModifyTable" :
						// A false result ends the command without raising change notifications.
						if(ModifyTable(xTable, xRow, xTableFamilyEl))
							break;
						return;
						
					case "InsertRow" :
						SelectionTableRowInsertBefore();
						break;
						
					case "AddRow" :
						CreateTableRow(xTable);
						break;
						
					case "DeleteRow" :
						TableRowRemove(xAncestors);
						break;
					
					case "InsertColumn" :
						TableColumnInsert(false);
						break;

					case "AddColumn" :
						// Using the last column index as origin makes InsertColumn add the new
						// column after every existing one.
						InsertColumn(xTable, null, GetColumnCount(xTable) - 1);
						break;
					
					case "DeleteColumn" :
						TableColumnRemove(xAncestors);
						break;
				}
			}
			
			SelectionChanged();
			DoContentChanged();
		}

		/// <summary>
		/// Removes the rows spanned by the selected cell; when the selection is not inside a cell,
		/// RemoveRowMain falls back to the last row. Single-row tables are left unchanged.
		/// </summary>
		private void TableRowRemove(IHTMLElement[] aAncestors = null) {
			aAncestors = aAncestors == null ? htmlEditor.GetAllAncestors() : aAncestors;
			IHTMLTable xTable;
			IHTMLTableRow xRow;
			var xTableFamilyEl = GetTableFamilyElement(aAncestors, out xTable, out xRow);
			if(xTable == null) {
				xTable = xTableFamilyEl as IHTMLTable;
				if(xTable == null)
					return;
			}
			

			if(xTable.rows.length <= 1)
				return;
			
			// The family element is passed as the cell only when it is a table cell; otherwise
			// null, and RemoveRowMain picks one itself.
			RemoveRow(xTable, xRow, xTableFamilyEl as IHTMLTableCell);
			
		}

		/// <summary>
		/// The map is built before the undo unit opens. If RemoveRowMain throws, the exception is
		/// swallowed, the unit is closed first so the partial edit forms one step, and that step is
		/// then undone.
		/// </summary>
		private void RemoveRow(IHTMLTable aTable, IHTMLTableRow aRow, IHTMLTableCell aCell) {
			var xTableMap = GetTableMap(aTable);
			
			var xRemoveChanges = false;	
			htmlEditor.StartUndoUnit("removerow");
			try {
				RemoveRowMain(aTable, xTableMap, aRow, aCell);

			} catch {
				xRemoveChanges = true;
			} finally {
				htmlEditor.EndUndoUnit();
			}
			
			if(xRemoveChanges)
				htmlEditor.Undo();
		}

		/// <summary>
		/// Deletes every row spanned by the chosen cell and repairs cells crossing those rows:
		/// cells inside the range are removed, cells reaching outside lose rowspan, and a cell that
		/// starts in a deleted row but continues below is moved into the first row after the range.
		/// Needs at least two map rows.
		/// </summary>
		private void RemoveRowMain(IHTMLTable aTable, IHTMLTableCell[,] aTableMap, IHTMLTableRow aRow, IHTMLTableCell aCell) {
			
			if(aTableMap == null || aTableMap.GetLength(0) < 2)
				return;
			
			int xCellLeftIndex, xCellTopIndex, xCellRightIndex, xCellBottomIndex;
			
			int xTableMapHeight = aTableMap.GetLength(0);
			int xTableMapWidth = aTableMap.GetLength(1);

			// Without a row the last one is used; without a cell, that row's first cell, whose
			// rowspan then fixes the row range.
			if(aRow == null) {
				aRow = (IHTMLTableRow)aTable.rows.item(aTable.rows.length - 1);
			}
							
			if(aCell == null) {
				aCell = (IHTMLTableCell)aRow.cells.item(0);
			} else {
				// A cell spanning every row would remove the whole table, so the command is
				// refused.
				if(aTable.rows.length <= aCell.rowSpan) return;
			}
			
			aCell = FindCellInTableMap(aTableMap, aCell, out xCellLeftIndex, out xCellTopIndex, out xCellRightIndex, out xCellBottomIndex);
			if(aCell == null)
				return;
			
			// Slots cleared for earlier cells are null, so each cell is handled once, in the row
			// where the scan first meets it.
			for(int xTableMapRowIndex = xCellTopIndex; xTableMapRowIndex <= xCellBottomIndex; xTableMapRowIndex++) {
				for(int xTableMapColumnIndex = 0; xTableMapColumnIndex < xTableMapWidth; ) {
					var xCellRemove = aTableMap[xTableMapRowIndex, xTableMapColumnIndex];
					if(xCellRemove == null) {
						xTableMapColumnIndex++;
						continue;
					}
					
					int xCellRemoveMaxRowSpan = 1;
					int xCellRemoveMaxColSpan = xCellRemove.colSpan;
					
					// For a rowspanning cell, xColspanBefore counts its slots in this column above
					// the current row and xColspanAfter the unbroken run below the range; what
					// remains is how many of its rows are deleted.
					if(xCellRemove.rowSpan > 1) {
						int xColspanBefore = 0;
						int xColspanAfter = 0;
						for(int xCol = 0; xCol < xTableMapHeight; xCol++) {
							if(xCol < xTableMapRowIndex) {
								if(xCellRemove.Equals(aTableMap[xCol, xTableMapColumnIndex])) {
									xColspanBefore++;
								}
								continue;
							} else if(xCol > xCellBottomIndex) {
								if(! xCellRemove.Equals(aTableMap[xCol, xTableMapColumnIndex]))
									break;
								xColspanAfter++;
							}
						}
						
						// Example: a cell over rows 0 to 2 with row 1 deleted gives 1 before and 1
						// after, so one row of it goes and its rowSpan drops from 3 to 2.
						xCellRemoveMaxRowSpan = xCellRemove.rowSpan - xColspanBefore - xColspanAfter;
						// The whole cell lies inside the range, so it is removed from the row
						// being scanned.
						if(xCellRemoveMaxRowSpan == xCellRemove.rowSpan) {
							((IHTMLTableRow)aTable.rows.item(xTableMapRowIndex)).deleteCell(xCellRemove.cellIndex);
						
						} else {
							IHTMLDOMNode xCellRemoveEl = ((IHTMLDOMNode) xCellRemove);
							int xCellRemoveLeftIndex, xCellRemoveTopIndex, xCellRemoveRightIndex, xCellRemoveBottomIndex;
							FindCellInTableMap(aTableMap, xCellRemove, out xCellRemoveLeftIndex, out xCellRemoveTopIndex, out xCellRemoveRightIndex, out xCellRemoveBottomIndex);
			
							// A partly deleted cell keeps its rows outside the range by shrinking
							// its rowSpan.
							xCellRemove.rowSpan = xCellRemove.rowSpan - xCellRemoveMaxRowSpan;
							// A cell that starts inside the range sits in a row element about to
							// be deleted, so it is moved to the row just below the range.
							if(xCellRemoveTopIndex >= xCellTopIndex && xCellRemoveTopIndex <= xCellBottomIndex) {
								int xTableMapRefRowIndex = xCellBottomIndex + 1;
								// The scan starts at the cell's own right slot in the row below
								// and moves right while the found cell has the same parent row as
								// the moving cell, stopping at the first cell of another row
								// element.
								IHTMLTableCell xBottomCellFound = aTableMap[xTableMapRefRowIndex, xCellRemoveRightIndex++];
								while(xCellRemoveRightIndex < xTableMapWidth
										&& xTableMapRefRowIndex < xTableMapHeight
										&& xCellRemoveEl.parentNode.Equals(((IHTMLDOMNode) xBottomCellFound).parentNode))
								{
									xBottomCellFound = aTableMap[xTableMapRefRowIndex, xCellRemoveRightIndex++];
								}
			
								// If no other cell was reached, the cell is appended to the row
								// below the range when that row exists; otherwise it is inserted
								// before the found cell in that cell's row.
								if(xCellRemove.Equals(xBottomCellFound)) {
									if(aTable.rows.length > xCellBottomIndex + 1)
										((IHTMLDOMNode) aTable.rows.item(xCellBottomIndex + 1)).appendChild((IHTMLDOMNode) xCellRemove);
								} else {
									((IHTMLDOMNode) xBottomCellFound).parentNode.insertBefore((IHTMLDOMNode) xCellRemove, (IHTMLDOMNode) xBottomCellFound);
								}
							}
						}
						
					} else {
						((IHTMLTableRow)aTable.rows.item(xTableMapRowIndex)).deleteCell(xCellRemove.cellIndex);
					}
			
					// Clears only the slots of the rows handled now, so rows of a shrunk cell
					// outside the range stay mapped; the scan then skips the cell's full width.
					for(int xR = 0; xR < xCellRemoveMaxRowSpan; xR++) {
						for(int xC = 0; xC < xCellRemoveMaxColSpan; xC++) {
							aTableMap[xTableMapRowIndex + xR, xTableMapColumnIndex + xC] = null;
						}
					}
					
					xTableMapColumnIndex += xCellRemoveMaxColSpan;
				}
			}
			
			// Deleting at one index repeatedly removes consecutive rows, since each deletion
			// shifts the next row up. Example: top 1 and bottom 2 delete index 1 twice.
			while(xCellTopIndex <= xCellBottomIndex--) {
				aTable.deleteRow(xCellTopIndex);
			}
		}

		/// <summary>
		/// Works out the map column after which the new column goes, from the selected cell and
		/// aAfter, and passes it to InsertColumn.
		/// </summary>
		private void TableColumnInsert(bool aAfter, IHTMLElement[] aAncestors = null) {
			aAncestors = aAncestors == null ? htmlEditor.GetAllAncestors() : aAncestors;
			
			IHTMLTable xTable;
			IHTMLTableRow xRow;
			var xTableFamilyEl = GetTableFamilyElement(aAncestors, out xTable, out xRow);
			if(xTable == null) {
				xTable = xTableFamilyEl as IHTMLTable;
				if(xTable == null)
					return;
			}

			
// TableFamilyElement is supposed to be a Table OR a TableCell OR a TableHeader...
// If not return null
			IHTMLTableCell xCell = null;
			// When the family element is the table itself there is no cell, and the default
			// origins apply.
			if(! xTable.Equals(xTableFamilyEl)) {
				for(IHTMLElement xEl = xTableFamilyEl; xEl != null; xEl = xEl.parentElement) {
					string vTag = xEl.tagName;
					vTag = vTag.ToLowerInvariant();
					if(_SCo.Compare(vTag, "th") == 0 || _SCo.Compare(vTag, "td") == 0)
					{
						xCell = xEl as IHTMLTableCell;
						break;
					}
				}
			}
			
			// Without a cell, aAfter gives -1, which InsertColumn treats as inserting at the start
			// of each row, and before gives 0, which places the column after the first map column.
			int xCellIndexOrigin = aAfter ? -1 : 0;
			var xTableMap = GetTableMap(xTable);
			
			if(xCell != null) {
				int xCellTop, xCellLeft, xCellRight, xCellBottom;
				FindCellInTableMap(xTableMap, xCell, out xCellLeft, out xCellTop, out xCellRight, out xCellBottom);
				// After uses the cell's right index; before uses right minus colSpan, the column
				// left of the cell, or -1 at column 0. Example: a cell over columns 2 to 3 gives 3
				// after and 1 before.
				xCellIndexOrigin = aAfter ? xCellRight : xCellRight - xCell.colSpan;
			}
			
			InsertColumn(xTable, xTableMap, xCellIndexOrigin);
		}

		/// <summary>
		/// Adds one cell per row after map column aCellIndexOrigin, or widens a spanning cell
		/// instead, inside the insertcolumn undo unit; an origin of -1 or not below the column
		/// count means inserting at index 0 of every row.
		/// </summary>
		private void InsertColumn(IHTMLTable aTable, IHTMLTableCell[,] aTableMap, int aCellIndexOrigin) {
			var xInsertOk = false;
			htmlEditor.StartUndoUnit("insertcolumn");

			
			IList<IHTMLTableCell> xNewCells = new List<IHTMLTableCell>();
			
			int xCellInsertPosition = GetColumnCount(aTable) > aCellIndexOrigin ? aCellIndexOrigin : -1;
			
			int xOperationsToRevert = 0;
			// Every insert goes through this helper so the revert counter and the list of cells to
			// highlight stay in step; position -1 appends the cell to the row.
			Func<IHTMLTableRow, int, IHTMLTableCell> vInsertCell = (aTableRow, aInsertPosition) => {
				IHTMLTableCell xTableCell = (IHTMLTableCell) aTableRow.insertCell(aInsertPosition);
				xOperationsToRevert++;
				
				xNewCells.Add(xTableCell);
				
				return xTableCell;
			};
				
			try {
				// Inserts at index 0 of every row element.
				if(xCellInsertPosition == -1) {
					var aTableRows = aTable.rows;
					foreach(IHTMLTableRow xTableRow in aTableRows) {
						vInsertCell(xTableRow, 0);
					}
				
				} else {
					if(aTableMap == null) {
						aTableMap = GetTableMap(aTable);
					}

					// If the slot right of the insertion column holds the same cell, the column
					// falls inside that colspanning cell, so its colSpan grows by one instead of
					// adding a cell; otherwise a cell goes right after it, or is appended when it
					// is the row's last cell or the slot is empty.
					Action<IHTMLTableRow, IHTMLTableCell, IHTMLTableCell> vInsertCellCheckSpan = (aTableRow, aTableCell, aCellRelativeTo) => {
							if(aCellRelativeTo != null && aCellRelativeTo.Equals(aTableCell)) {
								aTableCell.colSpan++;
								xNewCells.Add(aTableCell);
								xOperationsToRevert++;
								return;
							}
						
							int xPosition = aTableCell == null ? -1 : aTableRow.cells.length > (aTableCell.cellIndex + 1) ? aTableCell.cellIndex + 1 : -1;
							vInsertCell(aTableRow, xPosition);
						};
					
					int xMapWidth = aTableMap.GetLength(1);
					for(int i = 0; i < aTable.rows.length; i++) {
						var xTableRow = (IHTMLTableRow) aTable.rows.item(i);
						IHTMLTableCell xTableCell = null;
// First, empty spaces on the left
// Useful for tables with rowspans. Ex:
/*
+------+--+--+
¦      ¦  ¦  ¦
+------+--+--+
|      |  |  |
| <<<<<c1²  ¦
|      |  |  |
+------+--+--+
¦  c2  |  ¦  ¦
+------+--+--+

In the example above, we will insert a column on the left of c2
It means we will need to put a cell on the left of c1 (the column includes that row)
And a cell on the beginning of the next row
*/
						int j = xCellInsertPosition + 1;
						// j runs from the insertion column down to 1; empty map slots, as in rows
						// with fewer cells, get an appended cell that is also written into the map
						// so the checks below see it.
						while(--j > 0) {
							xTableCell = aTableMap[i, j];
							if(xTableCell == null)
								aTableMap[i, j] = vInsertCell(xTableRow, -1);
						}
							
						// The cell at the insertion column and its right neighbour, or null past
						// the map's edge, decide how this row is handled.
						xTableCell = aTableMap[i, xCellInsertPosition];
						int xNext = xCellInsertPosition + 1;
						IHTMLTableCell xTableCellNext = xNext < xMapWidth	? aTableMap[i, xNext] : null;
						
						// In later rows, a cell that continues from the row above and also fills
						// the next slot gets nothing here, because its colSpan was already raised
						// in the row where it starts.
						if(i == 0) {
// For the first row we just add a new cell at the correct position (if the cell have a colspan > 1, just increment colspan)
// Ex:
/*
+--+--+--+
|  |  |  |
| c+¦  ¦  ¦
| s+1 |  |
|  |  |  |
+--+--+--+
*/
							vInsertCellCheckSpan(xTableRow, xTableCell, xTableCellNext);
						
						} else if(! xTableCell.Equals(aTableMap[i-1, xCellInsertPosition])) {
							// The cell starts in this row instead of continuing a rowspan, so it
							// is handled like the first row.
							vInsertCellCheckSpan(xTableRow, xTableCell, xTableCellNext);
							
						} else if (! xTableCell.Equals(xTableCellNext)) {
							// The cell continues from above and ends at the insertion column; when
							// that column is the map's last, the new cell is appended.
							if(xTableCell.Equals(aTableMap[i, xMapWidth-1])) {
								vInsertCell(xTableRow, -1);
							} else {
// Ok, here we are inserting a column that must be inside another cell. So we need to insert a cell and increase others' colspan (in the current row)
// For example:
/*
+--+--+--+--+
¦  ¦  ¦  ¦  ¦
+--+--+--+--+
|  |  |  |  |
| a¦  ¦  | a|
|  |  |  |  |
+--+--+--+--+
*/
								if(xTableCellNext == null) {
									// No cell follows in this row, so the new cell is appended.
									vInsertCell(xTableRow, -1);
								} else {
									bool xTryNext = true;
// Ok, we need to insert the new column either before or after the cell
// If next cell have same colspan value and is part of a rowspan (the one of the cell where we are inserting)
// We need to find the correct cellIndex to add the new cell. The next index that is not part of the same colspan of the cell we are in
//
// For example, inserting new column with * in the pipes. we will receive this:
/*
+----+-+
| A  ¦ ¦
+-+-+-+¦
¦ ¦B| |b¦
¦a¦-+-+-+
¦ ¦B| |b¦
+----+----+
¦    ¦*   ¦
¦ a  +----+
¦    ¦    ¦
+----+----+
*/
// The first rowspan 'a' means that we where inside 'b' column and we need to insert in the second
// For the second rowspan we where inside A column (actually, in the beginning of 'a') and we need to insert the new column
// between the 'A' and 'B'...
// Look at the example above: if we where in A but used Column Before command, the 'b' new column would appear between the 'A' and it's rowspanning
// In other words, the 'b' new column has two colspans
// I know it's not very clear, but WCAG 2.0 says we need to avoid that, so just follow this example :)
									if(xTableCellNext.Equals(aTableMap[i - 1, xNext])) {
										// The next cell also continues from the row above, so the
										// scan moves right to the first slot whose cell is neither
										// the current cell nor a continuation from above; reaching
										// the edge leaves it null.
										xNext++;
										while(xNext < xMapWidth) {
											xTableCellNext = aTableMap[i, xNext];
											if(! xTableCell.Equals(xTableCellNext) && (xTableCellNext == null || ! xTableCellNext.Equals(aTableMap[i - 1, xNext])))
												break;
											xNext++;
											xTableCellNext = null;
										}
										
										// xTryNext true means insert before the found cell. A cell
										// found only at or next to the last column is dropped, and
										// the scan goes left from the column before the insertion
										// point for a cell to insert after instead.
										xTryNext = xTableCellNext != null;
										if(xTableCellNext != null && xNext >= xMapWidth - 1) {
											xTryNext = false;
											xTableCellNext = null;
											if(xCellInsertPosition > 0) {
												xNext = xCellInsertPosition - 1;
												while(xNext >= 0) {
													xTableCellNext = aTableMap[i, xNext];
													if(! xTableCell.Equals(xTableCellNext) && (xTableCellNext == null || ! xTableCellNext.Equals(aTableMap[i - 1, xNext])))
														break;
													xNext--;
													xTableCellNext = null;
												}
											}
										}
									}
									
									// With no usable neighbour the cell goes first in the row;
									// otherwise before a cell found to the right, or after one
									// found to the left.
									if(xTableCellNext == null) {
										vInsertCell(xTableRow, 0);
									} else {
										vInsertCell(xTableRow, xTryNext ? xTableCellNext.cellIndex : xTableCellNext.cellIndex + 1);
									}
								}
							}
						}
					}
				}
				
				// Reached only when no exception occurred; the list holds both new cells and
				// widened ones.
				if(xNewCells.Any()) {
					HighlightHtmlTableElementsCurrentlyInserted(xNewCells);
				}

			} catch {
				// The exception is swallowed; if something was already changed, xInsertOk is set,
				// which makes the Undo below roll back the closed unit.
				if(xOperationsToRevert > 0)
					xInsertOk = true;

			} finally {
				htmlEditor.EndUndoUnit();
			}

			if(xInsertOk)
				htmlEditor.Undo();
		}

		/// <summary>
		/// Removes the map columns spanned by the selected cell, or the last column when no cell
		/// encloses the selection; tables with no rows or fewer than two columns are left
		/// unchanged.
		/// </summary>
		private void TableColumnRemove(IHTMLElement[] aAncestors = null) {
			aAncestors = aAncestors == null ? htmlEditor.GetAllAncestors() : aAncestors;
			
			IHTMLTable xTable;
			IHTMLTableRow xRow;
			var xTableFamilyEl = GetTableFamilyElement(aAncestors, out xTable, out xRow);
			if(xTable == null) {
				xTable = xTableFamilyEl as IHTMLTable;
				if(xTable == null)
					return;
			}
			
			if(xTable.rows.length <= 0)
				return;
			
			int xTableColumnCount = GetColumnCount(xTable);
			if(xTableColumnCount < 2)
				return;
			

// TableFamilyElement is supposed to be a Table OR a TableCell OR a TableHeader...
// If not return null
			IHTMLTableCell xCell = null;
			// Walks up from the family element to the nearest td or th; xCell stays null when none
			// encloses it.
			for(IHTMLElement xEl = xTableFamilyEl; xEl != null; xEl = xEl.parentElement) {
				string vTag = xEl.tagName;
				vTag = vTag.ToLowerInvariant();
				if(_SCo.Compare(vTag, "th") == 0 || _SCo.Compare(vTag, "td") == 0)
				{
					xCell = xEl as IHTMLTableCell;
					break;
				}
			}
			
			RemoveColumn(xTable, GetTableMap(xTable), xCell);
		}

		/// <summary>
		/// Same undo pattern as RemoveRow: on an exception the closed removecolumn unit is undone.
		/// </summary>
		private void RemoveColumn(IHTMLTable aTable, IHTMLTableCell[,] aTableMap, IHTMLTableCell aCell) {
			var xRemoveChanges = false;	
			htmlEditor.StartUndoUnit("removecolumn");
			try {
				RemoveColumnMain(aTable, aTableMap, aCell);

			} catch {
				xRemoveChanges = true;
			} finally {
				htmlEditor.EndUndoUnit();
			}
			
			if(xRemoveChanges)
				htmlEditor.Undo();
		}

		/// <summary>
		/// Deletes the map columns covered by the chosen cell from every row: cells wholly inside
		/// are removed and wider cells lose colspan. Without a cell, the one in the top-right slot
		/// is used.
		/// </summary>
		private void RemoveColumnMain(IHTMLTable aTable, IHTMLTableCell[,] aTableMap, IHTMLTableCell aCell) {
			
			if(aTableMap == null || aTableMap.Length == 0)
				return;
			
			int xCellLeftIndex, xCellTopIndex, xCellRightIndex, xCellBottomIndex;
			
			int xTableMapHeight = aTableMap.GetLength(0);
			int xTableMapWidth = aTableMap.GetLength(1);

			if(aCell == null) {
				aCell = aTableMap[0, xTableMapWidth - 1];
			}
			
			aCell = FindCellInTableMap(aTableMap, aCell, out xCellLeftIndex, out xCellTopIndex, out xCellRightIndex, out xCellBottomIndex);
			if(aCell == null)
				return;
			
			for(int xTableMapRowIndex = 0; xTableMapRowIndex < xTableMapHeight; xTableMapRowIndex ++) {
				// Each row is checked first at the range's left column; a null slot means the row
				// was already handled through a rowspan or has no cell there.
				IHTMLTableCell xCellRemove = aTableMap[xTableMapRowIndex, xCellLeftIndex];
				if(xCellRemove == null)
					continue;
				
				// The chosen cell is removed whole and all its slots cleared, so the rows below it
				// are skipped.
				if(xCellRemove.Equals(aCell)) {
					for(int xRowSpanned = 0; xRowSpanned < xCellRemove.rowSpan; xRowSpanned++) {
						for(int xColSpanned = 0; xColSpanned < xCellRemove.colSpan; xColSpanned++) {
							aTableMap[xTableMapRowIndex + xRowSpanned, xCellLeftIndex + xColSpanned] = null;
						}
					}
					((IHTMLTableRow)aTable.rows.item(xTableMapRowIndex)).deleteCell(xCellRemove.cellIndex);

				} else {
					// Other cells across the range are walked left to right; a null slot ends the
					// walk for this row.
					for(int xTableMapColumnIndex = xCellLeftIndex; xTableMapColumnIndex <= xCellRightIndex; ) {
						xCellRemove = aTableMap[xTableMapRowIndex, xTableMapColumnIndex];
						if(xCellRemove == null)
							break;
						
						int xCellRemoveMaxColSpan = 1;
						// For a colspanning cell, xRowspanBefore counts its slots left of the
						// current column and xRowspanAfter the unbroken run right of the range;
						// the rest is how many columns fall inside. Example: a cell over columns 1
						// to 3 with column 2 removed gives 1 and 1, so colSpan drops from 3 to 2.
						if(xCellRemove.colSpan > 1) {
							int xRowspanBefore = 0;
							int xRowspanAfter = 0;
							for(int xCol = 0; xCol < xTableMapWidth; xCol++) {
								if(xCol < xTableMapColumnIndex) {
									if(xCellRemove.Equals(aTableMap[xTableMapRowIndex, xCol])) {
										xRowspanBefore++;
									}
									continue;
								} else if(xCol > xCellRightIndex) {
									if(! xCellRemove.Equals(aTableMap[xTableMapRowIndex, xCol]))
										break;
									xRowspanAfter++;
								}
							}
							
							xCellRemoveMaxColSpan = xCellRemove.colSpan - xRowspanBefore - xRowspanAfter;
							if(xCellRemoveMaxColSpan == xCellRemove.colSpan) {
								((IHTMLTableRow)aTable.rows.item(xTableMapRowIndex)).deleteCell(xCellRemove.cellIndex);
								// The cell was deleted whole, so all of its slots are cleared and
								// the loop moves past it.
								xCellRemoveMaxColSpan = xCellRemove.colSpan;
							} else {
								xCellRemove.colSpan = xCellRemove.colSpan - xCellRemoveMaxColSpan;
							}
						} else {
							((IHTMLTableRow)aTable.rows.item(xTableMapRowIndex)).deleteCell(xCellRemove.cellIndex);
						}
				
						// Slots are cleared over the cell's full rowspan, so rows below covered by
						// it are not handled again.
						for(int xR = 0; xR < xCellRemove.rowSpan; xR++) {
							for(int xC = 0; xC < xCellRemoveMaxColSpan; xC++) {
								aTableMap[xTableMapRowIndex + xR, xTableMapColumnIndex + xC] = null;
							}
						}
						
						xTableMapColumnIndex += xCellRemoveMaxColSpan;
					}
				}
			}
		}

		/// <summary>
		/// Inside a table, row and column delete depend on the checks below and all other table
		/// buttons are enabled; outside, only the create-table button is.
		/// </summary>
		private void HandleEnableTableCommand(BarButtonItem aButton, string aAction, Dictionary<string, IHTMLElement> aTags, IHTMLElement[] aAncestors, string aSelectedHtml, IHTMLTxtRange aTextRange) {
			IHTMLTable xTable;
			IHTMLTableRow xRow;
			var xTableFamilyEl = GetTableFamilyElement(aAncestors, out xTable, out xRow);

			if(xTableFamilyEl != null) {
				bool xCanEnable = true;
				
				if(aButton == btn_TableRowDelete) {
					xCanEnable = CanDeleteTableRow(xTable, xTableFamilyEl);		
				
				} else if(aButton == btn_TableColumnDelete) {
					xCanEnable = CanDeleteTableColumn(xTable, xTableFamilyEl);
				}
				
				aButton.Enabled = xCanEnable;
			
			} else {
				aButton.Enabled = aButton == btn_TableCreate;
			}
		}

		/// <summary>
		/// Needs at least two columns and a selected cell that does not span all of them; without a
		/// table out parameter the element itself is cast to the table.
		/// </summary>
		private bool CanDeleteTableColumn(IHTMLTable table, IHTMLElement el) {
			var xTable = table == null ? (IHTMLTable) el : table;
			
			int xTableColumnCount = GetColumnCount(xTable);
			if(xTableColumnCount > 1) {
				var xActiveCell = el as IHTMLTableCell;
				if(xActiveCell != null && xActiveCell.colSpan >= xTableColumnCount) {
					return false;
				}
			
			} else {
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Needs at least two rows and a selected cell that does not span all of them.
		/// </summary>
		private bool CanDeleteTableRow(IHTMLTable table, IHTMLElement el) {
			var xTable = table == null ? (IHTMLTable) el : table;

			if(xTable.rows.length > 1) {
				var xActiveCell = el as IHTMLTableCell;
				if(xActiveCell != null && xActiveCell.rowSpan >= xTable.rows.length) {
					return false;
				}
			
			} else {
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Walks up from the innermost ancestor to the first table-family element and returns it,
		/// filling the table and row as GetTableFamilyElementAncestors allows.
		/// </summary>
		private IHTMLElement GetTableFamilyElement(IHTMLElement[] aAncestors, out IHTMLTable aTable, out IHTMLTableRow aRow) {
			IHTMLElement xTableFamilyEl = null;
			aTable = null;
			aRow = null;
			
			if(aAncestors != null && aAncestors.Length > 0) {
				int xAncestorsLength = aAncestors.Length;
				IHTMLElement xEl;
				for(xEl = aAncestors[xAncestorsLength - 1]; xEl != null; xEl = xEl.parentElement) {
					if(IsTableFamilyElement(xEl)) {
						GetTableFamilyElementAncestors(xEl, out aTable, out aRow);
						break;
					}
				}

				// After a full walk with no match xEl is null, so null is returned.
				xTableFamilyEl = xEl;
			}
			
			return xTableFamilyEl;
		}

		/// <summary>
		/// Fills the out parameters by element kind: a table sets neither, a body or row sets only
		/// the table, a cell or header sets the table and its row. Returns whether they were found;
		/// the caller here ignores it.
		/// </summary>
		private bool GetTableFamilyElementAncestors(IHTMLElement aTableFamilyElement, out IHTMLTable aTable, out IHTMLTableRow aRow) {
			aTable = null;
			aRow = null;

			if(IsTableElement(aTableFamilyElement))
				return true;
				
			if(IsTableBodyElement(aTableFamilyElement)) {
				aTable = GetParentOfType<IHTMLTable>(aTableFamilyElement);
				return aTable != null;
			}
			
			if(IsTableRowElement(aTableFamilyElement)) {
				aTable = GetParentOfType<IHTMLTable>(aTableFamilyElement);
				return aTable != null;
			}
			
			if(IsTableCellElement(aTableFamilyElement) || IsTableHeaderElement(aTableFamilyElement)) {
//		Cell is wrapped by a TR Element. So we need to get a TR element to grab a table also
				aTable = GetParentOfType<IHTMLTable>(aTableFamilyElement);
				if(aTable != null) {
					aRow = GetParentOfType<IHTMLTableRow>(aTableFamilyElement);
					return aRow != null;
				}
			}
			
			return false;
		}

		/// <summary>
		/// Returns the nearest ancestor implementing T, starting at the parent rather than the
		/// element itself, or null when none does.
		/// </summary>
		private T GetParentOfType<T>(IHTMLElement aTableIksElement) where T : class {
			var xParent = aTableIksElement.parentElement;
			while(xParent != null && ! (xParent is T)) {
				xParent = xParent.parentElement;
			}
			
			return (T)xParent;
		}
	}
}
