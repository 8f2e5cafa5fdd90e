// Stand-in for the DevExpress WinForms suite: BarEditItem, an editor shown on a bar; its EditValue follows the editor both ways.
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarEditItem : BarItem
    {
        object _EditValue;
        RepositoryItem _Edit;
        int _Width = 100;

        public BarEditItem()
        {
        }

        public BarEditItem(BarManager manager, RepositoryItem edit)
        {
            Manager = manager;
            _Edit = edit;
            if (manager != null) manager.Items.Add(this);
        }

        /// <summary>The settings of the editor shown for each link.</summary>
        [DefaultValue(null)]
        public RepositoryItem Edit
        {
            get { return _Edit; }
            set { _Edit = value; OnItemChanged(); }
        }

        [DefaultValue(null), Bindable(true)]
        public object EditValue
        {
            get { return _EditValue; }
            set
            {
                if (Equals(_EditValue, value)) return;
                _EditValue = value;
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }

        [DefaultValue(100)]
        public int Width
        {
            get { return _Width; }
            set { _Width = value; OnItemChanged(); }
        }

        [DefaultValue(0)]
        public int EditWidth
        {
            get { return _Width; }
            set { Width = value; }
        }

        [DefaultValue(0)]
        public int EditHeight { get; set; }

        bool _AutoFillWidth;

        /// <summary>The editor takes the width the bar has left over.</summary>
        [DefaultValue(false)]
        public bool AutoFillWidth
        {
            get { return _AutoFillWidth; }
            set { _AutoFillWidth = value; OnItemChanged(); }
        }

        public event EventHandler EditValueChanged;
    }
}
