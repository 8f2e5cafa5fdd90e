/*
 * Holds the mask settings for the multiple-integer editor, fixed in the constructor to
 * regular-expression mode with no placeholders and without using the mask as display format. The
 * mask type, placeholder and display options are re-declared getter-only and hidden from the
 * designer, so users of this type cannot change them. EditMask can be set only inside the
 * assembly, where the repository item writes the pattern it builds.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Mask;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
    [ToolboxItem(false)]
    public class WebMultipleIntegerEditMaskProperties : MaskProperties
    {
        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new MaskType MaskType
        {
            get
            {
                return base.MaskType;
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string EditMask
        {
            get
            {
                return base.EditMask;
            }
            // Internal so that only the owning repository item, which rebuilds the pattern from
            // its settings, replaces it.
            internal set
            {
                base.EditMask = value;
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool ShowPlaceHolders
        {
            get
            {
                return base.ShowPlaceHolders;
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new char PlaceHolder
        {
            get
            {
                return base.PlaceHolder;
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool UseMaskAsDisplayFormat
        {
            get
            {
                return base.UseMaskAsDisplayFormat;
            }
        }

        public WebMultipleIntegerEditMaskProperties()
        {
            // The base prefix is needed because the getter-only properties here hide the setters.
            base.MaskType = MaskType.RegEx;
            base.UseMaskAsDisplayFormat = false;
            base.ShowPlaceHolders = false;
        }
    }
}
