// Stand-in for the DevExpress WinForms suite: RepositoryItemComboBox and ComboBoxItemCollection, the settings and list of a combo box editor.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        readonly ComboBoxItemCollection _Items;

        public RepositoryItemComboBox()
        {
            _Items = new ComboBoxItemCollection(this);
            DropDownRows = 7;
        }

        public override string EditorTypeName
        {
            get { return "ComboBoxEdit"; }
        }

        /// <summary>The values the drop-down list offers.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBoxItemCollection Items
        {
            get { return _Items; }
        }

        /// <summary>Rows the drop-down list shows without scrolling.</summary>
        [DefaultValue(7)]
        public int DropDownRows { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemComboBox source = item as RepositoryItemComboBox;
            if (source == null) return;
            _Items.Clear();
            foreach (object o in source.Items) _Items.Add(o);
            DropDownRows = source.DropDownRows;
        }

        internal void ItemsChanged()
        {
            OnPropertiesChanged();
        }
    }

    /// <summary>The items of a combo box editor's list.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        readonly RepositoryItemComboBox _Owner;
        int _UpdateLock;

        public ComboBoxItemCollection(RepositoryItemComboBox owner)
        {
            _Owner = owner;
        }

        public void AddRange(object[] items)
        {
            BeginUpdate();
            try
            {
                foreach (object item in items) Add(item);
            }
            finally
            {
                EndUpdate();
            }
        }

        public void BeginUpdate()
        {
            _UpdateLock++;
        }

        public void EndUpdate()
        {
            if (_UpdateLock > 0) _UpdateLock--;
            Changed();
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        void Changed()
        {
            if (_UpdateLock == 0 && _Owner != null) _Owner.ItemsChanged();
        }
    }
}
