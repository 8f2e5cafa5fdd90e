/*
 * Handles table editing in the HTML editor's design surface: classifying table elements, editing a
 * table's width and CSS class through a dialog, switching cells between td and th, inserting new
 * tables and rows, and building the table context menu. Each change to the document runs inside a
 * named undo unit on htmlEditor, so one user action can be undone as one step. New tables are
 * built as markup and pasted over the current selection. Row insertion reads a grid map of the
 * table so that cells spanning several rows are stretched rather than duplicated. The context menu
 * offers actions by the nearest table element around the selection, and each item sends an action
 * key to pi_OnStandardActionExecuteTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using EasyWeb.Client.Components.HtmlEditor.Dialogs;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Tortadex.CentaurClient;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;
using Zenrilin.Windows.Forms.TextEditor;

namespace EasyWeb.Client.Components.HtmlEditor
{
    public partial class HtmlEditorExplorerControl : UserControlWithState, IHtmlContentEditor, ITextContentEditor, ITextContentEditorModeSwitch, IItemComplexDataMember, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Tables and rows are recognised by their COM interface, while tbody, td and th are
        /// recognised by comparing the tag name. IsTableFamilyElement accepts any of these five
        /// kinds.
        /// </summary>
        private bool IsTableElement(IHTMLElement aElement)
        {
            return aElement is IHTMLTable;
        }
        private bool IsTableBodyElement(IHTMLElement aElement)
        {
            return _SCo.Compare(aElement.tagName, "tbody") == 0;
        }
        private bool IsTableRowElement(IHTMLElement aElement)
        {
            return aElement is IHTMLTableRow;
        }
        private bool IsTableCellElement(IHTMLElement aElement)
        {
            return _SCo.Compare(aElement.tagName, "td") == 0;
        }
        private bool IsTableHeaderElement(IHTMLElement aElement)
        {
            return _SCo.Compare(aElement.tagName, "th") == 0;
        }
        private bool IsTableFamilyElement(IHTMLElement el)
        {
            return _SCo.Compare(el.tagName, "th") == 0 || _SCo.Compare(el.tagName, "td") == 0 || _SCo.Compare(el.tagName, "tr") == 0 ||
                   _SCo.Compare(el.tagName, "tbody") == 0 || el is IHTMLTable;
        }

        #region Modify Table

        /// <summary>
        /// Opens the table properties dialog filled from the table's current values and applies the
        /// result. It returns false when the dialog is cancelled and true once the new width and
        /// class have been written. aRow and aElement are not read here.
        /// </summary>
        private bool ModifyTable(IHTMLTable aTable, IHTMLTableRow aRow, IHTMLElement aElement)
        {
            var d = new DialogHtmlTableProperties(false);

            {
                IHTMLElement ancTable = (IHTMLElement)aTable;

                // The width comes from the inline style, so a width set only by a stylesheet shows
                // as empty. The list of existing classes is null when no EditHtmlStyles are
                // loaded.
                d.TableWidth = StringUtils.SafeToString(ancTable.style.GetWidth());
                d.CssClass = ancTable.className;
                d.CssClassesExisting = EditHtmlStyles == null ? null : EditHtmlStyles.GetStylesForTag(ancTable.tagName);
            }

            // On cancel nothing in the document is touched, so no undo unit is opened.
            if (d.ExecuteDialog() == false)
            { return false; }

            {
                IHTMLElement ancTable = (IHTMLElement)aTable;

                // The editor's design borders are removed before the class and width are rewritten
                // and put back afterwards. They are set again with an empty string when
                // _ShowBordersOnTables is off and with null otherwise.
                htmlEditor.ClearDesignBorders(ancTable as IHTMLElement2);
                ModifyTable(ancTable, d.TableWidth, d.CssClass);
                htmlEditor.SetDesignBorders(ancTable as IHTMLElement2, _ShowBordersOnTables == false ? "" : null);
            }
            return true;
        }
        /// <summary>
        /// Writes the class and inline width as one undo unit named "modifytable", so a single undo
        /// reverts both.
        /// </summary>
        private void ModifyTable(IHTMLElement aTableElement, string aTableWidth, string aCssClass)
        {
            htmlEditor.StartUndoUnit("modifytable");
            try
            {
                {
                    // A null class becomes an empty string, which clears the class. Surrounding
                    // spaces are trimmed, so " grid " is stored as "grid".
                    aCssClass = aCssClass == null ? "" : aCssClass.Trim();
                    aTableElement.className = aCssClass;
                }
                {
                    // The width is passed as typed apart from trimming, so "50%" and "300px" go
                    // through unchanged. Null or blank input clears the inline width.
                    string a = aTableWidth == null ? "" : aTableWidth.Trim();
                    aTableElement.style.SetWidth(a);
                }
            }
            finally
            {
                // The unit is closed in finally so a failing setter cannot leave the undo unit
                // open.
                htmlEditor.EndUndoUnit();
            }
        }

        /// <summary>
        ///     Changes a table cell's type from td to th or vice versa.
        /// </summary>
        /// <param name="cell">The cell to change.</param>
        /// <param name="aToTh">
        ///     if set to true changes the cell to th type,
        ///     if set to false then changes the cell to td type,
        ///     if not set, then just switches the cell from a type to another.
        /// </param>
        private void ChangeTdToThAndViceVersa(IHTMLElement cell, bool? aToTh = null)
        {
            // A null cell is ignored, so callers may pass the result of a lookup without checking
            // it.
            if (cell == null)
            { return; }

            // Only td and th can change. For example, a td with aToTh = false and a th with aToTh
            // = true both get null here, so nothing happens. Any other tag also leaves the name
            // null.
            string newElementName = null;
            if (_SCo.Compare(cell.tagName, "td") == 0)
            { newElementName = !aToTh.HasValue || aToTh.Value ? "th" : null; }
            else if (_SCo.Compare(cell.tagName, "th") == 0)
            { newElementName = !aToTh.HasValue || aToTh.Value == false ? "td" : null; }

            // The undo unit is opened only when a replacement will actually take place.
            if (string.IsNullOrEmpty(newElementName) == false)
            {
                htmlEditor.StartUndoUnit("ChangeTdToThAndViceVersa");
                try
                {
                    ChangeElementType(cell, newElementName);
                }
                finally
                {
                    htmlEditor.EndUndoUnit();
                }
            }
        }
        /// <summary>
        /// Replaces an element with a copy that has a different tag name. The copy keeps the
        /// original's attributes, because the rewritten opening tag is parsed again, and keeps its
        /// content, because the inner HTML is copied over. The original node is then swapped out of
        /// the DOM.
        /// </summary>
        private void ChangeElementType(IHTMLElement aOriginalElement, string aNewElementName)
        {
            // Every "<" followed by the old tag name is rewritten, ignoring case, including
            // matches inside the content. Only the opening tag is used below, so rewrites inside
            // the content have no effect.
            string newElementHtml = Regex.Replace(aOriginalElement.outerHTML.Trim(),
                                                  string.Format("<{0}", aOriginalElement.tagName),
                                                  string.Format("<{0}", aNewElementName),
                                                  RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

            // Takes the text up to and including the first ">". For '<td class="x">a</td>' turned
            // into th, this gives '<th class="x">'.
            string strOpenNode = newElementHtml.Substring(0, newElementHtml.IndexOf(">", StringComparison.InvariantCultureIgnoreCase) + 1);

            // The element is created from the whole opening-tag markup, so it is born with the
            // original's attributes.
            var newElement = htmlEditor.HtmlDocument2.CreateElement(strOpenNode);

            newElement.innerHTML = aOriginalElement.innerHTML;

            ((IHTMLDOMNode)aOriginalElement).replaceNode(newElement as IHTMLDOMNode);
        }

        #endregion Modify Table

        #region Create Table

        /// <summary>
        /// Returns the widest row, counted in grid columns, across every row of the table. An empty
        /// table gives 0. Cells that reach into a row from a rowspan above are not counted for that
        /// row.
        /// </summary>
        private int GetColumnCount(IHTMLTable aTable)
        {
            int maxCols = 0;
            foreach (IHTMLTableRow ancRow in aTable.rows)
            {
                IHTMLTableRow row = ancRow;
                maxCols = Math.Max(maxCols, GetColumnCount(row));
            }
            return maxCols;
        }
        /// <summary>
        /// Adds up the colspans of the row's own cells.
        /// </summary>
        private int GetColumnCount(IHTMLTableRow aRow)
        {
            int maxCols = 0;
            foreach (IHTMLTableCell cell in aRow.cells)
            {
                // A colspan below 1 still counts as one column, so cells with colspans 1, 2 and 0
                // give 1 + 2 + 1 = 4.
                maxCols += Math.Max(1, cell.colSpan);
            }
            return maxCols;
        }

        /// <summary>
        /// Validates the requested size, builds the table markup and pastes it at the current
        /// selection, replacing a selected control if there is one. Invalid sizes show a message
        /// and insert nothing.
        /// </summary>
        private void CreateTableText(IHTMLElement aParent, int aRows, int aColumns, bool aFirstRowAsHeader, bool aFirstColumnAsHeader,
                                     string aTableWidth, string aCssClass)
        {
            var errors = new StringBuilder();
            string sep = Environment.NewLine;
            // Both limits are checked before returning, so one message can report a bad row count
            // and a bad column count together. Each message is formatted with the separator as its
            // first argument.
            if (aRows < 1 || aRows > _TableRowsOneStepLimit)
            { errors.AppendFormat(Lang_InvalidRowCount, sep, aRows); }
            if (aColumns < 1 || aColumns > _TableColumnsOneStepLimit)
            { errors.AppendFormat(Lang_InvalidColumnCount, sep, aColumns); }

            if (errors.Length > 0)
            {
                // The first sep.Length characters are cut off so the message box does not start
                // with an empty line from the first message's separator.
                ErrorHandlingManager.ShowMessageBox(
                    errors.ToString().Substring(sep.Length)
                 );
                return;
            }

            // A null class becomes empty, and an empty class leaves the class attribute out of the
            // table tag.
            aCssClass = aCssClass == null ? "" : aCssClass.Trim();

            StringBuilder sb = new StringBuilder();

            // Without a given width the table gets 25 per column, written with the invariant
            // culture and no unit. For example, 4 columns give "100".
            aTableWidth = string.IsNullOrEmpty(aTableWidth) ? (aColumns * 25).ToString(System.Globalization.CultureInfo.InvariantCulture) : aTableWidth;
            // In the format, {0} is the newline, {1} the width and {2} either nothing or the class
            // attribute followed by a space.
            sb.AppendFormat("<table style=\"width:{1}\" {2}>{0}", Environment.NewLine,
                            aTableWidth,
                            string.IsNullOrEmpty(aCssClass) ? "" : string.Format("class=\"{0}\" ", aCssClass));

            sb.AppendFormat("<tbody>{0}", Environment.NewLine);
            for (int r = 0; r < aRows; r++)
            {
                sb.AppendFormat("<tr>{0}", Environment.NewLine);
                for (int c = 0; c < aColumns; c++)
                {
                    // A cell becomes th when it lies in the first row and aFirstRowAsHeader is
                    // set, or in the first column and aFirstColumnAsHeader is set. For 3x3 with
                    // both set, the whole first row and first column are th and the other four
                    // cells are td. Every cell is written empty.
                    sb.AppendFormat("<{1}>{2}</{1}>{0}", Environment.NewLine,
                                    ((r == 0 & aFirstRowAsHeader) || (c == 0 & aFirstColumnAsHeader)) ? "th" : "td",
                                    ""
                    );
                }
                sb.AppendFormat("</tr>{0}", Environment.NewLine);
            }
            sb.AppendFormat("</tbody>{0}", Environment.NewLine);
            sb.AppendFormat("</table>{0}", Environment.NewLine);

            IHTMLSelectionObject s;

            {
                IHTMLDocument2 doc2 = HtmlDocument2;

                // The selection is read before the paste so a selected control, such as an image,
                // can be handled first.
                s = doc2.GetSelection();

                // A control selection cannot give a text range for pasting, so the selected
                // control is deleted first.
                if (_SCo.Compare(s.SelectionType, "control") == 0)
                {
                    IHTMLControlRange cr = (IHTMLControlRange)s.createRange();

                    cr.ExecCommand("Delete", false, null);
                }

                // The selection is read again because the delete above has replaced it with a
                // caret position.
                s = doc2.GetSelection();

                IHTMLTxtRange tr = (IHTMLTxtRange)s.createRange();

                var tablesBefore = doc2.GetElementsByTagName("table").Cast<IHTMLElement>().ToList();
                tr.pasteHTML(sb.ToString());
                // The width is set again through the style API on the pasted table, the one table
                // that was not there before (a table pasted into a paragraph ends up beside it, so
                // the first child of the paste target's parent is not always the table). This
                // covers the case where the inline style attribute in the pasted markup was not
                // applied as intended.
                IHTMLElement e = doc2.GetElementsByTagName("table").Cast<IHTMLElement>().FirstOrDefault(t => !tablesBefore.Contains(t));
                // If no new table can be found, the width stays as written in the pasted style
                // attribute.
                if (e != null)
                { e.style.SetWidth(aTableWidth); }
            }
        }

        #endregion Create Table

        #region Modify Row
        /// <summary>
        /// Inserts a row at aRowIndex as one undo unit. Cells from rows above that span across the
        /// new position are stretched by one row instead of getting new cells, and a cell is
        /// created for every other grid column. The new row is returned, or null if anything fails;
        /// in that case the whole unit is undone.
        /// </summary>
        private IHTMLTableRow CreateTableRow(IHTMLTable aTable, int aRowIndex)
        {
            htmlEditor.StartUndoUnit("createtablerow");
            bool needsToUndo = false;
            IHTMLTableRow newRow = null;
            try
            {
                int maxCols = 0;
                var mergedCells = new List<IHTMLTableCell>();
                {
                    // At index 0 nothing lies above, so the new row simply gets as many cells as
                    // the widest existing row.
                    if (aRowIndex > 0)
                    {
                        IHTMLTableCell[,] tableMap = GetTableMap(aTable);
                        int uColumnCount = tableMap.GetLength(1);

                        // The scan runs over the row that currently sits at aRowIndex, which the
                        // insertion pushes down. columnIndex moves in grid columns, not in cells.
                        for (int columnIndex = 0; columnIndex < uColumnCount;)
                        {
                            IHTMLTableCell cell = tableMap[aRowIndex, columnIndex];
                            if (cell != null && cell.rowSpan > 1)
                            {
                                IHTMLTableCell celAbove;
                                // A cell that also fills the same grid column one row above spans
                                // across the insertion point. For example, in a 3-column table
                                // where column 1 holds a cell spanning rows 0 and 1, inserting at
                                // index 1 raises that cell's rowspan from 2 to 3, skips its
                                // colspan, and leaves 2 new cells to create.
                                if (cell.Equals(celAbove = tableMap[aRowIndex - 1, columnIndex]) == true)
                                {
                                    celAbove.rowSpan++;
                                    mergedCells.Add(celAbove);
                                    columnIndex += cell.colSpan;
                                    continue;
                                }
                            }
                            columnIndex++;
                            // Each grid column not covered by a stretched cell needs one new cell.
                            maxCols++;
                        }
                    }
                    else
                    { maxCols = GetColumnCount(aTable); }
                }

                // A null row from insertRow returns null directly. The finally block still closes
                // the undo unit.
                newRow = aTable.insertRow(aRowIndex) as IHTMLTableRow;
                if (newRow == null)
                { return null; }
                IHTMLTableCell[] cells = CreateTableColumns(newRow, maxCols);
                // Getting fewer cells than requested counts as a failure. When every column was
                // covered by stretched cells, maxCols is 0, CreateTableColumns returns null, and
                // the insertion is undone.
                if (cells == null || cells.Length < maxCols)
                { needsToUndo = true; }
                else
                { HighlightHtmlTableElementsCurrentlyInserted(mergedCells.Concat(cells).ToList()); }
            }
            catch
            { needsToUndo = true; }
            finally
            {
                // The unit must be closed before Undo runs, so that the undo reverts the whole
                // unit, including the rowspans already raised.
                htmlEditor.EndUndoUnit();
            }
            if (needsToUndo == true)
            {
                newRow = null;
                htmlEditor.Undo();
            }
            return newRow;
        }

        /// <summary>
        /// Appends aCount empty cells to the end of the row and returns them. It returns null for a
        /// count below 1 or as soon as one insertion fails. Cells added before such a failure stay
        /// in the row; CreateTableRow removes them by undoing its unit.
        /// </summary>
        private IHTMLTableCell[] CreateTableColumns(IHTMLTableRow aRow, int aCount = 1)
        {
            if (aCount < 1)
            {
                return null;
            }
            IList<IHTMLTableCell> ret = new List<IHTMLTableCell>();
            int maxCols = GetColumnCount(aRow);
            for (int c = 0; c < aCount; c++)
            {
                // An index of -1 appends the cell after the row's last cell.
                IHTMLTableCell cell = aRow.insertCell(-1) as IHTMLTableCell;
                if (cell == null)
                { return null; }
                ret.Add(cell);
            }
            return ret.ToArray();
        }

        #endregion Modify Row

        /// <summary>
        /// Builds the table context menu, and only in design mode. Which items appear depends on
        /// the nearest table element enclosing the selection: the table itself, a row, or a cell.
        /// </summary>
        private void CreateTablePopupItems(PopupMenuItems aMenuItems, HtmlSelectionInfo selectionInfo)
        {
            // In source mode no table items are added at all.
            if (htmlEditor.IsDesignMode == false)
            { return; }

            IHTMLTable tableT;
            IHTMLTableRow rowTR;
            // The table and row containing the selection come back through the out parameters.
            // tableT is the table later passed to the delete, merge and split checks.
            IHTMLElement tableFamilyElement = GetTableFamilyElement(selectionInfo.Ancestors, out tableT, out rowTR);
            // The table-family element nearest the selection (a text element inside a cell gives
            // its cell) alone decides which branch runs.
            IHTMLElement anchor = tableFamilyElement;

            // A null result means no selected cells can be merged, and the merge item is left out
            // in both the row and cell branches.
            IList<IHTMLTableCell> cellstToMerge = GetRowCellsToMerge(selectionInfo.Ancestors);

            // When the selection sits directly in the table, outside any row or cell, only edit
            // and remove are offered.
            if (anchor is IHTMLTable)
            {
                aMenuItems.CreateItem(Lang_Table_Edit, pi_OnStandardActionExecuteTable, "table_modify", Resources.table_modify);
                aMenuItems.CreateItem(Lang_Table_Remove, pi_OnStandardActionExecuteTable, "table_delete", Resources.table_delete);
            }
            else if (anchor is IHTMLTableRow)
            {
                // Directly in a row, the only item is merging the selected cells.
                if (cellstToMerge != null)
                {
                    aMenuItems.CreateItem(Lang_Table_CellMerge,
                                          pi_OnStandardActionExecuteTable,
                                          "table_cells_merge_selected",
                                          Resources.table_cellmergerow);
                }
            }
            else if (anchor is IHTMLTableCell)
            {
                // el is the same element as anchor, typed as a cell for the merge and split
                // checks.
                var el = tableFamilyElement as IHTMLTableCell;

                aMenuItems.CreateItem(Lang_Table_Edit, pi_OnStandardActionExecuteTable, "table_modify", Resources.table_modify);
                aMenuItems.CreateItem(Lang_Table_Remove, pi_OnStandardActionExecuteTable, "table_delete", Resources.table_delete);

                aMenuItems.CreateItem(Lang_Table_RowAddBefore,
                                      pi_OnStandardActionExecuteTable,
                                      "table_row_insert_before",
                                      Resources.table_insrow_before);
                aMenuItems.CreateItem(Lang_Table_RowAddAfter,
                                      pi_OnStandardActionExecuteTable,
                                      "table_row_insert_after",
                                      Resources.table_insrow_after);
                // Row and column removal appear only when the check for the table and cell allows
                // it. The insert items are always offered.
                if (CanDeleteTableRow(tableT, anchor))
                {
                    aMenuItems.CreateItem(Lang_Table_RowRemove,
                                          pi_OnStandardActionExecuteTable,
                                          "table_row_remove",
                                          Resources.table_delrow);
                }

                // DividerBefore starts a new visual group for the th/td conversion of the whole
                // row. The column conversion below does the same.
                aMenuItems.CreateItem(Lang_Table_RowTh,
                                      pi_OnStandardActionExecuteTable,
                                      "table_row_cells_th",
                                      Resources.table_cellth).DividerBefore = true;
                aMenuItems.CreateItem(Lang_Table_RowTd,
                                      pi_OnStandardActionExecuteTable,
                                      "table_row_cells_td",
                                      Resources.table_celltd);


                aMenuItems.CreateItem(Lang_Table_ColumnAddBefore,
                                      pi_OnStandardActionExecuteTable,
                                      "table_col_insert_before",
                                      Resources.table_inscol_before);
                aMenuItems.CreateItem(Lang_Table_ColumnAddAfter,
                                      pi_OnStandardActionExecuteTable,
                                      "table_col_insert_after",
                                      Resources.table_inscol_after);
                if (CanDeleteTableColumn(tableT, anchor))
                {
                    aMenuItems.CreateItem(Lang_Table_ColumnRemove,
                                          pi_OnStandardActionExecuteTable,
                                          "table_col_remove",
                                          Resources.table_delcol);
                }

                aMenuItems.CreateItem(Lang_Table_ColumnTh,
                                      pi_OnStandardActionExecuteTable,
                                      "table_column_cells_th",
                                      Resources.table_cellth).DividerBefore = true;
                aMenuItems.CreateItem(Lang_Table_ColumnTd,
                                      pi_OnStandardActionExecuteTable,
                                      "table_column_cells_td",
                                      Resources.table_celltd);


                // Tracks whether any merge or split item has been added, so that each later group
                // knows whether it needs a divider before it.
                bool mergeOptionsCreated = false;

                if (cellstToMerge != null)
                {
                    aMenuItems.CreateItem(Lang_Table_CellMergeRow,
                                          pi_OnStandardActionExecuteTable,
                                          "table_cells_merge_selected",
                                          Resources.table_cellmergerow);
                    mergeOptionsCreated = true;
                }

                // The result is a set of flags, and each direction present adds its own merge
                // item.
                MergeTableCellTypes mergeModeAlowed = CanMergeWithSiblings(el, tableT);
                if ((mergeModeAlowed & MergeTableCellTypes.Left) == MergeTableCellTypes.Left)
                {
                    aMenuItems.CreateItem(Lang_Table_CellMergeLeft,
                                          pi_OnStandardActionExecuteTable,
                                          "table_cells_merge_left",
                                          Resources.table_cellmergele);
                    mergeOptionsCreated = true;
                }
                if ((mergeModeAlowed & MergeTableCellTypes.Top) == MergeTableCellTypes.Top)
                {
                    aMenuItems.CreateItem(Lang_Table_CellMergeUp,
                                          pi_OnStandardActionExecuteTable,
                                          "table_cells_merge_up",
                                          Resources.table_cellmergeup);
                    mergeOptionsCreated = true;
                }
                if ((mergeModeAlowed & MergeTableCellTypes.Right) == MergeTableCellTypes.Right)
                {
                    aMenuItems.CreateItem(Lang_Table_CellMergeRight,
                                          pi_OnStandardActionExecuteTable,
                                          "table_cells_merge_right",
                                          Resources.table_cellmergeri);
                    mergeOptionsCreated = true;
                }
                if ((mergeModeAlowed & MergeTableCellTypes.Bottom) == MergeTableCellTypes.Bottom)
                {
                    aMenuItems.CreateItem(Lang_Table_CellMergeDown,
                                          pi_OnStandardActionExecuteTable,
                                          "table_cells_merge_down",
                                          Resources.table_cellmergedn);
                    mergeOptionsCreated = true;
                }


                // Split items are added only when some split mode is allowed.
                SplitTableCellTypes splitModeAlowed = GetSplitModeAlowed(el, tableT);
                if (splitModeAlowed != SplitTableCellTypes.None)
                {
                    // Set once the first split item is added, so that only the first split item
                    // can carry a divider.
                    bool addedInDivision = false;
                    if ((splitModeAlowed & SplitTableCellTypes.Vertically) == SplitTableCellTypes.Vertically)
                    {
                        // The Left and Right bits are compared with the Vertically value. When
                        // they differ, separate left and right items are offered; otherwise a
                        // single combined item is offered.
                        if ((splitModeAlowed & (SplitTableCellTypes.Left | SplitTableCellTypes.Right))
                            != SplitTableCellTypes.Vertically)
                        {
                            if ((splitModeAlowed & SplitTableCellTypes.Left) == SplitTableCellTypes.Left)
                            {
                                aMenuItems.CreateItem(Lang_Table_CellSplitLeft,
                                                      pi_OnStandardActionExecuteTable,
                                                      "table_cell_split_left",
                                                      Resources.table_cellsplitle).DividerBefore = mergeOptionsCreated;
                                addedInDivision = true; mergeOptionsCreated = true;
                            }
                            if ((splitModeAlowed & SplitTableCellTypes.Right) == SplitTableCellTypes.Right)
                            {
                                aMenuItems.CreateItem(Lang_Table_CellSplitRight,
                                                      pi_OnStandardActionExecuteTable,
                                                      "table_cell_split_right",
                                                      Resources.table_cellsplitri).DividerBefore = mergeOptionsCreated && !addedInDivision;
                                addedInDivision = true; mergeOptionsCreated = true;
                            }
                        }
                        else
                        {
                            // The combined item is labelled as a horizontal split and sends the
                            // "table_cell_split_left" action key.
                            aMenuItems.CreateItem(Lang_Table_CellSplitHorizontal,
                                                  pi_OnStandardActionExecuteTable,
                                                  "table_cell_split_left",
                                                  Resources.table_cellsplithoriz).DividerBefore = mergeOptionsCreated;
                            addedInDivision = true; mergeOptionsCreated = true;
                        }
                    }
                    // The top and bottom bits are handled in the same way as left and right above,
                    // and the combined item sends "table_cell_split_bottom".
                    if ((splitModeAlowed & SplitTableCellTypes.Horizontally) == SplitTableCellTypes.Horizontally)
                    {
                        if ((splitModeAlowed & (SplitTableCellTypes.Top | SplitTableCellTypes.Bottom))
                            != SplitTableCellTypes.Horizontally)
                        {
                            if ((splitModeAlowed & SplitTableCellTypes.Top) == SplitTableCellTypes.Top)
                            {
                                aMenuItems.CreateItem(Lang_Table_CellSplitUp,
                                                      pi_OnStandardActionExecuteTable,
                                                      "table_cell_split_top",
                                                      Resources.table_cellsplitup).DividerBefore = mergeOptionsCreated && !addedInDivision;
                                addedInDivision = true; mergeOptionsCreated = true;
                            }
                            if ((splitModeAlowed & SplitTableCellTypes.Bottom) == SplitTableCellTypes.Bottom)
                            {
                                aMenuItems.CreateItem(Lang_Table_CellSplitDown,
                                                      pi_OnStandardActionExecuteTable,
                                                      "table_cell_split_bottom",
                                                      Resources.table_cellsplitdn).DividerBefore = mergeOptionsCreated && !addedInDivision;
                                addedInDivision = true; mergeOptionsCreated = true;
                            }
                        }
                        else
                        {
                            aMenuItems.CreateItem(Lang_Table_CellSplitVertical,
                                                  pi_OnStandardActionExecuteTable,
                                                  "table_cell_split_bottom",
                                                  Resources.table_cellsplitvert).DividerBefore = mergeOptionsCreated && !addedInDivision;
                            addedInDivision = true; mergeOptionsCreated = true;
                        }
                    }
                }


                // The td/th flip gets a divider whenever any merge or split item came before it.
                aMenuItems.CreateItem(Lang_Table_CellFlipThTd,
                                      pi_OnStandardActionExecuteTable,
                                      "table_cell_change_type",
                                      Resources.table_celltdth).DividerBefore = mergeOptionsCreated;

                // The cell insert and remove items always form the last group, opened by its own
                // divider.
                aMenuItems.CreateItem(Lang_Table_CellInsertBefore,
                                      pi_OnStandardActionExecuteTable,
                                      "table_cell_insert_before",
                                      Resources.table_cellinsertbefore).DividerBefore = true;
                aMenuItems.CreateItem(Lang_Table_CellInsertAfter,
                                      pi_OnStandardActionExecuteTable,
                                      "table_cell_insert_after",
                                      Resources.table_cellinsertafter);

                aMenuItems.CreateItem(Lang_Table_CellRemove,
                                      pi_OnStandardActionExecuteTable,
                                      "table_cell_remove",
                                      Resources.table_cellremove);
            }
        }
    }
}
