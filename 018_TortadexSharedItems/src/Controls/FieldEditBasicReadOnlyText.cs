/*
 * Shows text in a DevExpress TextEdit that the constructor locks against input. The ReadOnly
 * property here does not unlock it but changes the colors. BackgroundColor, ReadOnly and the
 * constructor all call UpdateTextColors, which writes the back and fore colors of the read-only
 * appearance. The UseBackColor and UseForeColor flags set in the constructor make those colors
 * apply. EditValue passes straight through to the editor, except that empty values read as an
 * empty string.
 */
using System.ComponentModel;
using System.Drawing;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;
using Zenrilin.Utils;

namespace Tortadex.SharedItems.Controls
{
    /// <summary>
    /// Jednoduchý TextEdit zobrazujúci vždy čitateľný text.
    /// </summary>
    public sealed partial class FieldEditBasicReadOnlyText : FieldEditBaseStringBindableValue
    {
        private Color? _BackgroundColor = null;

        /// <summary>
        /// Kept apart from the editor's own ReadOnly flag; it feeds UpdateTextColors rather than
        /// locking anything.
        /// </summary>
        private bool _ReadOnly = false;
        
        // CONSTRUCTOR

        public FieldEditBasicReadOnlyText()
        {
            InitializeComponent();

            edit_Field.StyleController = SharedResources.Instance.StyleControllerEdits;
            
            // Repeats the designer setting; the ReadOnly override below never changes this flag.
            edit_Field.Properties.ReadOnly = true;
            CaptionControlAutoCreate = true; // Dizajner zostavy nezistí InheritanceLevel, na manuálne overenie by bolo treba použiť Component.DesignMode

            edit_Field.EditValueChanged += (sender, args) => { DoEditValueChanged(); };
            edit_Field.Enter += (sender, args) => { DoEditEnter(); };
            edit_Field.Leave += (sender, args) => { DoEditLeave(); };

            edit_Field.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            // Without these Use flags, the AppearanceReadOnly alignment and colors set here and in
            // UpdateTextColors would not be applied.
            edit_Field.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            edit_Field.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            edit_Field.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            // Applies the initial colors: with no BackgroundColor and ReadOnly false, the
            // background is white.
            UpdateTextColors();
        }

        // PROPERTIES

        [Browsable(false)]
        public override object EditValue
        {
            get
            {
                object value = edit_Field.EditValue;
                // Null or DBNull reads as an empty string, so bound data receives text rather than
                // null.
                if (DataUtils.IsNull(value)) return string.Empty;
                return value;
            }
            set
            {
                edit_Field.EditValue = value;
            }
        }

        [Bindable(true)]
        [System.ComponentModel.Category("Tortadex")]
        [System.ComponentModel.DefaultValue(null)]
        public Color? BackgroundColor
        {
            get { return _BackgroundColor; }
            set
            {
                _BackgroundColor = value;
                UpdateTextColors();
            }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(false)]
        [FieldEditConfigParam()]
        public override bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                _ReadOnly = value;
                UpdateTextColors();
            }
        }

        private void UpdateTextColors()
        {
            // An explicit BackgroundColor wins; otherwise a read-only field gets Color.Empty and
            // an editable one gets white.
            Color color = _BackgroundColor ?? (ReadOnly ? Color.Empty : Color.White);
            edit_Field.Properties.AppearanceReadOnly.BackColor = color;
            // The foreground comes from ColorUtils.GetForeColorAuto for the chosen background, and
            // stays Empty when the background is Empty.
            Color foreColor = (color.IsEmpty) ? color : ColorUtils.GetForeColorAuto(color);
            edit_Field.Properties.AppearanceReadOnly.ForeColor = foreColor;
        }        

        // METHODS

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
        }

        public void SetBackgroundTransparent()
        {
            // Clearing the color falls back to the ReadOnly-based choice in UpdateTextColors.
            BackgroundColor = null;
        }

        [System.ComponentModel.Category("Tortadex")]
        [System.ComponentModel.DefaultValue(DevExpress.Utils.HorzAlignment.Near)]
        public DevExpress.Utils.HorzAlignment TextAlign
        {
            get { return edit_Field.Properties.AppearanceReadOnly.TextOptions.HAlignment; }
            // Only the read-only appearance is set, because the constructor locks the editor into
            // that state.
            set { edit_Field.Properties.AppearanceReadOnly.TextOptions.HAlignment = value; }
        }
        
        protected override void UpdateSizes()
        {
            // Sizes the editor through FieldEditHelper's full-size caption layout, with no maximum
            // width argument.
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_Field);
        }

        protected override void SetToolTipText()
        {            
            // Copies ToolTipText onto the inner editor's ToolTip.
            edit_Field.ToolTip = ToolTipText;
        }    

	    protected override void Dispose(bool disposing)
	    {
		    // Releases designer-created components only on an explicit Dispose, before the base
		    // class cleans up.
		    if (disposing && (components != null))
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    }
    }
}
