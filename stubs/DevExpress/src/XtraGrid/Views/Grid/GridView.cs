// Stand-in for the DevExpress WinForms suite: GridView, the table view of a grid control, and its exports.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.Customization;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Imitates the DevExpress GridView by driving the grid control through WinForms DataGridView
    /// members: rows, cell formatting and painting events, and hit tests. DevExpress draws its own
    /// grid view and has no DataGridView underneath. OnGridControlChanged moves the event hooks
    /// from the previous control to the new one. CellFormatting then applies the even and odd row
    /// colours, RowStyle, the format conditions and RowCellStyle, in that order.
    /// </summary>
    public class GridView : ColumnView
    {
        public GridView()
        {
        }

        public GridView(GridControl ownerGrid)
            : this()
        {
            GridControl = ownerGrid;
        }

        GridControl _HookedControl;
        GridOptionsSelection _OptionsSelection;
        GridOptionsView _OptionsView;
        int _LastFocusedRowHandle = GridControl.InvalidRowHandle;
        int _UpdateLock;
        int _SelectionLock;
        bool _SelectionChangedPending;
        ColumnCustomizationForm _CustomizationForm;

        public GridOptionsSelection OptionsSelection
        {
            get { return _OptionsSelection ?? (_OptionsSelection = new GridOptionsSelection(this)); }
        }

        public GridOptionsView OptionsView
        {
            get { return _OptionsView ?? (_OptionsView = new GridOptionsView(this)); }
        }

        GridOptionsBehavior _OptionsBehavior;
        GridOptionsNavigation _OptionsNavigation;
        GridOptionsCustomization _OptionsCustomization;
        readonly GridOptionsMenu _OptionsMenu = new GridOptionsMenu();
        readonly GridOptionsFilter _OptionsFilter = new GridOptionsFilter();
        readonly OptionsLayoutGrid _OptionsLayout = new OptionsLayoutGrid();
        BorderStyles _BorderStyle = BorderStyles.Default;
        ScrollVisibility _VertScrollVisibility = ScrollVisibility.Auto;
        int _State;
        int _HotRowHandle = GridControl.InvalidRowHandle;

        /// <summary>The view state of an incremental search (SetState).</summary>
        const int StateIncrementalSearch = 10;
        GridColumnSortInfoCollection _SortInfo;
        readonly StyleFormatConditionCollection _FormatConditions = new StyleFormatConditionCollection();

        public GridOptionsBehavior OptionsBehavior
        {
            get { return _OptionsBehavior ?? (_OptionsBehavior = new GridOptionsBehavior(this)); }
        }

        public GridOptionsNavigation OptionsNavigation
        {
            get { return _OptionsNavigation ?? (_OptionsNavigation = new GridOptionsNavigation(this)); }
        }

        /// <summary>What the user may change in the layout; AllowSort and AllowColumnMoving reach the column headers.</summary>
        public GridOptionsCustomization OptionsCustomization
        {
            get { return _OptionsCustomization ?? (_OptionsCustomization = new GridOptionsCustomization(this)); }
        }

        public GridOptionsMenu OptionsMenu
        {
            get { return _OptionsMenu; }
        }

        public GridOptionsFilter OptionsFilter
        {
            get { return _OptionsFilter; }
        }

        /// <summary>What SaveLayoutToStream / RestoreLayoutFromStream write and read when given no options.</summary>
        public OptionsLayoutGrid OptionsLayout
        {
            get { return _OptionsLayout; }
        }

        /// <summary>The border of the grid control: none for NoBorder, sunken for Style3D, a line otherwise.</summary>
        public BorderStyles BorderStyle
        {
            get { return _BorderStyle; }
            set
            {
                _BorderStyle = value;
                ApplyBorderAndScrollBars();
            }
        }

        /// <summary>Never hides the grid control's vertical scroll bar.</summary>
        public ScrollVisibility VertScrollVisibility
        {
            get { return _VertScrollVisibility; }
            set
            {
                _VertScrollVisibility = value;
                ApplyBorderAndScrollBars();
            }
        }

        /// <summary>The field shown as a preview text under each row (OptionsView.ShowPreview).</summary>
        [DefaultValue("")]
        public string PreviewFieldName { get; set; }

        /// <summary>With OptionsView.ShowPreview the rows are a line taller, the cells keep above that line and the preview text is written in it.</summary>
        internal void ApplyPreview()
        {
            if (GridControl == null) return;
            int preview = OptionsView.ShowPreview ? GridControl.Font.Height + 4 : 0;
            GridControl.RowTemplate.Height += preview - GridControl.RowsDefaultCellStyle.Padding.Bottom;
            GridControl.RowsDefaultCellStyle.Padding = new Padding(0, 0, 0, preview);
            foreach (DataGridViewRow row in GridControl.Rows) row.Height = GridControl.RowTemplate.Height;
        }

        void GridControl_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!OptionsView.ShowPreview) return;
            int preview = GridControl.RowsDefaultCellStyle.Padding.Bottom;
            Rectangle bounds = new Rectangle(e.RowBounds.X, e.RowBounds.Bottom - preview, e.RowBounds.Width, preview);
            DataGridViewCellStyle style = GridControl.DefaultCellStyle;
            TextRenderer.DrawText(e.Graphics, GetRowCellDisplayText(e.RowIndex, PreviewFieldName), GridControl.Font, bounds,
                (e.State & DataGridViewElementStates.Selected) != 0 ? style.SelectionForeColor : style.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        /// <summary>Whether the view's filter applies (the stand-in has no filter; kept only).</summary>
        public bool ActiveFilterEnabled { get; set; } = true;

        void ApplyBorderAndScrollBars()
        {
            if (GridControl == null) return;
            switch (_BorderStyle)
            {
                case BorderStyles.NoBorder: GridControl.BorderStyle = System.Windows.Forms.BorderStyle.None; break;
                case BorderStyles.Style3D: GridControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D; break;
                default: GridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; break;
            }
            // Always maps to ScrollBars.Both here, and with that setting DataGridView shows the
            // vertical bar only when the rows overflow. In DevExpress, ScrollVisibility.Always
            // keeps the bar shown at all times.
            GridControl.ScrollBars = _VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
        }

        /// <summary>The appearances of the grid view's parts.</summary>
        public new GridViewAppearances Appearance
        {
            get { return (GridViewAppearances)base.Appearance; }
        }

        protected override BaseAppearanceCollection CreateAppearance()
        {
            return new GridViewAppearances();
        }

        /// <summary>The grid control marks the whole focused row; the style is kept only.</summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>The name of the painter the view is drawn with (kept only).</summary>
        public string PaintStyleName { get; set; }

        /// <summary>The columns the rows are sorted by: the sort of the bound data view.</summary>
        public GridColumnSortInfoCollection SortInfo
        {
            get { return _SortInfo ?? (_SortInfo = new GridColumnSortInfoCollection(this)); }
        }

        /// <summary>The appearances given to the cells whose values meet a condition.</summary>
        public StyleFormatConditionCollection FormatConditions
        {
            get { return _FormatConditions; }
        }

        /// <summary>Sorts the data view the grid control is bound to by SortInfo.</summary>
        internal void ApplySortInfo()
        {
            if (GridControl == null || _SortInfo == null || _SortInfo.Count == 0 || GridControl.DataSource == null) return;
            DataView view = ListBindingHelper.GetList(GridControl.DataSource, GridControl.DataMember) as DataView;
            if (view == null || view.Table == null) return;
            List<string> parts = new List<string>();
            foreach (GridColumnSortInfo info in _SortInfo)
            {
                if (info.Column == null || info.SortOrder == ColumnSortOrder.None || !view.Table.Columns.Contains(info.Column.FieldName)) continue;
                parts.Add("[" + info.Column.FieldName + "]" + (info.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC"));
            }
            if (parts.Count > 0) view.Sort = string.Join(", ", parts.ToArray());
        }

        /// <summary>The colours of the format conditions that the row's values meet.</summary>
        void ApplyFormatConditions(DataGridViewCellFormattingEventArgs e)
        {
            if (_FormatConditions.Count == 0 || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridColumn column = GridControl.Columns[e.ColumnIndex].Tag as GridColumn;
            foreach (StyleFormatCondition condition in _FormatConditions)
            {
                if (condition.Column == null || (!condition.ApplyToRow && condition.Column != column)) continue;
                if (!condition.Matches(GetRow(e.RowIndex), GetRowCellValue(e.RowIndex, condition.Column))) continue;
                AppearanceObject appearance = condition.Appearance;
                if (appearance.Options.UseBackColor)
                {
                    e.CellStyle.BackColor = appearance.BackColor;
                    e.CellStyle.SelectionBackColor = appearance.BackColor;
                }
                if (appearance.Options.UseForeColor)
                {
                    e.CellStyle.ForeColor = appearance.ForeColor;
                    e.CellStyle.SelectionForeColor = appearance.ForeColor;
                }
                if (appearance.Options.UseFont && appearance.Font != null) e.CellStyle.Font = appearance.Font;
            }
        }

        /// <summary>Mouse and key events of the grid control, raised with the view as sender.</summary>
        public event MouseEventHandler MouseDown;

        public event MouseEventHandler MouseMove;

        public event KeyEventHandler KeyDown;

        public event EventHandler DoubleClick;

        public event EventHandler Click;

        /// <summary>Raised for each row before it is painted; the colours set are what the row shows.</summary>
        public event RowStyleEventHandler RowStyle;

        /// <summary>Raised before a column header is painted; the colours set are what the header shows.</summary>
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;

        /// <summary>Raised when the grid control's current cell moves to another row.</summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        /// <summary>Raised when the selected rows change; once per BeginSelection/EndSelection.</summary>
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;

        /// <summary>Raised for each cell before it is painted; the appearance set is what the cell shows.</summary>
        public event RowCellStyleEventHandler RowCellStyle;

        public event EventHandler ShowCustomizationForm;

        public event EventHandler HideCustomizationForm;

        protected override void OnGridControlChanged()
        {
            base.OnGridControlChanged();
            if (_HookedControl != null)
            {
                _HookedControl.MouseDown -= GridControl_MouseDown;
                _HookedControl.MouseMove -= GridControl_MouseMove;
                _HookedControl.KeyDown -= GridControl_KeyDown;
                _HookedControl.DoubleClick -= GridControl_DoubleClick;
                _HookedControl.Click -= GridControl_Click;
                _HookedControl.KeyPress -= GridControl_KeyPress;
                _HookedControl.CellMouseEnter -= GridControl_CellMouseEnter;
                _HookedControl.MouseLeave -= GridControl_MouseLeave;
                _HookedControl.CellPainting -= GridControl_CellPainting;
                _HookedControl.CurrentCellChanged -= GridControl_CurrentCellChanged;
                _HookedControl.SelectionChanged -= GridControl_SelectionChanged;
                _HookedControl.CellFormatting -= GridControl_CellFormatting;
                _HookedControl.RowPostPaint -= GridControl_RowPostPaint;
            }
            _HookedControl = GridControl;
            if (_HookedControl != null)
            {
                _HookedControl.MultiSelect = OptionsSelection.MultiSelect;
                _HookedControl.ReadOnly = !OptionsBehavior.Editable;
                _HookedControl.MouseDown += GridControl_MouseDown;
                _HookedControl.MouseMove += GridControl_MouseMove;
                _HookedControl.KeyDown += GridControl_KeyDown;
                _HookedControl.DoubleClick += GridControl_DoubleClick;
                _HookedControl.Click += GridControl_Click;
                _HookedControl.KeyPress += GridControl_KeyPress;
                _HookedControl.CellMouseEnter += GridControl_CellMouseEnter;
                _HookedControl.MouseLeave += GridControl_MouseLeave;
                _HookedControl.CellPainting += GridControl_CellPainting;
                _HookedControl.CurrentCellChanged += GridControl_CurrentCellChanged;
                _HookedControl.SelectionChanged += GridControl_SelectionChanged;
                _HookedControl.CellFormatting += GridControl_CellFormatting;
                _HookedControl.RowPostPaint += GridControl_RowPostPaint;
                if (_BorderStyle != BorderStyles.Default || _VertScrollVisibility != ScrollVisibility.Auto) ApplyBorderAndScrollBars();
            }
        }

        void GridControl_Click(object sender, EventArgs e)
        {
            if (Click != null) Click(this, e);
        }

        void GridControl_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex == _HotRowHandle) return;
            _HotRowHandle = e.RowIndex;
            OnRowMouseEnter(e.RowIndex);
        }

        void GridControl_MouseLeave(object sender, EventArgs e)
        {
            _HotRowHandle = GridControl.InvalidRowHandle;
        }

        /// <summary>
        /// The mouse moved onto another row. In a dropdown (a grid in a popup form) the row under
        /// the mouse gets the focus, so that the row to be picked follows the mouse.
        /// </summary>
        protected virtual void OnRowMouseEnter(int rowHandle)
        {
            if (GridControl != null && GridControl.FindForm() is DevExpress.XtraEditors.Popup.PopupBaseForm) FocusedRowHandle = rowHandle;
        }

        /// <summary>Typed letters go to the incremental search (OptionsBehavior.AllowIncrementalSearch).</summary>
        void GridControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!OptionsBehavior.AllowIncrementalSearch || GridControl.IsCurrentCellInEditMode) return;
            string text = _State == StateIncrementalSearch ? IncrementalText : string.Empty;
            if (e.KeyChar == '\b')
            {
                if (text.Length == 0) return;
                text = text.Substring(0, text.Length - 1);
            }
            else if (e.KeyChar == (char)27)
            {
                SetState(0);
                IncrementalText = string.Empty;
                return;
            }
            else if (char.IsControl(e.KeyChar))
            {
                return;
            }
            else
            {
                text += e.KeyChar;
            }
            if (DoIncrementalSearch(text)) e.Handled = true;
        }

        /// <summary>The text typed so far in the incremental search; empty when none runs.</summary>
        [Browsable(false)]
        public string IncrementalText { get; protected set; } = string.Empty;

        /// <summary>Sets the view's state; state 10 is an incremental search going on.</summary>
        protected void SetState(int state)
        {
            _State = state;
        }

        /// <summary>
        /// Focuses the first row from the focused one on whose focused cell begins with text (an
        /// empty text ends the search). Returns whether the key was used; a text no row matches
        /// leaves the focus and the typed text as they were.
        /// </summary>
        protected virtual bool DoIncrementalSearch(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                SetState(0);
                IncrementalText = string.Empty;
                return true;
            }
            int row = FindRow(new FindRowArgs(Math.Max(0, FocusedRowHandle), FocusedColumn, text, true), null);
            if (row == GridControl.InvalidRowHandle) return true;
            SetState(StateIncrementalSearch);
            IncrementalText = text;
            FocusedRowHandle = row;
            SelectFocusedRowCore();
            SetState(StateIncrementalSearch);
            IncrementalText = text;
            return true;
        }

        /// <summary>
        /// The row args describe (see FindRowArgs), or GridControl.InvalidRowHandle; callback, when
        /// given, is called with args once the search is done.
        /// </summary>
        protected int FindRow(FindRowArgs args, Action<FindRowArgs> callback)
        {
            GridColumn column = args.Column;
            if (column == null)
            {
                IList<GridColumn> shown = VisibleColumns;
                column = shown.Count > 0 ? shown[0] : null;
            }
            int count = RowCount;
            args.RowHandle = GridControl.InvalidRowHandle;
            if (column != null && count > 0)
            {
                int r = args.StartRowHandle < 0 ? (args.Down ? 0 : count - 1) : Math.Min(args.StartRowHandle, count - 1);
                for (; r >= 0 && r < count; r += args.Down ? 1 : -1)
                {
                    if (!GetRowCellDisplayText(r, column).StartsWith(args.Text, StringComparison.CurrentCultureIgnoreCase)) continue;
                    args.RowHandle = r;
                    break;
                }
            }
            if (callback != null) callback(args);
            return args.RowHandle;
        }

        /// <summary>Makes the focused row the selected one (one of the selected ones with multi-select).</summary>
        protected void SelectFocusedRowCore()
        {
            int row = FocusedRowHandle;
            if (GridControl == null || row < 0 || row >= GridControl.Rows.Count) return;
            if (!IsMultiSelect) GridControl.ClearSelection();
            GridControl.Rows[row].Selected = true;
        }

        /// <summary>Raises CustomDrawColumnHeader and paints the header with the colours it left.</summary>
        void GridControl_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawColumnHeader == null || e.RowIndex != -1 || e.ColumnIndex < 0) return;
            GridColumn column = GridControl.Columns[e.ColumnIndex].Tag as GridColumn;
            AppearanceObject appearance = new AppearanceObject();
            appearance.BackColor = e.CellStyle.BackColor;
            appearance.ForeColor = e.CellStyle.ForeColor;
            appearance.Font = e.CellStyle.Font;
            CustomDrawColumnHeader(this, new ColumnHeaderCustomDrawEventArgs(e.Graphics, e.CellBounds, column, appearance));
            if (appearance.BackColor == e.CellStyle.BackColor && appearance.ForeColor == e.CellStyle.ForeColor && appearance.Font == e.CellStyle.Font) return;
            e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Font != null) e.CellStyle.Font = appearance.Font;
            using (SolidBrush brush = new SolidBrush(appearance.BackColor)) e.Graphics.FillRectangle(brush, e.CellBounds);
            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Background);
            e.Handled = true;
        }

        /// <summary>The even / odd row colours (OptionsView) and then those RowStyle handlers set.</summary>
        void ApplyRowStyle(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            AppearanceObject rowAppearance = null;
            if (e.RowIndex % 2 == 0 && OptionsView.EnableAppearanceEvenRow) rowAppearance = Appearance.EvenRow;
            if (e.RowIndex % 2 == 1 && OptionsView.EnableAppearanceOddRow) rowAppearance = Appearance.OddRow;
            if (rowAppearance != null)
            {
                if (!rowAppearance.BackColor.IsEmpty) e.CellStyle.BackColor = rowAppearance.BackColor;
                if (!rowAppearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = rowAppearance.ForeColor;
            }
            if (RowStyle == null) return;
            AppearanceObject appearance = new AppearanceObject();
            appearance.BackColor = e.CellStyle.BackColor;
            appearance.ForeColor = e.CellStyle.ForeColor;
            appearance.Font = e.CellStyle.Font;
            // This stub raises RowStyle from CellFormatting, so it runs once for every cell of a
            // row each time that cell is formatted, starting from that cell's colours. DevExpress
            // raises RowStyle once per row.
            RowStyle(this, new RowStyleEventArgs(e.RowIndex, appearance));
            e.CellStyle.BackColor = appearance.BackColor;
            e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Font != null) e.CellStyle.Font = appearance.Font;
        }

        public override BaseViewInfo GetViewInfo()
        {
            return new GridViewInfo(this);
        }

        /// <summary>Opens the editor of the focused cell (when the view is editable).</summary>
        public void ShowEditor()
        {
            if (GridControl == null || GridControl.CurrentCell == null || !OptionsBehavior.Editable) return;
            GridControl.BeginEdit(true);
        }

        /// <summary>Ends the edit of the focused cell and writes the focused row's changes to the data source.</summary>
        public bool UpdateCurrentRow()
        {
            if (GridControl == null) return false;
            if (!GridControl.EndEdit()) return false;
            if (GridControl.DataSource != null && GridControl.BindingContext != null)
            {
                CurrencyManager manager = GridControl.BindingContext[GridControl.DataSource, GridControl.DataMember] as CurrencyManager;
                if (manager != null) manager.EndCurrentEdit();
            }
            return true;
        }

        void GridControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseDown != null) MouseDown(this, DXMouseEventArgs.GetMouseArgs(e));
        }

        void GridControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseMove != null) MouseMove(this, DXMouseEventArgs.GetMouseArgs(e));
        }

        void GridControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDown != null) KeyDown(this, e);
        }

        void GridControl_DoubleClick(object sender, EventArgs e)
        {
            if (DoubleClick != null) DoubleClick(this, e);
        }

        void GridControl_CurrentCellChanged(object sender, EventArgs e)
        {
            int focused = FocusedRowHandle;
            if (focused == _LastFocusedRowHandle) return;
            // Moving the focus ends an incremental search.
            SetState(0);
            IncrementalText = string.Empty;
            int prev = _LastFocusedRowHandle;
            _LastFocusedRowHandle = focused;
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        void GridControl_SelectionChanged(object sender, EventArgs e)
        {
            if (_SelectionLock > 0)
            {
                _SelectionChangedPending = true;
                return;
            }
            if (SelectionChanged != null) SelectionChanged(this, new DevExpress.Data.SelectionChangedEventArgs());
        }

        void GridControl_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ApplyRowStyle(e);
            ApplyFormatConditions(e);
            if (RowCellStyle == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridColumn column = GridControl.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null) return;
            AppearanceObject appearance = new AppearanceObject();
            appearance.BackColor = e.CellStyle.BackColor;
            appearance.ForeColor = e.CellStyle.ForeColor;
            appearance.Font = e.CellStyle.Font;
            RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, column, appearance));
            if (appearance.BackColor != e.CellStyle.BackColor)
            {
                e.CellStyle.BackColor = appearance.BackColor;
                e.CellStyle.SelectionBackColor = appearance.BackColor;
            }
            if (appearance.ForeColor != e.CellStyle.ForeColor)
            {
                e.CellStyle.ForeColor = appearance.ForeColor;
                e.CellStyle.SelectionForeColor = appearance.ForeColor;
            }
            if (appearance.Font != null) e.CellStyle.Font = appearance.Font;
        }

        [Browsable(false)]
        public bool IsMultiSelect
        {
            get { return OptionsSelection.MultiSelect; }
        }

        [Browsable(false)]
        public bool IsEmpty
        {
            get { return RowCount == 0; }
        }

        [Browsable(false)]
        public int SelectedRowsCount
        {
            get { return GridControl == null ? 0 : GridControl.SelectedRows.Count; }
        }

        /// <summary>The handles of the selected rows, in ascending order.</summary>
        public int[] GetSelectedRows()
        {
            List<int> result = new List<int>();
            if (GridControl != null)
            {
                foreach (DataGridViewRow r in GridControl.SelectedRows) result.Add(r.Index);
            }
            result.Sort();
            return result.ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            if (GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Rows.Count) GridControl.Rows[rowHandle].Selected = true;
        }

        public void ClearSelection()
        {
            if (GridControl != null) GridControl.ClearSelection();
        }

        /// <summary>Selection changes between the two calls raise SelectionChanged once, at the end.</summary>
        public void BeginSelection()
        {
            _SelectionLock++;
        }

        public void EndSelection()
        {
            if (_SelectionLock > 0) _SelectionLock--;
            if (_SelectionLock == 0 && _SelectionChangedPending)
            {
                _SelectionChangedPending = false;
                if (SelectionChanged != null) SelectionChanged(this, new DevExpress.Data.SelectionChangedEventArgs());
            }
        }

        /// <summary>The grid control's layout is suspended between the two calls and repainted at the end.</summary>
        public void BeginUpdate()
        {
            // SuspendLayout only holds back layout, so the grid control can still repaint between
            // BeginUpdate and EndUpdate. In DevExpress, BeginUpdate stops the view from repainting
            // until EndUpdate.
            if (_UpdateLock++ == 0 && GridControl != null) GridControl.SuspendLayout();
        }

        public void EndUpdate()
        {
            if (_UpdateLock == 0) return;
            if (--_UpdateLock == 0 && GridControl != null)
            {
                GridControl.ResumeLayout();
                GridControl.Invalidate();
            }
        }

        /// <summary>The rows follow the bound data source by themselves; these lock the layout as BeginUpdate does.</summary>
        public void BeginDataUpdate()
        {
            BeginUpdate();
        }

        public void EndDataUpdate()
        {
            EndUpdate();
        }

        public void MoveFirst()
        {
            FocusedRowHandle = 0;
        }

        /// <summary>The first row scrolled into view.</summary>
        [Browsable(false)]
        public int TopRowIndex
        {
            get { return GridControl == null ? 0 : Math.Max(0, GridControl.FirstDisplayedScrollingRowIndex); }
            set
            {
                if (GridControl != null && value >= 0 && value < GridControl.Rows.Count) GridControl.FirstDisplayedScrollingRowIndex = value;
            }
        }

        /// <summary>The display text of the focused cell.</summary>
        public string GetFocusedDisplayText()
        {
            return GetRowCellDisplayText(FocusedRowHandle, FocusedColumn);
        }

        /// <summary>Copies the selected rows' display texts, tab-separated, one line per row.</summary>
        public void CopyToClipboard()
        {
            StringBuilder text = new StringBuilder();
            IList<GridColumn> columns = VisibleColumns;
            foreach (int rowHandle in GetSelectedRows())
            {
                for (int c = 0; c < columns.Count; c++)
                {
                    if (c > 0) text.Append('\t');
                    text.Append(GetRowCellDisplayText(rowHandle, columns[c]));
                }
                text.AppendLine();
            }
            if (text.Length > 0) Clipboard.SetText(text.ToString());
        }

        /// <summary>The stand-in shows no groups, so there is no grouping to clear.</summary>
        public void ClearGrouping()
        {
        }

        /// <summary>Where ColumnsCustomization shows the column chooser; empty places it by the grid.</summary>
        [Browsable(false)]
        public Rectangle CustomizationFormBounds { get; set; }

        /// <summary>Shows the column chooser.</summary>
        public void ColumnsCustomization()
        {
            if (_CustomizationForm != null)
            {
                _CustomizationForm.Activate();
                return;
            }
            _CustomizationForm = new ColumnCustomizationForm(this);
            if (!CustomizationFormBounds.IsEmpty)
                _CustomizationForm.Bounds = CustomizationFormBounds;
            else if (GridControl != null)
                _CustomizationForm.Bounds = new Rectangle(GridControl.PointToScreen(new Point(Math.Max(0, GridControl.Width - 200), Math.Max(0, GridControl.Height - 250))), new Size(200, 250));
            _CustomizationForm.FormClosed += CustomizationForm_FormClosed;
            _CustomizationForm.Show(GridControl != null ? GridControl.FindForm() : null);
            if (ShowCustomizationForm != null) ShowCustomizationForm(this, EventArgs.Empty);
        }

        /// <summary>Closes the column chooser.</summary>
        public void DestroyCustomization()
        {
            if (_CustomizationForm != null) _CustomizationForm.Close();
        }

        void CustomizationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _CustomizationForm = null;
            if (HideCustomizationForm != null) HideCustomizationForm(this, EventArgs.Empty);
        }

        /// <summary>What lies under a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo info = new GridHitInfo();
            info.HitPoint = pt;
            if (GridControl == null) return info;
            DataGridView.HitTestInfo hit = GridControl.HitTest(pt.X, pt.Y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.HitTest = GridHitTest.RowCell;
                    info.RowHandle = hit.RowIndex;
                    info.Column = GridControl.Columns[hit.ColumnIndex].Tag as GridColumn;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.HitTest = GridHitTest.RowIndicator;
                    info.RowHandle = hit.RowIndex;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitTest = GridHitTest.Column;
                    info.Column = GridControl.Columns[hit.ColumnIndex].Tag as GridColumn;
                    break;
                case DataGridViewHitTestType.None:
                    info.HitTest = GridControl.ClientRectangle.Contains(pt) ? GridHitTest.EmptyRow : GridHitTest.None;
                    break;
            }
            return info;
        }

        public void SaveLayoutToStream(Stream stream)
        {
            SaveLayoutToStream(stream, OptionsLayout);
        }

        /// <summary>Writes the columns' order, visibility and width as XML when options.Columns.StoreLayout is set.</summary>
        public void SaveLayoutToStream(Stream stream, OptionsLayoutBase options)
        {
            // This stub writes only each column's name, field, visible index and width, in its own
            // small XML form. DevExpress stores far more of the view's state in its layout, such
            // as sorting and filtering.
            OptionsLayoutGrid gridOptions = options as OptionsLayoutGrid ?? new OptionsLayoutGrid();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = false;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("layout");
                if (gridOptions.Columns.StoreLayout)
                {
                    foreach (GridColumn column in Columns)
                    {
                        writer.WriteStartElement("column");
                        writer.WriteAttributeString("name", column.Name ?? string.Empty);
                        writer.WriteAttributeString("field", column.FieldName);
                        writer.WriteAttributeString("visible_index", column.VisibleIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("width", column.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            RestoreLayoutFromStream(stream, OptionsLayout);
        }

        /// <summary>Applies a layout written by SaveLayoutToStream to the columns of the same name (or field).</summary>
        public void RestoreLayoutFromStream(Stream stream, OptionsLayoutBase options)
        {
            OptionsLayoutGrid gridOptions = options as OptionsLayoutGrid ?? new OptionsLayoutGrid();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CloseInput = false;
            using (XmlReader reader = XmlReader.Create(stream, settings))
            {
                while (reader.Read())
                {
                    if (reader.NodeType != XmlNodeType.Element || reader.Name != "column" || !gridOptions.Columns.StoreLayout) continue;
                    string name = reader.GetAttribute("name");
                    GridColumn column = !string.IsNullOrEmpty(name) ? Columns.ColumnByName(name) : Columns.ColumnByFieldName(reader.GetAttribute("field") ?? string.Empty);
                    if (column == null) continue;
                    column.Width = int.Parse(reader.GetAttribute("width") ?? column.Width.ToString(System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
                    column.VisibleIndex = int.Parse(reader.GetAttribute("visible_index") ?? "-1", System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>Writes the shown rows and columns as tab-separated text.</summary>
        public void ExportToText(string filePath)
        {
            TableExporter.ExportToText(CreateExportTable(), filePath);
        }

        public void ExportToHtml(string filePath)
        {
            TableExporter.ExportToHtml(CreateExportTable(), filePath);
        }

        public void ExportToXls(string filePath)
        {
            TableExporter.ExportToXls(CreateExportTable(), filePath);
        }

        public void ExportToXlsx(string filePath)
        {
            TableExporter.ExportToXlsx(CreateExportTable(), filePath);
        }

        public void ExportToRtf(string filePath)
        {
            TableExporter.ExportToRtf(CreateExportTable(), filePath);
        }

        public void ExportToPdf(string filePath)
        {
            TableExporter.ExportToPdf(CreateExportTable(), filePath);
        }
    }
}
