// Stand-in for the DevExpress WinForms suite: SimpleButton, a push button whose image can come from an ImageList or ImageCollection.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public partial class SimpleButton : BaseButton
    {
        readonly UserLookAndFeel _LookAndFeel = new UserLookAndFeel();
        readonly AppearanceObject _Appearance = new AppearanceObject();
        object _ImageList;
        int _ImageIndex = -1;

        public SimpleButton()
        {
            UseVisualStyleBackColor = true;
        }

        /// <summary>An ImageList or ImageCollection that ImageIndex picks from.</summary>
        [DefaultValue(null)]
        public new object ImageList
        {
            get { return _ImageList; }
            set
            {
                _ImageList = value;
                UpdateImage();
            }
        }

        [DefaultValue(-1)]
        public new int ImageIndex
        {
            get { return _ImageIndex; }
            set
            {
                _ImageIndex = value;
                UpdateImage();
            }
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return _LookAndFeel; }
        }

        /// <summary>Shared appearance the button takes over.</summary>
        [DefaultValue(null)]
        public IStyleController StyleController
        {
            get { return _StyleController; }
            set
            {
                _StyleController = value;
                if (value != null) value.ApplyTo(this);
            }
        }
        IStyleController _StyleController;

        public AppearanceObject Appearance
        {
            get { return _Appearance; }
        }

        /// <summary>Where the image is drawn; the text keeps the rest of the button.</summary>
        [DefaultValue(ImageLocation.Default)]
        public ImageLocation ImageLocation
        {
            get { return _ImageLocation; }
            set
            {
                _ImageLocation = value;
                if (value == ImageLocation.Default)
                    return;
                ImageAlign = (ContentAlignment)System.Enum.Parse(typeof(ContentAlignment), value.ToString());
                TextImageRelation = TextImageRelation.Overlay;
            }
        }
        ImageLocation _ImageLocation;

        /// <summary>The text shown while the mouse rests on the button.</summary>
        [DefaultValue(null)]
        public string ToolTip
        {
            get { return _ToolTip; }
            set
            {
                _ToolTip = value;
                if (_ToolTipControl == null) _ToolTipControl = new System.Windows.Forms.ToolTip();
                _ToolTipControl.SetToolTip(this, value);
            }
        }
        string _ToolTip;
        System.Windows.Forms.ToolTip _ToolTipControl;

        /// <summary>How a layout control sizes the button; the stand-in has no layout control, the values are kept.</summary>
        [DefaultValue(true)]
        public bool AutoSizeInLayoutControl { get; set; } = true;

        [DefaultValue(true)]
        public bool AutoWidthInLayoutControl { get; set; } = true;

        void UpdateImage()
        {
            System.Windows.Forms.ImageList list = _ImageList as System.Windows.Forms.ImageList;
            ImageCollection collection = _ImageList as ImageCollection;
            if (list != null)
            {
                base.ImageList = list;
                // An index past the images (they may be added to the list later) shows none for now.
                base.ImageIndex = _ImageIndex < list.Images.Count ? _ImageIndex : -1;
            }
            else
            {
                base.ImageList = null;
                if (collection != null && _ImageIndex >= 0 && _ImageIndex < collection.Images.Count)
                    Image = collection.Images[_ImageIndex];
            }
            if (list != null || Image != null) TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            System.Windows.Forms.ImageList list = _ImageList as System.Windows.Forms.ImageList;
            if (list != null)
            {
                int index = _ImageIndex < list.Images.Count ? _ImageIndex : -1;
                if (base.ImageIndex != index) base.ImageIndex = index;
            }
            base.OnPaint(pevent);
        }
    }
}
