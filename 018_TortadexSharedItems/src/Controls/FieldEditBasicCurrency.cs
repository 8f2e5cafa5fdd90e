/*
 * Presents a numeric editor as a nullable decimal field that keeps its state in the embedded
 * edit's EditValue, with DBNull standing for "no value". Values written through EditValue are
 * parsed with the invariant culture first, then the current culture, and fall back to DBNull or
 * the default. User changes raise ValueChanged, which runs CorrectEditValue to clamp the value to
 * MinValue/MaxValue and round it to Precission. A counter skips that correction while the control
 * writes the value itself. The plus button clears the value and is shown only when the field is
 * nullable, its visibility flag is on and the field is editable.
 */
#region Import Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using Zenrilin;
using Zenrilin.Data;
using Tortadex.Application;
using Tortadex.SharedItems.FieldEditors;

using DevExpress.Utils;
using DevExpress.XtraEditors;

#endregion

namespace Tortadex.SharedItems.Controls {
    public sealed partial class FieldEditBasicCurrency : FieldEditBase {
        private bool _Nullable;
        private int _Precission;

        public FieldEditBasicCurrency() {
            InitializeComponent();

            edit_Field.StyleController = SharedResources.Instance.StyleControllerEdits;

            Precission = 2;
            Nullable = true;

            CaptionControlAutoCreate = true;

            edit_Field.EditValueChanged += delegate(object sender, EventArgs args) { DoEditValueChanged(); };
            edit_Field.Enter += delegate(object sender, EventArgs args) { DoEditEnter(); };
            edit_Field.Leave += delegate(object sender, EventArgs args) { DoEditLeave(); };
        }

        /// <summary>
        /// ReadOnly, Nullable and NullableButtonVisible each recompute the plus button's visibility
        /// with the same rule, so the order in which they are set does not change the result.
        /// </summary>
        public override bool ReadOnly {
            get { return (edit_Field.Properties.ReadOnly); }
            set {
                edit_Field.Properties.ReadOnly = value;
                edit_Field.Properties.Buttons[0].Visible = !edit_Field.Properties.ReadOnly;
                edit_Field.Properties.Buttons[1].Visible = !edit_Field.Properties.ReadOnly && _Nullable && _NullableButtonVisible;
            }
        }


        [Category("Icarus"), DefaultValue(DevExpress.Utils.HorzAlignment.Near)]
        public DevExpress.Utils.HorzAlignment TextAlign {
            get { return edit_Field.Properties.Appearance.TextOptions.HAlignment; }
            set { edit_Field.Properties.Appearance.TextOptions.HAlignment = value; }
        }

        public override TypeCode EditTypeCode {
            get { return TypeCode.Decimal; }
        }

        [Bindable(true), Category("Icarus"), DefaultValue(null)]
        public decimal? Value {
            // EditValue already returns null for an empty or DBNull edit, so only a real number
            // reaches the conversion.
            get {
                object value = EditValue;

                if (value.IsNull()) {
                    return null;
                } else {
                    return Convert.ToDecimal(value);
                }
            }
            set {
                EditValue = value;
            }
        }

        [Bindable(true)]
        public override object EditValue {
            // If reading edit_Field.Value throws, the default value is returned instead, which is
            // null when the field is nullable and the default is null.
            get {
                object result = null;

                try {
                    if (edit_Field.EditValue != null && !(edit_Field.EditValue is DBNull)) {
                        result = edit_Field.Value;
                    }
                } catch {
                    result = GetDefaultValue();
                }

                return result;
            }
            set {
                // The counter stops the ValueChanged raised by the writes below from running
                // CorrectEditValue, so values set from code are neither clamped nor rounded.
                _DisableCorrectEditValueTrigger++;

                try {
                    // A null value only becomes DBNull when the control is nullable; otherwise it
                    // is replaced by the default value.
                    if (value.IsNull()) {
                        edit_Field.EditValue = Nullable ? DBNull.Value : (object)GetDefaultValue();
                        return;
                    }

                    // For example, the string "1234.5" parses as 1234.5 under any UI culture,
                    // while "1234,5" fails the invariant parse and is retried with the current
                    // culture, where a comma decimal separator also yields 1234.5.
                    try {
                        string text = value as string;
                        edit_Field.EditValue = text != null
                            ? decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture)
                            : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                    } catch {
                        try {
                            edit_Field.EditValue = Convert.ToDecimal(value);
                        } catch {
                            edit_Field.EditValue = Nullable ? DBNull.Value : (object)GetDefaultValue();
                        }
                    }
                } finally {
                    _DisableCorrectEditValueTrigger--;
                }
            }
        }

