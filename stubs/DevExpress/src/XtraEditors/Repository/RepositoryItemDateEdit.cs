// Stand-in for the DevExpress WinForms suite: RepositoryItemDateEdit, the settings of a date editor with a calendar drop-down.
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Keeps the value as a DateTime. Text is shown with Mask.EditMask when
    /// Mask.UseMaskAsDisplayFormat is set, else with DisplayFormat ("d" by default); typed text is
    /// read with Mask.EditMask, else as any date the current culture reads.
    /// </summary>
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        readonly RepositoryItemTimeEdit _VistaTimeProperties = new RepositoryItemTimeEdit();

        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = "d";
            EditFormat.FormatType = FormatType.DateTime;
            EditFormat.FormatString = "d";
            VistaEditTime = DefaultBoolean.Default;
        }

        public override string EditorTypeName
        {
            get { return "DateEdit"; }
        }

        /// <summary>The calendar also edits the time (with VistaTimeProperties).</summary>
        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean VistaEditTime { get; set; }

        [DefaultValue(VistaCalendarViewStyle.Default)]
        public VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTimeEdit VistaTimeProperties
        {
            get { return _VistaTimeProperties; }
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemDateEdit source = item as RepositoryItemDateEdit;
            if (source == null) return;
            VistaEditTime = source.VistaEditTime;
            VistaCalendarViewStyle = source.VistaCalendarViewStyle;
            _VistaTimeProperties.Assign(source.VistaTimeProperties);
        }

        /// <summary>The settings of the time part of the drop-down calendar (the stand-in's calendar picks dates only; kept).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTimeEdit CalendarTimeProperties
        {
            get { return _CalendarTimeProperties; }
        }
        readonly RepositoryItemTimeEdit _CalendarTimeProperties = new RepositoryItemTimeEdit();

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue is DateTime && Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask))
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
            DateTime parsed;
            if (!string.IsNullOrEmpty(Mask.EditMask)
                && DateTime.TryParseExact(text, Mask.EditMask, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed))
                return parsed;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed))
                return parsed;
            return val;
        }
    }
}
