// Stand-in for the DevExpress WinForms suite: DateEdit, a date editor whose drop-down is a calendar.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A popup editor holding a DateTime. The combo button (F4, Alt+Down) opens a month calendar;
    /// picking a day makes it the value (keeping the time of the value when VistaEditTime is on).
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDateEdit Properties
        {
            get { return base.Properties as RepositoryItemDateEdit; }
        }

        public override string EditorTypeName
        {
            get { return "DateEdit"; }
        }

        [Browsable(false)]
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupDateEditForm(this);
        }
    }

    /// <summary>The drop-down of a DateEdit: a month calendar.</summary>
    [ToolboxItem(false)]
    public class PopupDateEditForm : PopupBaseForm
    {
        readonly MonthCalendar _Calendar;

        public PopupDateEditForm(DateEdit ownerEdit)
            : base(ownerEdit)
        {
            _Calendar = new MonthCalendar();
            _Calendar.MaxSelectionCount = 1;
            _Calendar.DateSelected += delegate { OwnerEdit.ClosePopup(); };
            Controls.Add(_Calendar);
        }

        DateEdit DateOwner
        {
            get { return (DateEdit)OwnerEdit; }
        }

        protected override Control EmbeddedControl
        {
            get { return _Calendar; }
        }

        public override object ResultValue
        {
            get
            {
                DateTime day = _Calendar.SelectionStart.Date;
                object value = OwnerEdit.EditValue;
                if (DateOwner.Properties.VistaEditTime == DefaultBoolean.True && value is DateTime)
                    return day + ((DateTime)value).TimeOfDay;
                return day;
            }
        }

        public override void ShowPopupForm()
        {
            object value = OwnerEdit.EditValue;
            DateTime day = value is DateTime ? ((DateTime)value).Date : DateTime.Today;
            if (day < _Calendar.MinDate || day > _Calendar.MaxDate) day = DateTime.Today;
            _Calendar.SetDate(day);
            base.ShowPopupForm();
            _Calendar.Focus();
        }
    }
}
