/*
 * Edits a time of day as a nullable count of seconds since midnight, while the inner TimeEdit
 * holds a DateTime. ConvertToTypedValue turns the editor's DateTime (or a TimeSpan, int or double)
 * into seconds, the EditValue setter turns seconds back into a DateTime on today's date, and Value
 * exposes the same number as int?. Nullable, ReadOnly and NullableButtonVisible share one rule for
 * showing the Delete button, which clears the value to DBNull.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;

namespace Tortadex.SharedItems.Controls
{
    public sealed partial class FieldEditBasicTime : FieldEditBase
    {
        /// <summary>
        /// Captured once when the type is first initialized; its time part is midnight, so it reads
        /// back as 0 seconds.
        /// </summary>
        public readonly static DateTime TimeDefaultValue = DateTime.Today;

        private bool _Nullable;
        private bool _NullableButtonVisible = true;


        public FieldEditBasicTime()
        {
            InitializeComponent();
            editControl.StyleController = SharedResources.Instance.StyleControllerEdits;
            // Nullable is set before ReadOnly because the ReadOnly setter reads Nullable to decide
            // whether the Delete button is shown.
            Nullable = true;
            ReadOnly = false;
            CaptionControlAutoCreate = true;
            editControl.EditValueChanged += (sender, args) => DoEditValueChanged();
            editControl.Enter += (sender, args) => DoEditEnter();
            editControl.Leave += (sender, args) => DoEditLeave();
        }

        [DefaultValue(null)]
        [Category("Icarus")]
        [Bindable(true)]
        public int? Value
        {
            get { return ConvertToTypedValue(EditValue); }
            set { EditValue = value; }
        }

        /// <summary>
        /// Examples: 08:30:15 as a DateTime gives 30615, a TimeSpan of 90 minutes gives 5400, and
        /// 12.9 as a double gives 12; any other non-null type, such as a string, gives 0.
        /// </summary>
        private int? ConvertToTypedValue(object aEditValue)
        {
            var value = aEditValue;
            if (DataUtils.IsNull(value))
                return null;

            if (value is TimeSpan)
                return (int)((TimeSpan)value).TotalSeconds;

            if (value is int)
                return (int)value;

            if (value is DateTime)
            {
                var time = (DateTime)value;
                return (int)new TimeSpan(time.Hour, time.Minute, time.Second).TotalSeconds;
            }

            if (value is double)
                return (int)(Double)value;

            return 0;
        }

        public override TypeCode EditTypeCode
        {
            get { return TypeCode.Int32; }
        }

        [Bindable(true)]
        public override object EditValue
        {
            get
            {
                // An exception during conversion is reported as 0, and an empty value becomes 0
                // when Nullable is off, so a non-nullable editor returns a number rather than
                // null.
                int? value = null;
                try
                {
                    if (editControl.EditValue != null && !(editControl.EditValue is DBNull))
                        value = ConvertToTypedValue(editControl.EditValue);
                }
                catch
                {
                    value = 0;
                }

                if (!value.HasValue && Nullable == false)
                    value = 0;

                return value;
            }
            set
            {
                int? newValue = ConvertToTypedValue(value);
                // Seconds are added to today's midnight, so 3700 shows as 01:01:40; an empty value
                // becomes DBNull when nullable and the midnight default otherwise.
                editControl.EditValue = newValue.HasValue ? DateTime.Today.AddSeconds(newValue.Value) : (Nullable ? (object)DBNull.Value : TimeDefaultValue);
            }
        }

        [DefaultValue(false)]
        [Category("Icarus Edit")]
        public override bool ReadOnly
        {
            get { return editControl.Properties.ReadOnly; }
            set
            {
                // Buttons[1] is the Delete button the designer adds second; it is hidden whenever
                // the editor is read-only, non-nullable or NullableButtonVisible is off.
                editControl.Properties.ReadOnly = value;
                ((RepositoryItemButtonEdit)editControl.Properties).Buttons[1].Visible = !editControl.Properties.ReadOnly && Nullable && NullableButtonVisible;
            }
        }

        [Category("Icarus Edit")]
        [DefaultValue(null)]
        public string NullValuePrompt
        {
            get { return ((RepositoryItemTextEdit)editControl.Properties).NullValuePrompt; }
            set { ((RepositoryItemTextEdit)editControl.Properties).NullValuePrompt = value; }
        }

        [Bindable(true)]
        [Category("Icarus")]
        [DefaultValue(null)]
        public string Format
        {
            get { return ((RepositoryItemTextEdit)editControl.Properties).Mask.EditMask; }
            // Mask, display and edit formats are set together so typed, shown and edited text
            // follow the same pattern; the designer starts all three at "t".
            set
            {
                ((RepositoryItemTextEdit)editControl.Properties).Mask.EditMask = value;
                editControl.Properties.DisplayFormat.FormatString = value;
                editControl.Properties.EditFormat.FormatString = value;
            }
        }

        [DefaultValue(true)]
        [Category("Icarus Edit")]
        public override bool Nullable
        {
            get { return _Nullable; }
            set
            {
                // AllowNullInput follows Nullable, so the editor accepts an empty value only when
                // nullable.
                _Nullable = value;
                ((RepositoryItemTextEdit)editControl.Properties).AllowNullInput = _Nullable ? DefaultBoolean.True : DefaultBoolean.False;
                ((RepositoryItemButtonEdit)editControl.Properties).Buttons[1].Visible = _NullableButtonVisible && _Nullable && !ReadOnly;
            }
        }

        [DefaultValue(true)]
        [Category("Icarus Edit")]
        [FieldEditConfigParam]
        public bool NullableButtonVisible
        {
            get { return _NullableButtonVisible; }
            set
            {
                _NullableButtonVisible = value;
                ((RepositoryItemButtonEdit)editControl.Properties).Buttons[1].Visible = _NullableButtonVisible && _Nullable && !ReadOnly;
            }
        }

        private void editControl_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                // Clearing writes DBNull, which EditValue reads back as null, or as 0 when
                // Nullable is off.
                editControl.EditValue = DBNull.Value;
            }
        }

        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditMaxEditSize(this, editControl, 140);
        }
    }
}
