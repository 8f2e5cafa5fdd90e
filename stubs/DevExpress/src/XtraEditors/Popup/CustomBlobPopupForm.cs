// Stand-in for the DevExpress WinForms suite: CustomBlobPopupForm and BlobCloseButtonStyle, a drop-down window with an OK button and a close button below its content.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>How the close button of a drop-down window shows: not at all, as a caption, or as a glyph.</summary>
    public enum BlobCloseButtonStyle
    {
        None,
        Caption,
        Glyph
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// Under the content a strip holds the OK button (fShowOkButton: closes accepting the value)
    /// and the close button (fCloseButtonStyle: closes dropping it); the strip is left out when
    /// neither shows. Subclasses set the two fields in their constructors; the strip is made when
    /// the window opens. The window takes PopupFormSize where its parts are above zero, else
    /// DefaultBlobFormSize.
    /// </summary>
    [ToolboxItem(false)]
    public class CustomBlobPopupForm : PopupBaseSizeableForm
    {
        const int StripHeight = 26;

        protected bool fShowOkButton;
        protected BlobCloseButtonStyle fCloseButtonStyle = BlobCloseButtonStyle.Glyph;

        Panel _Strip;
        SimpleButton _OkButton;
        SimpleButton _CloseButton;

        public CustomBlobPopupForm(PopupBaseEdit ownerEdit)
            : base(ownerEdit)
        {
        }

        public bool ShowOkButton
        {
            get { return fShowOkButton; }
        }

        public BlobCloseButtonStyle CloseButtonStyle
        {
            get { return fCloseButtonStyle; }
        }

        public SimpleButton OkButton
        {
            get
            {
                EnsureStrip();
                return _OkButton;
            }
        }

        public SimpleButton CloseButton
        {
            get
            {
                EnsureStrip();
                return _CloseButton;
            }
        }

        bool StripShown
        {
            get { return fShowOkButton || fCloseButtonStyle != BlobCloseButtonStyle.None; }
        }

        /// <summary>The size of the window when PopupFormSize does not say: content, border and button strip.</summary>
        protected virtual Size DefaultBlobFormSize
        {
            get
            {
                Control embedded = EmbeddedControl;
                Size content = embedded != null && !embedded.Size.IsEmpty ? embedded.Size : new Size(Math.Max(OwnerEdit.Width, 150), 150);
                Size size = new Size(content.Width + Padding.Horizontal, content.Height + Padding.Vertical + (StripShown ? StripHeight : 0));
                Size min = MinFormSize;
                return new Size(Math.Max(Math.Max(size.Width, min.Width), OwnerEdit.Width), Math.Max(size.Height, min.Height));
            }
        }

        protected override Size CalcFormSizeCore()
        {
            Size natural = DefaultBlobFormSize;
            Size set = Properties != null ? Properties.PopupFormSize : Size.Empty;
            return new Size(set.Width > 0 ? set.Width : natural.Width, set.Height > 0 ? set.Height : natural.Height);
        }

        protected override Rectangle ContentBounds
        {
            get
            {
                Rectangle bounds = base.ContentBounds;
                if (StripShown) bounds.Height = Math.Max(0, bounds.Height - StripHeight);
                return bounds;
            }
        }

        public override void ShowPopupForm()
        {
            EnsureStrip();
            _Strip.Visible = StripShown;
            _OkButton.Visible = fShowOkButton;
            _CloseButton.Visible = fCloseButtonStyle != BlobCloseButtonStyle.None;
            _CloseButton.Text = fCloseButtonStyle == BlobCloseButtonStyle.Glyph ? "\u00d7" : "Close";
            _CloseButton.Width = fCloseButtonStyle == BlobCloseButtonStyle.Glyph ? 24 : 64;
            base.ShowPopupForm();
        }

        void EnsureStrip()
        {
            if (_Strip != null) return;
            _Strip = new Panel();
            _Strip.Height = StripHeight;
            _Strip.Dock = DockStyle.Bottom;
            _OkButton = new SimpleButton();
            _OkButton.Text = "OK";
            _OkButton.Width = 64;
            _OkButton.Dock = DockStyle.Left;
            _OkButton.Click += delegate { OwnerEdit.ClosePopup(); };
            _CloseButton = new SimpleButton();
            _CloseButton.Dock = DockStyle.Right;
            _CloseButton.Click += delegate { OwnerEdit.CancelPopup(); };
            _Strip.Controls.Add(_OkButton);
            _Strip.Controls.Add(_CloseButton);
            _Strip.Visible = false;
            Controls.Add(_Strip);
        }
    }
}
