// Stand-in for the DevExpress WinForms suite: the column chooser of a grid view, a window listing its columns with a check box for each shown one.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.Customization
{
    /// <summary>Checking a column shows it (last), unchecking hides it.</summary>
    internal class ColumnCustomizationForm : Form
    {
        readonly GridView _View;
        readonly CheckedListBox _List = new CheckedListBox();
        readonly List<GridColumn> _Columns = new List<GridColumn>();

        public ColumnCustomizationForm(GridView view)
        {
            _View = view;
            Text = "Customization";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            _List.Dock = DockStyle.Fill;
            _List.CheckOnClick = true;
            foreach (GridColumn column in view.Columns)
            {
                _Columns.Add(column);
                _List.Items.Add(column.GetTextCaption(), column.Visible);
            }
            _List.ItemCheck += List_ItemCheck;
            Controls.Add(_List);
        }

        void List_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            GridColumn column = _Columns[e.Index];
            if (e.NewValue == CheckState.Checked)
            {
                int last = -1;
                foreach (GridColumn c in _View.VisibleColumns) last = Math.Max(last, c.VisibleIndex);
                column.VisibleIndex = last + 1;
            }
            else
            {
                column.Visible = false;
            }
        }
    }
}
