/*
 * Edits a nullable integer through a DevExpress SpinEdit whose second button clears the value.
 * Writes through Value or EditValue convert with the invariant culture and fall back to DBNull or
 * GetDefaultValue when the value is empty or invalid. Reads convert the spin value back to int.
 * Each ValueChanged event from the editor runs CorrectEditValue, which replaces unconvertible
 * values with the default and clamps to MinValue and MaxValue. A counter guards it so its own
 * write does not recurse. ReadOnly, Nullable and NullableButtonVisible together decide which
 * buttons show.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;

namespace Tortadex.SharedItems.Controls
{
    public sealed partial class FieldEditBasicInt : FieldEditBase
    {
        /// <summary>
        /// Backs Nullable; the constructor sets it to true through the property so AllowNullInput
        /// and the clear button's visibility are applied.
        /// </summary>
        private bool _Nullable = false;

        /// <summary>
        /// The clear button shows only when this flag and Nullable are both true and the editor is
        /// writable.
        /// </summary>
        private bool _NullableButtonVisible = true;

        /// <summary>
        /// Re-entrancy counter for CorrectEditValue: a value above zero means a correction is
        /// already writing to the editor.
        /// </summary>
        private int _DisableCorrectEditValueTrigger = 0;
        
        // CONSTRUCTOR

        public FieldEditBasicInt()
        {
            // Must run first, because the Nullable setter below reads Buttons[1], which
            // InitializeComponent adds.
            InitializeComponent();

            edit_Field.StyleController = SharedResources.Instance.StyleControllerEdits;

            Nullable = true;
            CaptionControlAutoCreate = true; // Dizajner zostavy nezistí InheritanceLevel, na manuálne overenie by bolo treba použiť Component.DesignMode

            edit_Field.EditValueChanged += (sender, args) => { DoEditValueChanged(); };
            edit_Field.Enter += (sender, args) => { DoEditEnter(); };
            edit_Field.Leave += (sender, args) => { DoEditLeave(); };
        }

        // PROPERTIES

        public override bool ReadOnly
        {
            get { return edit_Field.Properties.ReadOnly; }
            set
            {
                edit_Field.Properties.ReadOnly = value;
                // Buttons[0] is the spin button and Buttons[1] the Close button added in
                // InitializeComponent; hiding them keeps a read-only field from being stepped or
                // cleared by a click.
                edit_Field.Properties.Buttons[0].Visible = !edit_Field.Properties.ReadOnly;
                edit_Field.Properties.Buttons[1].Visible = !edit_Field.Properties.ReadOnly && Nullable && NullableButtonVisible;
            }
        }

        [System.ComponentModel.Category("Tortadex")]
        [System.ComponentModel.DefaultValue(DevExpress.Utils.HorzAlignment.Near)]
        public DevExpress.Utils.HorzAlignment TextAlign
        {
            get { return edit_Field.Properties.Appearance.TextOptions.HAlignment; }
            // Applies the alignment to all five appearance states so the text does not shift when
            // the editor gains focus, becomes read-only or is disabled; the getter reads only the
            // normal state.
            set { edit_Field.Properties.Appearance.TextOptions.HAlignment = edit_Field.Properties.AppearanceFocused.TextOptions.HAlignment = edit_Field.Properties.AppearanceReadOnly.TextOptions.HAlignment = edit_Field.Properties.AppearanceDropDown.TextOptions.HAlignment = edit_Field.Properties.AppearanceDisabled.TextOptions.HAlignment = value; }
        }

        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Category("Tortadex")]
        [System.ComponentModel.DefaultValue(null)]
        public int? Value
        {
            get
            {
                object value = EditValue;
                if (DataUtils.IsNull(value)) return null;
                // EditValue yields a boxed int or null, so this conversion does not reparse any
                // text.
                return Convert.ToInt32(value);
            }
            set
            {
                EditValue = value;
            }
        }

        public override System.TypeCode EditTypeCode
        {
            get { return System.TypeCode.Int32; }
        }

        [System.ComponentModel.Bindable(true)]
        public override object EditValue
        {
            get
            {
                object value = null;
                try
                {
                    // Null and DBNull read as null regardless of Nullable; only contents that fail
                    // conversion get the default.
                    if (edit_Field.EditValue != null && !(edit_Field.EditValue is DBNull))
                    {
                        value = Convert.ToInt32(edit_Field.EditValue);
                    }				        
                }
                catch
                {
                    // For example, with DefaultValue unset, a failed conversion reads as 0 in a
                    // non-nullable field and as null in a nullable one.
                    value = GetDefaultValue();
                }

                return value;
            }

            set
            {
                if (DataUtils.IsNull(value))
                {
                    // An empty write stores DBNull for nullable fields and the default otherwise,
                    // e.g. 0 when DefaultValue is unset.
                    edit_Field.EditValue = Nullable ? DBNull.Value : (object)GetDefaultValue();
                    return;
                }

                try
                {
                    // Invariant culture makes a string such as "1234" parse independently of the
                    // UI culture; non-numeric text or a number outside int range lands in the
                    // catch.
                    edit_Field.EditValue = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    edit_Field.EditValue = Nullable ? DBNull.Value : (object)GetDefaultValue();
                }
            }
        }

	    /// <summary>
	    /// Converts the base DefaultValue with DataUtils.GetNullable; a nullable field may get
	    /// null, while a non-nullable one turns a missing default into 0.
	    /// </summary>
	    private int? GetDefaultValue()
        {
            int? defaultValue = DataUtils.GetNullable<int>(DefaultValue);
            if (Nullable) return defaultValue;
            else return defaultValue.GetValueOrDefault();
        }

        public override bool Nullable
        {
            get { return _Nullable; }
            set
            {
                _Nullable = value;
                edit_Field.Properties.AllowNullInput = _Nullable ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                // Uses the same rule as the ReadOnly and NullableButtonVisible setters, so the
                // order in which these three are set does not matter.
                edit_Field.Properties.Buttons[1].Visible = _NullableButtonVisible && _Nullable && !ReadOnly;                
            }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(true)]
        [FieldEditConfigParam()]
        public bool NullableButtonVisible
        {
            get { return _NullableButtonVisible; }
            set
            {
                _NullableButtonVisible = value;
                edit_Field.Properties.Buttons[1].Visible = _NullableButtonVisible && _Nullable && !ReadOnly;
            }
        }
        
        /// <summary>
        /// Bounds applied by CorrectEditValue, where null means no bound; setting them does not
        /// correct the current value until the editor's value next changes.
        /// </summary>
        [System.ComponentModel.Category("Tortadex Edit")]
        [FieldEditConfigParam()]        
        public int? MaxValue { get; set; }

        [System.ComponentModel.Category("Tortadex Edit")]
        [FieldEditConfigParam()]
        public int? MinValue { get; set; }

        private void edit_Field_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Close button clears the value; other button kinds are left to the SpinEdit.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
            {
                // Writes DBNull to the editor directly, without going through the EditValue
                // setter's Nullable check.
                edit_Field.EditValue = DBNull.Value;
            }
        }

        private void CorrectEditValue()
        {
            // The write to edit_Field.EditValue below raises ValueChanged again; the counter makes
            // that nested call return at once, and finally restores it even if the write throws.
            if (_DisableCorrectEditValueTrigger > 0) return;
            _DisableCorrectEditValueTrigger++;
            try
            {
                // Empty nullable fields are left empty. A non-nullable field is corrected even
                // when empty: converting DBNull throws, so it becomes the default.
                if (!Nullable || (edit_Field.EditValue != null) && !(edit_Field.EditValue is DBNull))
                {
                    int? fieldValue = GetDefaultValue();
                    try { fieldValue = Convert.ToInt32(edit_Field.EditValue); }
                    catch { }

                    // Clamps the value; e.g. with MinValue 1 and MaxValue 10, 15 becomes 10 and -3
                    // becomes 1. A null fieldValue compares false and passes through unchanged.
                    if (MinValue != null && fieldValue < MinValue) fieldValue = MinValue;
                    if (MaxValue != null && fieldValue > MaxValue) fieldValue = MaxValue;

                    // The value is written back even when nothing changed, which is why the
                    // re-entrancy guard above is needed.
                    edit_Field.EditValue = fieldValue;
                }
            }
            finally { _DisableCorrectEditValueTrigger--; }
        }

        private void edit_Field_ValueChanged(object sender, EventArgs e)
        {
            CorrectEditValue();
        }

        protected override void UpdateSizes()
        {
            // Lays out the caption and edit_Field through FieldEditHelper, passing 140 as the
            // maximum edit size argument.
            FieldEditHelper.ArrangeLayoutCaptionEditMaxEditSize(this, edit_Field, 140);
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
