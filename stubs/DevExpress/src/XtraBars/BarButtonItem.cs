// Stand-in for the DevExpress WinForms suite: BarButtonItem, a clickable bar item (a check button with ButtonStyle Check).
using System;
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
        bool _Down;

        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager manager, string caption)
        {
            Manager = manager;
            Caption = caption;
            if (manager != null) manager.Items.Add(this);
        }

        [DefaultValue(BarButtonStyle.Default)]
        public BarButtonStyle ButtonStyle { get; set; }

        /// <summary>Pressed state of a Check-style button.</summary>
        [DefaultValue(false)]
        public bool Down
        {
            get { return _Down; }
            set
            {
                if (_Down == value) return;
                _Down = value;
                OnItemChanged();
                if (DownChanged != null) DownChanged(this, new ItemClickEventArgs(this, null));
            }
        }

        /// <summary>Shown under a DropDown-style button.</summary>
        [DefaultValue(null)]
        public PopupMenu DropDownControl { get; set; }

        [DefaultValue(false)]
        public bool ActAsDropDown { get; set; }

        public event ItemClickEventHandler DownChanged;

        protected override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !Down;
            base.OnClick(link);
        }
    }
}
