// Stand-in for the DevExpress WinForms suite: RepositoryItemSpinEdit, the settings of a numeric spin editor.
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Keeps the value as a decimal: typed text and given values are converted (the current
    /// culture first, then the invariant one); text that is no number stays as it is.
    /// MinValue and MaxValue both 0 mean no limits.
    /// </summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit()
        {
            IsFloatValue = true;
            Increment = 1m;
        }

        public override string EditorTypeName
        {
            get { return "SpinEdit"; }
        }

        /// <summary>False keeps whole numbers only.</summary>
        [DefaultValue(true)]
        public bool IsFloatValue { get; set; }

        [DefaultValue(typeof(decimal), "1")]
        public decimal Increment { get; set; }

        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }

        [DefaultValue(EditValueChangedFiringMode.Default)]
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        /// <summary>Appearance of the drop-down part (kept only).</summary>
        public DevExpress.Utils.AppearanceObject AppearanceDropDown
        {
            get { return _AppearanceDropDown; }
        }
        readonly DevExpress.Utils.AppearanceObject _AppearanceDropDown = new DevExpress.Utils.AppearanceObject();

        public override void CreateDefaultButton()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.SpinUp));
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemSpinEdit source = item as RepositoryItemSpinEdit;
                if (source == null) return;
                IsFloatValue = source.IsFloatValue;
                Increment = source.Increment;
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
                EditValueChangedFiringMode = source.EditValueChangedFiringMode;
            }
            finally
            {
                EndUpdate();
            }
        }

        protected internal override ConvertEditValueEventArgs DoParseEditValue(object val)
        {
            ConvertEditValueEventArgs e = base.DoParseEditValue(val);
            if (!e.Handled) e.Value = ConvertToEditValue(e.Value);
            return e;
        }

        protected internal override object ConvertToEditValue(object val)
        {
            return ToDecimal(val);
        }

        /// <summary>A number as decimal; empty text is null; anything else that is no number is kept.</summary>
        internal static object ToDecimal(object val)
        {
            if (val == null || val is DBNull || val is decimal) return val;
            string text = val as string;
            if (text != null)
            {
                if (text.Trim().Length == 0) return null;
                decimal parsed;
                if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out parsed)) return parsed;
                if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out parsed)) return parsed;
                return val;
            }
            try
            {
                return Convert.ToDecimal(val, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return val;
            }
        }
    }
}
