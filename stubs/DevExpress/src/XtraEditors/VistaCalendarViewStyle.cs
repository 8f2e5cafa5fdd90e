// Stand-in for the DevExpress WinForms suite: VistaCalendarViewStyle, the views a date editor's calendar offers.
using System;

namespace DevExpress.XtraEditors
{
    [Flags]
    public enum VistaCalendarViewStyle
    {
        Default = 0,
        MonthView = 1,
        YearView = 2,
        QuarterView = 4,
        YearsGroupView = 8,
        CenturyView = 16
    }
}
