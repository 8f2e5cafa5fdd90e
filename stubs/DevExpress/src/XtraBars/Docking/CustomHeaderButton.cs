// Stand-in for the DevExpress WinForms suite: CustomHeaderButton, an extra button in a dock panel's caption bar.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// A caption-bar button of a DockPanel; a click raises the panel's CustomButtonClick with the
    /// button, whose Properties.Tag tells the buttons apart.
    /// </summary>
    public class CustomHeaderButton : IButton, IButtonProperties
    {
        public CustomHeaderButton()
        {
            Visible = true;
            Enabled = true;
            ImageIndex = -1;
            VisibleIndex = -1;
        }

        public CustomHeaderButton(string caption, Image image, int imageIndex, HorizontalImageLocation imageLocation, ButtonStyle style,
            string toolTip, bool visible, int visibleIndex, bool enabled, SuperToolTip superTip, bool isChecked, bool useCaption,
            bool useImage, SerializableAppearanceObject appearance, object tag, object groupKey, int groupIndex)
        {
            Caption = caption;
            Image = image;
            ImageIndex = imageIndex;
            ImageLocation = imageLocation;
            Style = style;
            ToolTip = toolTip;
            Visible = visible;
            VisibleIndex = visibleIndex;
            Enabled = enabled;
            SuperTip = superTip;
            Checked = isChecked;
            UseCaption = useCaption;
            UseImage = useImage;
            Appearance = appearance;
            Tag = tag;
            GroupKey = groupKey;
            GroupIndex = groupIndex;
        }

        public IButtonProperties Properties
        {
            get { return this; }
        }

        /// <summary>
        /// The stub's caption bar reads only Caption, Image, UseImage, ToolTip, Visible and
        /// Enabled, and only when the button collection changes. DevExpress also uses Style,
        /// Checked and VisibleIndex, and it updates the button when they change.
        /// </summary>
        public string Caption { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; }
        public HorizontalImageLocation ImageLocation { get; set; }
        public ButtonStyle Style { get; set; }
        public string ToolTip { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public bool Enabled { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool Checked { get; set; }
        public bool UseCaption { get; set; }
        public bool UseImage { get; set; }
        public SerializableAppearanceObject Appearance { get; set; }
        public object Tag { get; set; }
        public object GroupKey { get; set; }
        public int GroupIndex { get; set; }
    }
}
