// Stand-in for the DevExpress WinForms suite: TrackBarViewInfo, the computed layout of a track bar editor.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>
    /// The track bar's rectangles (client and content, the content inside a 2-pixel border) and the
    /// settings they depend on, read from the owning editor and its repository item.
    /// </summary>
    public class TrackBarViewInfo : BaseEditViewInfo
    {
        const int cBorder = 2;

        public TrackBarViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        public new RepositoryItemTrackBar Item
        {
            get { return base.Item as RepositoryItemTrackBar; }
        }

        /// <summary>The look and feel of the repository item, else the application default.</summary>
        public UserLookAndFeel LookAndFeel
        {
            get { return base.Item != null ? base.Item.LookAndFeel : UserLookAndFeel.Default; }
        }

        public TickStyle TickStyle
        {
            get { return Item != null ? Item.TickStyle : TickStyle.BottomRight; }
        }

        public Orientation Orientation
        {
            get { return Item != null ? Item.Orientation : Orientation.Horizontal; }
        }

        /// <summary>The owning control's client area (its bounds once laid out).</summary>
        public Rectangle ClientRect
        {
            get { return OwnerControlCore != null ? OwnerControlCore.ClientRectangle : Bounds; }
        }

        public Rectangle ContentRect
        {
            get
            {
                Rectangle r = ClientRect;
                r.Inflate(-cBorder, -cBorder);
                return r;
            }
        }

        public TrackBarHelper TrackBarHelper
        {
            get { return new TrackBarHelper(this); }
        }

        /// <summary>The painter of the track and thumb for the active style.</summary>
        public virtual TrackBarObjectPainter GetTrackPainter()
        {
            return new TrackBarObjectPainter();
        }
    }

    /// <summary>
    /// The view info's rectangles seen along the track: for a vertical track bar width and height,
    /// x and y are swapped, so calculators work as for a horizontal one.
    /// </summary>
    public class TrackBarHelper
    {
        readonly TrackBarViewInfo _ViewInfo;

        public TrackBarHelper(TrackBarViewInfo viewInfo)
        {
            _ViewInfo = viewInfo;
        }

        bool IsVertical
        {
            get { return _ViewInfo.Orientation == Orientation.Vertical; }
        }

        public int ContentWidth
        {
            get { return IsVertical ? _ViewInfo.ContentRect.Height : _ViewInfo.ContentRect.Width; }
        }

        public int ContentHeight
        {
            get { return IsVertical ? _ViewInfo.ContentRect.Width : _ViewInfo.ContentRect.Height; }
        }

        public int ContentY
        {
            get { return IsVertical ? _ViewInfo.ContentRect.X : _ViewInfo.ContentRect.Y; }
        }

        public int ClientY
        {
            get { return IsVertical ? _ViewInfo.ClientRect.X : _ViewInfo.ClientRect.Y; }
        }

        public int ClientHeight
        {
            get { return IsVertical ? _ViewInfo.ClientRect.Width : _ViewInfo.ClientRect.Height; }
        }
    }
}
