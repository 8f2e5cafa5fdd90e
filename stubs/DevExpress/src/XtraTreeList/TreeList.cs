// Stand-in for the DevExpress WinForms suite: TreeList, a list with columns whose rows are nodes of a tree, and its exports.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Export;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A details ListView with one column per shown TreeListColumn and one row per node whose
    /// parents are expanded; the first cell is indented by level and marked + (collapsed) or -
    /// (expanded). Double-click, Enter, + and - expand or collapse the focused node.
    /// </summary>
    public class TreeList : ListView
    {
        readonly TreeListNodes _Nodes;
        readonly TreeListColumnCollection _Columns;
        readonly List<TreeListNode> _Shown = new List<TreeListNode>();
        int _UpdateLock;

        public TreeList()
        {
            View = System.Windows.Forms.View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
            _Nodes = new TreeListNodes(this, null);
            _Columns = new TreeListColumnCollection(this);
        }

        [Browsable(false)]
        public TreeListNodes Nodes
        {
            get { return _Nodes; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new TreeListColumnCollection Columns
        {
            get { return _Columns; }
        }

        [Browsable(false)]
        public TreeListNode FocusedNode
        {
            get
            {
                if (SelectedIndices.Count == 0) return null;
                int index = SelectedIndices[0];
                return index < _Shown.Count ? _Shown[index] : null;
            }
            set
            {
                int index = _Shown.IndexOf(value);
                SelectedIndices.Clear();
                if (index >= 0)
                {
                    Items[index].Selected = true;
                    Items[index].Focused = true;
                }
            }
        }

        /// <summary>Adds a node with the column values under the parent (null for a root node).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNodes target = parentNode != null ? parentNode.Nodes : _Nodes;
            return target.Add(nodeData as object[] ?? new[] { nodeData });
        }

        public void ClearNodes()
        {
            _Nodes.Clear();
        }

        public new void BeginUpdate()
        {
            _UpdateLock++;
            base.BeginUpdate();
        }

        public new void EndUpdate()
        {
            if (_UpdateLock > 0) _UpdateLock--;
            base.EndUpdate();
            if (_UpdateLock == 0) RefreshRows();
        }

        public void ExpandAll()
        {
            BeginUpdate();
            foreach (TreeListNode node in _Nodes) node.ExpandAll();
            EndUpdate();
        }

        public void ExportToText(string filePath)
        {
            TableExporter.ExportToText(CreateExportTable(), filePath);
        }

        public void ExportToHtml(string filePath)
        {
            TableExporter.ExportToHtml(CreateExportTable(), filePath);
        }

        public void ExportToXml(string filePath)
        {
            TableExporter.ExportToXml(CreateExportTable(), filePath);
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

        List<TreeListColumn> ShownColumns()
        {
            List<TreeListColumn> list = new List<TreeListColumn>();
            foreach (TreeListColumn c in _Columns) if (c.Visible) list.Add(c);
            list.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            return list;
        }

        internal void RefreshColumns()
        {
            base.Columns.Clear();
            foreach (TreeListColumn c in ShownColumns()) base.Columns.Add(c.GetCaption(), c.Width);
            RefreshRows();
        }

        internal void RefreshRows()
        {
            if (_UpdateLock > 0) return;
            TreeListNode focused = FocusedNode;
            _Shown.Clear();
            AddShown(_Nodes);
            List<TreeListColumn> columns = ShownColumns();
            base.BeginUpdate();
            try
            {
                Items.Clear();
                foreach (TreeListNode node in _Shown)
                {
                    ListViewItem item = new ListViewItem(RowTexts(node, columns, true));
                    item.Tag = node;
                    Items.Add(item);
                }
            }
            finally
            {
                base.EndUpdate();
            }
            if (focused != null) FocusedNode = focused;
        }

        void AddShown(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                _Shown.Add(node);
                if (node.Expanded) AddShown(node.Nodes);
            }
        }

        static string[] RowTexts(TreeListNode node, List<TreeListColumn> columns, bool marked)
        {
            string[] texts = new string[Math.Max(1, columns.Count)];
            for (int i = 0; i < columns.Count; i++) texts[i] = node.GetDisplayText(columns[i]);
            if (marked)
                texts[0] = new string(' ', node.Level * 3) + (node.HasChildren ? (node.Expanded ? "- " : "+ ") : "  ") + texts[0];
            return texts;
        }

        void ToggleFocused(bool? expand)
        {
            TreeListNode node = FocusedNode;
            if (node == null || !node.HasChildren) return;
            node.Expanded = expand ?? !node.Expanded;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            ToggleFocused(null);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Right) { ToggleFocused(true); e.Handled = true; }
            else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Left) { ToggleFocused(false); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter) { ToggleFocused(null); e.Handled = true; }
        }

        /// <summary>Every node, expanded or not, with its level.</summary>
        ExportTable CreateExportTable()
        {
            ExportTable table = new ExportTable();
            List<TreeListColumn> columns = ShownColumns();
            foreach (TreeListColumn c in columns) table.Headers.Add(c.GetCaption());
            AddExportRows(table, _Nodes, columns);
            return table;
        }

        static void AddExportRows(ExportTable table, TreeListNodes nodes, List<TreeListColumn> columns)
        {
            foreach (TreeListNode node in nodes)
            {
                table.AddRow(RowTexts(node, columns, false), node.Level);
                AddExportRows(table, node.Nodes, columns);
            }
        }
    }
}
