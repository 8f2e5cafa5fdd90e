// Stand-in for the DevExpress WinForms suite: RepositoryItemTimeEdit, the settings of a time-of-day editor.
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Keeps the value as a DateTime. Typed text is read with Mask.EditMask (a date/time format,
    /// "T" when empty), else as any time the current culture reads; the date part is the one of the
    /// value the editor holds, or today.
    /// </summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = "T";
        }

        public override string EditorTypeName
        {
            get { return "TimeEdit"; }
        }

        /// <summary>The time format typed and shown (the same as Mask.EditMask).</summary>
        [DefaultValue("")]
        public string EditMask
        {
            get { return Mask.EditMask; }
            set { Mask.EditMask = value; }
        }

        public override void CreateDefaultButton()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.SpinUp));
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue is DateTime && !string.IsNullOrEmpty(Mask.EditMask) && (format == null || string.IsNullOrEmpty(format.FormatString)))
                return ((DateTime)editValue).ToString(Mask.EditMask, CultureInfo.CurrentCulture);
            return base.GetDisplayText(format, editValue);
        }

        protected internal override ConvertEditValueEventArgs DoParseEditValue(object val)
        {
            ConvertEditValueEventArgs e = base.DoParseEditValue(val);
            if (!e.Handled) e.Value = ConvertToEditValue(e.Value);
            return e;
        }

        protected internal override object ConvertToEditValue(object val)
        {
            string text = val as string;
            if (text == null) return val;
            if (text.Trim().Length == 0) return null;
            DateTime date = OwnerEdit != null && OwnerEdit.EditValue is DateTime ? ((DateTime)OwnerEdit.EditValue).Date : DateTime.Today;
            DateTime parsed;
            string format = string.IsNullOrEmpty(Mask.EditMask) ? "T" : Mask.EditMask;
            if (DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out parsed)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out parsed))
                return date + parsed.TimeOfDay;
            return val;
        }
    }
}