        /// <summary>
        /// This is the nesting depth of writes made by the control itself; any value above zero
        /// disables CorrectEditValue.
        /// </summary>
        private int _DisableCorrectEditValueTrigger = 0;


        /// <summary>
        /// When the field is not nullable, a null default collapses to 0 through GetValueOrDefault,
        /// so callers always get a number.
        /// </summary>
        private decimal? GetDefaultValue() {
            decimal? value = DataUtils.GetNullable<decimal>(DefaultValue);
            return Nullable ? value : ((decimal?)value.GetValueOrDefault());
        }

        public override bool Nullable {
            get { return (_Nullable); }
            set {
                _Nullable = value;
                edit_Field.Properties.AllowNullInput = _Nullable ? DefaultBoolean.True : DefaultBoolean.False;
                edit_Field.Properties.Buttons[1].Visible = _NullableButtonVisible && _Nullable && !this.ReadOnly;
            }
        }

        [Category("Icarus Edit"), DefaultValue(true), FieldEditConfigParam]
        public bool NullableButtonVisible {
            get { return (_NullableButtonVisible); }
            set {
                _NullableButtonVisible = value;
                edit_Field.Properties.Buttons[1].Visible = _NullableButtonVisible && _Nullable && !this.ReadOnly;
            }
        }

        private bool _NullableButtonVisible = true;

        [Category("Icarus Edit"), FieldEditConfigParam]
        public decimal? MaxValue { get; set; }

        [Category("Icarus Edit"), FieldEditConfigParam]
        public decimal? MinValue { get; set; }

        /// <summary>
        /// The mask set here controls display and input, and the same number is the digit count
        /// CorrectEditValue rounds to.
        /// </summary>
        [Category("Icarus Edit"), DefaultValue(2), FieldEditConfigParam]
        public int Precission {
            get { return (_Precission); }
            set {
                _Precission = value; edit_Field.Properties.Mask.EditMask = "n" + _Precission.ToString();
            }
        }

        /// <summary>
        /// The DBNull written here raises ValueChanged, but a nullable empty field passes through
        /// CorrectEditValue unchanged.
        /// </summary>
        private void edit_Field_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) {
                edit_Field.EditValue = DBNull.Value;
            }
        }

        /// <summary>
        /// An empty nullable field is left as is. Otherwise a value that cannot be converted is
        /// replaced by the default, then clamped and rounded. For example, with MinValue 0,
        /// MaxValue 100 and Precission 2, 123.456 becomes 100, and 12.345 becomes 12.34 because
        /// Math.Round rounds midpoints to even.
        /// </summary>
        private void CorrectEditValue() {
            if (_DisableCorrectEditValueTrigger > 0) {
                return;
            }

            // Writing edit_Field.EditValue below raises ValueChanged again, and without this
            // increment the correction would call itself.
            _DisableCorrectEditValueTrigger++;

            try {
                if (!Nullable || (edit_Field.EditValue != null && !(edit_Field.EditValue is DBNull))) {
                    decimal? value = GetDefaultValue();
                    try { value = Convert.ToDecimal(edit_Field.EditValue); } catch { }

                    if (MinValue != null && value < MinValue) {
                        value = MinValue;
                    }
                    if (MaxValue != null && value > MaxValue) {
                        value = MaxValue;
                    }
                    if (value != null) {
                        value = Math.Round(value.Value, Precission);
                    }
                    edit_Field.EditValue = value;
                }
            } finally {
                _DisableCorrectEditValueTrigger--;
            }
        }

        private void edit_Field_ValueChanged(object sender, EventArgs e) {
            CorrectEditValue();
        }
        /// <summary>
        /// Lays out the caption and the edit, capping the edit's width at 140.
        /// </summary>
        protected override void UpdateSizes() {
            FieldEditHelper.ArrangeLayoutCaptionEditMaxEditSize(this, edit_Field, maxEditSize: 140);
        }
    }
}
