/*
 * Maps a tri-state DevExpress check box onto a nullable boolean field value. The EditValue setter
 * turns any incoming value into true, false or null through ConvertToBoolean and sets the check
 * state from it. The getter reads the state back, and the undetermined state means null only while
 * Nullable is on. Changes to the CheckEdit's value, whether they come from a user or from the
 * setter, reach DoEditValueChanged through the handler hooked in the constructor.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;

namespace Tortadex.SharedItems.Controls
{
    /// <summary>
    /// Boolean field editor (registered as System.Boolean and Basic.CheckBox): a DevExpress
    /// CheckEdit whose text is the caption. With Indent it stands in the edit column (right of the
    /// other editors' captions), otherwise at the left edge. A Nullable editor has a third,
    /// undetermined state that reads as null.
    /// </summary>
    public sealed partial class FieldEditBasicCheckBox : FieldEditBase
    {
        /// <summary>
        /// Mirrors AllowGrayed on the CheckEdit and is read by both EditValue accessors.
        /// </summary>
        private bool _Nullable;
        private bool _Indent;

        public FieldEditBasicCheckBox()
        {
            InitializeComponent();

            edit_Check.StyleController = SharedResources.Instance.StyleControllerCheckBoxes;
            // Set after InitializeComponent and before the handlers are hooked, so the third state
            // is disabled from the start without raising a change.
            Nullable = false;

            edit_Check.EditValueChanged += (sender, args) => DoEditValueChanged();
            edit_Check.Enter += (sender, args) => DoEditEnter();
            edit_Check.Leave += (sender, args) => DoEditLeave();
        }

        // PROPERTIES

        public override TypeCode EditTypeCode
        {
            get { return TypeCode.Boolean; }
        }

        [Bindable(true)]
        [System.ComponentModel.Category("Tortadex")]
        [System.ComponentModel.DefaultValue(null)]
        public bool? Value
        {
            get
            {
                object value = EditValue;
                // EditValue returns only true, false or null, so the cast meets no other type.
                return DataUtils.IsNull(value) ? (bool?)null : (bool)value;
            }
            set { EditValue = value; }
        }

        [Bindable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object EditValue
        {
            get
            {
                switch (edit_Check.CheckState)
                {
                    case CheckState.Checked:
                        return true;
                    case CheckState.Unchecked:
                        return false;
                    default:
                        // Reached only when the box is Indeterminate; with Nullable off, that
                        // state reads as false.
                        return Nullable ? (object)null : false;
                }
            }
            set
            {
                bool? checkedValue = ConvertToBoolean(value);
                // Without Nullable, a null value unchecks the box instead of showing the third
                // state.
                if (checkedValue == null)
                    edit_Check.CheckState = Nullable ? CheckState.Indeterminate : CheckState.Unchecked;
                else
                    edit_Check.CheckState = checkedValue.Value ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Accepts booleans, numbers (non-zero is true) and the strings "true"/"false", "1"/"0",
        /// "yes"/"no" (case ignored); null, DBNull, an empty or unknown string give null.
        /// </summary>
        private static bool? ConvertToBoolean(object aValue)
        {
            if (DataUtils.IsNull(aValue))
                return null;
            if (aValue is bool)
                return (bool)aValue;
            // Strings are matched as words before any numeric conversion, so the string "2" or
            // "1.0" gives null, while the number 2 gives true.
            var text = aValue as string;
            if (text != null)
            {
                // Example: " Yes " is trimmed and lowered to "yes", which gives true.
                switch (text.Trim().ToLowerInvariant())
                {
                    case "true":
                    case "1":
                    case "yes":
                        return true;
                    case "false":
                    case "0":
                    case "no":
                        return false;
                    default:
                        return null;
                }
            }
            // Other types go through decimal with the invariant culture: 0.0 gives false and 5
            // gives true. A value that decimal cannot take, such as a DateTime, throws, and the
            // result is null.
            try
            {
                return Convert.ToDecimal(aValue, CultureInfo.InvariantCulture) != 0m;
            }
            catch
            {
                return null;
            }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(false)]
        public override bool ReadOnly
        {
            get { return edit_Check.Properties.ReadOnly; }
            set { edit_Check.Properties.ReadOnly = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(false)]
        public override bool Nullable
        {
            get { return _Nullable; }
            set
            {
                _Nullable = value;
                edit_Check.Properties.AllowGrayed = value;
                // Turning Nullable off clears a current undetermined state, so the box never shows
                // a state the value cannot hold.
                if (!value && edit_Check.CheckState == CheckState.Indeterminate)
                    edit_Check.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// The caption is the text of the check box.
        /// </summary>
        [System.ComponentModel.Category("Tortadex")]
        [System.ComponentModel.DefaultValue("")]
        [Localizable(true)]
        public override string Caption
        {
            get { return edit_Check.Properties.Caption; }
            // A null caption is stored as an empty one.
            set { edit_Check.Properties.Caption = value ?? string.Empty; }
        }

        /// <summary>
        /// The check box stands in the edit column, after the caption width.
        /// </summary>
        [System.ComponentModel.Category("Tortadex")]
        [System.ComponentModel.DefaultValue(false)]
        [FieldEditConfigParam]
        public bool Indent
        {
            get { return _Indent; }
            set
            {
                _Indent = value;
                // Lays the editor out again at once, so the box moves as soon as Indent changes.
                DoUpdateSizes();
            }
        }

        // METHODS

        protected override void UpdateSizes()
        {
            // Skips layout until InitializeComponent has created the CheckEdit.
            if (edit_Check == null)
                return;
            // Example: with Indent on, CaptionWidth 140 and a client width of 492, the box runs
            // from 140 to 492 and is 352 wide. With CaptionWidth 0, it stays at the left edge.
            int left = Indent && CaptionWidth > 0 ? CaptionWidth : 0;
            edit_Check.SetBounds(left, 0, Math.Max(ClientSize.Width - left, 0), edit_Check.Height);
            // The editor is as high as the box plus BottomMargin plus its own border.
            Height = edit_Check.Height + BottomMargin + (Height - ClientSize.Height);
        }

        protected override void SetToolTipText()
        {
            // Hovering over the check box shows the editor's tool tip.
            edit_Check.ToolTip = ToolTipText;
        }

        protected override void Dispose(bool disposing)
        {
            // components is the designer's container, declared in the partial class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
