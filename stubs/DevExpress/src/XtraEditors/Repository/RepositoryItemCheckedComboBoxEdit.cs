// Stand-in for the DevExpress WinForms suite: RepositoryItemCheckedComboBoxEdit, the settings and items of an editor whose drop-down is a checked list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The value is the checked items' values joined with SeparatorChar and a space ("a, b").
    /// Items are added by code or made from DataSource (ValueMember: the value, DisplayMember:
    /// the text). The text shown is the checked items' descriptions, joined the same way.
    /// </summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        readonly CheckedListBoxItemCollection _Items = new CheckedListBoxItemCollection();
        object _DataSource;
        string _DisplayMember = string.Empty;
        string _ValueMember = string.Empty;
        IBindingList _BoundList;

        public RepositoryItemCheckedComboBoxEdit()
        {
            SeparatorChar = ',';
            SelectAllItemVisible = true;
            SelectAllItemCaption = "(Select All)";
            DropDownRows = 7;
            _Items.ListChanged += delegate { OnPropertiesChanged(); };
        }

        public override string EditorTypeName
        {
            get { return "CheckedComboBoxEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CheckedListBoxItemCollection Items
        {
            get { return _Items; }
        }

        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                LoadItemsFromDataSource();
            }
        }

        [DefaultValue("")]
        public string DisplayMember
        {
            get { return _DisplayMember; }
            set
            {
                _DisplayMember = value ?? string.Empty;
                if (_DataSource != null) LoadItemsFromDataSource();
            }
        }

        [DefaultValue("")]
        public string ValueMember
        {
            get { return _ValueMember; }
            set
            {
                _ValueMember = value ?? string.Empty;
                if (_DataSource != null) LoadItemsFromDataSource();
            }
        }

        [DefaultValue(',')]
        public char SeparatorChar { get; set; }

        /// <summary>The drop-down starts with a row that checks or unchecks every item.</summary>
        [DefaultValue(true)]
        public bool SelectAllItemVisible { get; set; }

        public string SelectAllItemCaption { get; set; }

        /// <summary>Rows the drop-down shows before it scrolls.</summary>
        [DefaultValue(7)]
        public int DropDownRows { get; set; }

        /// <summary>The items the drop-down lists (those of Items, made from DataSource when one is set).</summary>
        public CheckedListBoxItemCollection GetItems()
        {
            return _Items;
        }

        /// <summary>The value the checked items make.</summary>
        public object GetCheckedItemsValue()
        {
            List<string> values = new List<string>();
            foreach (CheckedListBoxItem item in _Items)
                if (item.CheckState == CheckState.Checked) values.Add(Convert.ToString(item.Value));
            return string.Join(SeparatorChar + " ", values.ToArray());
        }

        /// <summary>Checks the items whose values the value names and unchecks the others.</summary>
        public void SetItemsCheckedByValue(object editValue)
        {
            HashSet<string> values = new HashSet<string>(SplitValue(editValue));
            _Items.BeginUpdate();
            try
            {
                foreach (CheckedListBoxItem item in _Items)
                    item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            }
            finally
            {
                _Items.EndUpdate();
            }
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            List<string> values = SplitValue(editValue);
            if (values.Count == 0) return NullText;
            StringBuilder text = new StringBuilder();
            foreach (string value in values)
            {
                CheckedListBoxItem item = FindItem(value);
                if (text.Length > 0) text.Append(SeparatorChar).Append(' ');
                text.Append(item != null ? item.ToString() : value);
            }
            return text.ToString();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                // The drop-down stays this editor's own checked list (the copied item's is none or another editor's).
                PopupContainerControl popup = PopupControl;
                base.Assign(item);
                PopupControl = popup;
                RepositoryItemCheckedComboBoxEdit source = item as RepositoryItemCheckedComboBoxEdit;
                if (source == null) return;
                SeparatorChar = source.SeparatorChar;
                SelectAllItemVisible = source.SelectAllItemVisible;
                SelectAllItemCaption = source.SelectAllItemCaption;
                DropDownRows = source.DropDownRows;
                _DisplayMember = source.DisplayMember;
                _ValueMember = source.ValueMember;
                _Items.BeginUpdate();
                _Items.Clear();
                foreach (CheckedListBoxItem i in source.Items) _Items.Add(new CheckedListBoxItem(i.Value, i.Description, i.CheckState, i.Enabled));
                _Items.EndUpdate();
                if (source.DataSource != null) DataSource = source.DataSource;
            }
            finally
            {
                EndUpdate();
            }
        }

        CheckedListBoxItem FindItem(string value)
        {
            foreach (CheckedListBoxItem item in _Items)
                if (Convert.ToString(item.Value) == value) return item;
            return null;
        }

        /// <summary>The values a value names: a string split at SeparatorChar, or the elements of a list.</summary>
        internal List<string> SplitValue(object editValue)
        {
            List<string> values = new List<string>();
            if (editValue == null || editValue is DBNull) return values;
            string text = editValue as string;
            if (text == null && editValue is IEnumerable)
            {
                foreach (object value in (IEnumerable)editValue) values.Add(Convert.ToString(value));
                return values;
            }
            if (text == null) text = Convert.ToString(editValue);
            foreach (string part in text.Split(SeparatorChar))
            {
                string value = part.Trim();
                if (value.Length > 0) values.Add(value);
            }
            return values;
        }

        /// <summary>Makes one item per data source row, unchecked; the editor then checks those its value names.</summary>
        void LoadItemsFromDataSource()
        {
            if (_BoundList != null) _BoundList.ListChanged -= OnBoundListChanged;
            _BoundList = null;
            if (_DataSource == null) return;
            IList rows = ListBindingHelper.GetList(_DataSource) as IList;
            if (rows == null) return;
            _BoundList = rows as IBindingList;
            if (_BoundList != null) _BoundList.ListChanged += OnBoundListChanged;
            _Items.BeginUpdate();
            try
            {
                _Items.Clear();
                foreach (object row in rows)
                {
                    object value = FieldValue(row, _ValueMember);
                    _Items.Add(new CheckedListBoxItem(value, Convert.ToString(FieldValue(row, _DisplayMember))));
                }
            }
            finally
            {
                _Items.EndUpdate();
            }
        }

        void OnBoundListChanged(object sender, ListChangedEventArgs e)
        {
            LoadItemsFromDataSource();
        }

        static object FieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(field, true);
            return property != null ? property.GetValue(row) : null;
        }
    }
}
