// Stand-in for the DevExpress WinForms suite: DXMenuItem, DXSubMenuItem and DXMenuCheckItem, the entries of the menus that controls build for themselves.
using System;
using System.Drawing;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        string _Caption;

        public DXMenuItem()
            : this(string.Empty)
        {
        }

        public DXMenuItem(string caption)
        {
            _Caption = caption ?? string.Empty;
            Enabled = true;
            Visible = true;
        }

        public DXMenuItem(string caption, EventHandler click)
            : this(caption)
        {
            if (click != null) Click += click;
        }

        public DXMenuItem(string caption, EventHandler click, Image image)
            : this(caption, click)
        {
            Image = image;
        }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value ?? string.Empty; }
        }

        public object Tag { get; set; }

        public Image Image { get; set; }

        /// <summary>Draws a separator before the entry.</summary>
        public bool BeginGroup { get; set; }

        public bool Enabled { get; set; }

        public bool Visible { get; set; }

        public System.Windows.Forms.Shortcut Shortcut { get; set; }

        public event EventHandler Click;

        /// <summary>Raises Click as if the entry was chosen.</summary>
        public virtual void GenerateClickEvent()
        {
            OnClick();
        }

        protected virtual void OnClick()
        {
            if (Click != null) Click(this, EventArgs.Empty);
        }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        readonly DXMenuItemCollection _Items = new DXMenuItemCollection();

        public DXSubMenuItem()
        {
        }

        public DXSubMenuItem(string caption)
            : base(caption)
        {
        }

        public DXMenuItemCollection Items
        {
            get { return _Items; }
        }

        /// <summary>Raised before the submenu opens.</summary>
        public event EventHandler BeforePopup;

        internal void RaiseBeforePopup()
        {
            if (BeforePopup != null) BeforePopup(this, EventArgs.Empty);
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        bool _Checked;

        public DXMenuCheckItem()
        {
        }

        public DXMenuCheckItem(string caption, bool check)
            : base(caption)
        {
            _Checked = check;
        }

        public bool Checked
        {
            get { return _Checked; }
            set
            {
                if (_Checked == value) return;
                _Checked = value;
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler CheckedChanged;

        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }
    }
}
