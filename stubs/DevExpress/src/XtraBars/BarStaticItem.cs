// Stand-in for the DevExpress WinForms suite: BarStaticItem, a text (and image) shown on a bar.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
        [DefaultValue(StringAlignment.Near)]
        public StringAlignment TextAlignment { get; set; }

        [DefaultValue(0)]
        public int Width { get; set; }

        /// <summary>The border drawn around the text (kept only).</summary>
        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }
    }
}
