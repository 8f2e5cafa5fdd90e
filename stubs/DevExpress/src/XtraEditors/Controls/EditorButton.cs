// Stand-in for the DevExpress WinForms suite: EditorButton, one button of a button editor.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        ButtonPredefines _Kind;
        string _Caption;
        int _Width;
        bool _Enabled;
        bool _Visible;
        bool _IsLeft;
        Image _Image;

        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
            : this(kind, string.Empty, -1, true, true, false, ImageLocation.MiddleCenter, null, KeyShortcut.Empty, null, string.Empty, null, null, true)
        {
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            _Kind = kind;
            _Caption = caption ?? string.Empty;
            _Width = width;
            _Enabled = enabled;
            _Visible = visible;
            _IsLeft = isLeft;
            _Image = image;
            ImageLocation = imageLocation;
            Shortcut = shortcut ?? KeyShortcut.Empty;
            // The AppearanceObject passed in becomes the button's own object and is not copied, so
            // buttons built from one object share it and a change made through one shows on all of
            // them. This is how this stub works; in DevExpress each button has an appearance
            // object of its own.
            Appearance = appearance ?? new AppearanceObject();
            ToolTip = toolTip ?? string.Empty;
            Tag = tag;
            SuperTip = superTip;
            EnableImageTransparency = enableImageTransparency;
        }

        public ButtonPredefines Kind
        {
            get { return _Kind; }
            set { _Kind = value; OnChanged(); }
        }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value ?? string.Empty; OnChanged(); }
        }

        /// <summary>Width in pixels, or -1 for the default width.</summary>
        public int Width
        {
            get { return _Width; }
            set { _Width = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; OnChanged(); }
        }

        public bool IsLeft
        {
            get { return _IsLeft; }
            set { _IsLeft = value; OnChanged(); }
        }

        public Image Image
        {
            get { return _Image; }
            set { _Image = value; OnChanged(); }
        }

        public ImageLocation ImageLocation { get; set; }

        public KeyShortcut Shortcut { get; set; }

        public AppearanceObject Appearance { get; private set; }

        public string ToolTip { get; set; }

        public object Tag { get; set; }

        public SuperToolTip SuperTip { get; set; }

        public bool EnableImageTransparency { get; set; }

        /// <summary>Position in the owning collection, or -1.</summary>
        public int Index
        {
            get { return Collection == null ? -1 : Collection.IndexOf(this); }
        }

        internal EditorButtonCollection Collection { get; set; }

        /// <summary>The text shown on the button: its caption, else a sign for its kind.</summary>
        internal string DisplayCaption
        {
            get
            {
                if (!string.IsNullOrEmpty(_Caption)) return _Caption;
                switch (_Kind)
                {
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear: return "x";
                    case ButtonPredefines.Right:
                    case ButtonPredefines.SpinRight: return ">";
                    case ButtonPredefines.Left:
                    case ButtonPredefines.SpinLeft: return "<";
                    case ButtonPredefines.Up:
                    case ButtonPredefines.SpinUp: return "^";
                    case ButtonPredefines.Down:
                    case ButtonPredefines.SpinDown:
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.DropDown: return "v";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Undo: return "<-";
                    case ButtonPredefines.Redo: return "->";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.Ellipsis: return "...";
                    default: return string.Empty;
                }
            }
        }

        void OnChanged()
        {
            if (Collection != null) Collection.OnButtonChanged(this);
        }
    }
}
