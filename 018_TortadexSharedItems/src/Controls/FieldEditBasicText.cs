/*
 * Edits one line of text in a DevExpress TextEdit, optionally limited in length or held to an
 * input mask, and reads it back as a string. The value read is the editor's text, trimmed when
 * TrimValue is set. An empty result becomes null while Nullable is on and an empty string
 * otherwise. The value written is any object turned into its invariant string. The TextEdit's
 * change, enter and leave events are forwarded as the base's events.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;

namespace Tortadex.SharedItems.Controls
{
    /// <summary>
    /// One-line text field editor (registered as System.String, Basic.Text and Basic.Email) built
    /// on a DevExpress TextEdit. An empty text reads as null when Nullable, otherwise as an empty
    /// string.
    /// </summary>
    public partial class FieldEditBasicText : FieldEditBaseStringBindableValue, IFieldEditMetadataMaxLength
    {
        private bool _Nullable = true;

        public FieldEditBasicText()
        {
            InitializeComponent();

            edit_Field.StyleController = SharedResources.Instance.StyleControllerEdits;
            CaptionControlAutoCreate = true;

            // Listeners hear of changes only through this event, since the EditValue setter writes
            // only to the TextEdit and does not call the base setter.
            edit_Field.EditValueChanged += (sender, args) => DoEditValueChanged();
            edit_Field.Enter += (sender, args) => DoEditEnter();
            edit_Field.Leave += (sender, args) => DoEditLeave();
        }

        // PROPERTIES

        [Bindable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object EditValue
        {
            get
            {
                object value = edit_Field.EditValue;
                // Trimming applies only to the value read; the text shown in the editor keeps its
                // spaces.
                string text = DataUtils.IsNull(value) ? string.Empty : Convert.ToString(value);
                if (TrimValue)
                    text = text.Trim();
                // For example, "  " with TrimValue set reads as null when Nullable and as ""
                // otherwise. Without TrimValue it stays "  ".
                if (text.Length == 0 && Nullable)
                    return null;
                return text;
            }
            // Null is shown as an empty text, which then reads back as null or "" depending on
            // Nullable. A double 1.5 is shown as "1.5" in any culture.
            set
            {
                // Non-string values are shown in their invariant form.
                edit_Field.EditValue = DataUtils.IsNull(value) ? string.Empty : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(false)]
        public override bool ReadOnly
        {
            get { return edit_Field.Properties.ReadOnly; }
            set { edit_Field.Properties.ReadOnly = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(true)]
        public override bool Nullable
        {
            get { return _Nullable; }
            set { _Nullable = value; }
        }

        /// <summary>
        /// Maximal length of the text; 0 means no limit.
        /// </summary>
        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(0)]
        [FieldEditConfigParam]
        public int MaxLength
        {
            get { return edit_Field.Properties.MaxLength; }
            set { edit_Field.Properties.MaxLength = value; }
        }

        /// <summary>
        /// Input mask of the text (simple mask syntax, e.g. "000-000"); empty for free text.
        /// </summary>
        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue("")]
        [FieldEditConfigParam]
        public string Mask
        {
            get { return edit_Field.Properties.Mask.EditMask; }
            set
            {
                // A null or empty mask switches masking off so any text may be typed; any other
                // string is read as a simple mask.
                edit_Field.Properties.Mask.MaskType = string.IsNullOrEmpty(value) ? MaskType.None : MaskType.Simple;
                // Null is stored as an empty mask, so the getter then returns "" rather than null.
                edit_Field.Properties.Mask.EditMask = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Leading and trailing spaces are cut off the value.
        /// </summary>
        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(false)]
        [FieldEditConfigParam]
        public bool TrimValue { get; set; }

        // METHODS

        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_Field);
        }

        protected override void SetToolTipText()
        {
            // The base puts the hint on the caption label; the TextEdit gets the same text so it
            // shows over the edit area too.
            base.SetToolTipText();
            edit_Field.ToolTip = ToolTipText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
