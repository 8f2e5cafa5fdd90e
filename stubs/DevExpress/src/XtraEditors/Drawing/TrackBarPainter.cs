// Stand-in for the DevExpress WinForms suite: the track bar painters (TrackBarPainter, TrackBarObjectPainter, SkinTrackBarObjectPainter).
using DevExpress.Skins;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>The editor painter of a track bar; the Windows Forms TrackBar draws itself here.</summary>
    public class TrackBarPainter : BaseEditPainter
    {
    }

    /// <summary>Draws the track and thumb; the calculator it makes places them.</summary>
    public class TrackBarObjectPainter
    {
        /// <summary>The calculator that lays out the track of the view info.</summary>
        public TrackBarInfoCalculator CreateCalculator(TrackBarViewInfo viewInfo)
        {
            return GetCalculator(viewInfo);
        }

        protected virtual TrackBarInfoCalculator GetCalculator(TrackBarViewInfo viewInfo)
        {
            return new TrackBarInfoCalculator(viewInfo, this);
        }
    }

    /// <summary>The painter of the skinned style, drawing with the provider's skin.</summary>
    public class SkinTrackBarObjectPainter : TrackBarObjectPainter
    {
        public SkinTrackBarObjectPainter(ISkinProvider provider)
        {
            Provider = provider;
        }

        public ISkinProvider Provider { get; private set; }

        protected override TrackBarInfoCalculator GetCalculator(TrackBarViewInfo viewInfo)
        {
            return new TrackBarSkinInfoCalculator(viewInfo, this);
        }
    }
}
