// Stand-in for the DevExpress WinForms suite: the track bar layout calculators (TrackBarInfoCalculator, TrackBarSkinInfoCalculator).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>
    /// Places the track line of a track bar in its view info, with the thumb measures of the
    /// Windows Forms track bar (a thumb 11 pixels wide and 21 high, its pointed upper part 8 high,
    /// the track line 4 high, 8 pixels from the top of the content to the thumb).
    /// </summary>
    public class TrackBarInfoCalculator
    {
        const int cThumbWidth = 11;
        const int cThumbUpperPartHeight = 8;
        const int cTrackLineHeight = 4;
        const int cDistanceFromTopToThumb = 8;

        public TrackBarInfoCalculator(TrackBarViewInfo viewInfo, TrackBarObjectPainter painter)
        {
            ViewInfo = viewInfo;
            Painter = painter;
        }

        public TrackBarViewInfo ViewInfo { get; private set; }

        public TrackBarObjectPainter Painter { get; private set; }

        /// <summary>The track line rectangle in the view info's coordinates.</summary>
        public Rectangle TrackLineRect
        {
            get { return CalcTrackLineRect(); }
        }

        /// <summary>Half a thumb: the line starts and ends where the thumb's centre can reach.</summary>
        protected virtual int DistanceFromLeftToThumb
        {
            get { return cThumbWidth / 2; }
        }

        protected virtual int RealTrackLineHeight
        {
            get { return cTrackLineHeight; }
        }

        protected virtual int RealDistanceFromTopToThumb
        {
            get { return cDistanceFromTopToThumb; }
        }

        protected virtual int ThumbUpperPartHeight
        {
            get { return cThumbUpperPartHeight; }
        }

        protected int ActualClientHeight
        {
            get { return ViewInfo.TrackBarHelper.ClientHeight; }
        }

        protected int ActualContentBottom
        {
            get { return ViewInfo.TrackBarHelper.ContentY + ViewInfo.TrackBarHelper.ContentHeight; }
        }

        /// <summary>
        /// A y along the track given in the horizontal sense; a vertical track bar draws its line
        /// mirrored, so y is taken from the other side of the content.
        /// </summary>
        protected int ApplyAlignment(int y, TrackBarHelper helper)
        {
            if (ViewInfo.Orientation == Orientation.Vertical)
                return helper.ContentY + helper.ContentHeight - (y - helper.ContentY) - RealTrackLineHeight;
            return y;
        }

        /// <summary>The line across the content, centred on the thumb's upper part.</summary>
        protected virtual Rectangle CalcTrackLineRect()
        {
            TrackBarHelper helper = ViewInfo.TrackBarHelper;
            Rectangle result = new Rectangle(ViewInfo.ContentRect.X, ViewInfo.ContentRect.Y, helper.ContentWidth, RealTrackLineHeight);
            result.Inflate(-DistanceFromLeftToThumb, 0);
            result.Y = ApplyAlignment(helper.ContentY + RealDistanceFromTopToThumb + ThumbUpperPartHeight - result.Height / 2, helper);
            return result;
        }
    }

    /// <summary>The calculator of the skinned style.</summary>
    public class TrackBarSkinInfoCalculator : TrackBarInfoCalculator
    {
        public TrackBarSkinInfoCalculator(TrackBarViewInfo viewInfo, SkinTrackBarObjectPainter painter)
            : base(viewInfo, painter)
        {
        }
    }
}
