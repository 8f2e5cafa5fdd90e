// Stand-in for the DevExpress WinForms suite: SimpleButton, the focus and glyph-skinning options the EasyWeb start screen (006) sets.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public partial class SimpleButton
    {
        bool _AllowFocus = true;

        /// <summary>Whether the button takes the focus (by click or Tab); a button that doesn't is left out of the tab order.</summary>
        [DefaultValue(true)]
        public bool AllowFocus
        {
            get { return _AllowFocus; }
            set
            {
                _AllowFocus = value;
                SetStyle(ControlStyles.Selectable, value);
                TabStop = value;
            }
        }

        /// <summary>Whether the skin tints the button's image; the stand-in has no skins to tint with, the value is kept.</summary>
        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
    }
}
