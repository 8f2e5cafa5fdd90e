// Stand-in for the DevExpress WinForms suite: BarCheckItem, a bar item that toggles Checked when clicked.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarCheckItem : BarItem
    {
        bool _Checked;

        public BarCheckItem()
        {
        }

        public BarCheckItem(BarManager manager, bool check)
        {
            Manager = manager;
            _Checked = check;
            if (manager != null) manager.Items.Add(this);
        }

        [DefaultValue(false), Bindable(true)]
        public bool Checked
        {
            get { return _Checked; }
            set
            {
                if (_Checked == value) return;
                _Checked = value;
                OnItemChanged();
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, null));
            }
        }

        /// <summary>Group of check items of which at most one is checked; 0 for none.</summary>
        [DefaultValue(0)]
        public int GroupIndex { get; set; }

        public event ItemClickEventHandler CheckedChanged;

        protected override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            if (Checked && GroupIndex != 0 && Manager != null)
            {
                foreach (BarItem item in Manager.Items)
                {
                    BarCheckItem other = item as BarCheckItem;
                    if (other != null && other != this && other.GroupIndex == GroupIndex) other.Checked = false;
                }
            }
            base.OnClick(link);
        }
    }
}
