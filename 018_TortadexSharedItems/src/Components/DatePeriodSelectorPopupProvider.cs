/*
 * Builds a popup menu of ready-made date periods and reports the period the user picks through the
 * DatePeriodSelected event. ConstructPopupMenu first asks GetDatePeriodBeforeCostruct for
 * reference dates and keeps them in shared fields. It then adds items whose tags encode the
 * period: DatePeriodDatesArgs with fixed dates for the default, current and previous month, ints
 * for months, years and year changes, and strings for quarters. When an item runs,
 * PopupMenuItemOnExecute turns its tag into a from/to pair, taking the year or day of the stored
 * reference date for the tag kinds that need it. The Offer flags choose which groups are added,
 * and PopupConstructed lets subscribers adjust the finished menu.
 */
namespace Tortadex.SharedItems.Components
{
  using System;
  using System.ComponentModel;
  using System.Globalization;
  using System.Windows.Forms;
  using DevExpress.XtraBars;
  using Zenrilin.Windows.Forms;
  using Tortadex.SharedItems.Resources;

  /// <summary>
  /// Carries a nullable from/to pair both into handlers that fill it in and out to
  /// DatePeriodSelected subscribers; the parameterless constructor leaves both dates null for
  /// handlers to set.
  /// </summary>
  public class DatePeriodDatesArgs : EventArgs
  {
    public DatePeriodDatesArgs() { }
    public DatePeriodDatesArgs(DateTime? aDateTimeFrom, DateTime? aDateTimeTo)
    {
      DateTimeFrom = aDateTimeFrom;
      DateTimeTo = aDateTimeTo;
    }
    public DateTime? DateTimeFrom { get; set; }
    public DateTime? DateTimeTo { get; set; }
  }

  public class DatePeriodSelectorPopupProvider : Component
  {
    [Category("Icarus")]
    public event DatePeriodDatesHandler DatePeriodSelected;

    protected void DoDatePeriodSelected(DateTime? aDateTimeFrom, DateTime? aDateTimeTo)
    {
      if (DatePeriodSelected != null)
        DatePeriodSelected(this, new DatePeriodDatesArgs(aDateTimeFrom, aDateTimeTo));
    }

    [Category("Icarus")]
    public event DatePeriodDatesHandler GetDefaultDatePeriod;

    /// <summary>
    /// Hands the handler an empty args object to fill; with no handler it returns null, and
    /// ConstructPopupMenu then adds no default-period item.
    /// </summary>
    protected DatePeriodDatesArgs DoGetDefaultDatePeriod()
    {
      if (GetDefaultDatePeriod != null)
      {
        DatePeriodDatesArgs args = new DatePeriodDatesArgs();
        GetDefaultDatePeriod(this, args);
        return args;
      }
      return null;
    }


    [Category("Icarus")]
    public event PopupConstructHandler PopupConstructed;
    protected void DoPopupConstructed(PopupMenuItems aPopupItems)
    {
      if (PopupConstructed != null)
        PopupConstructed(this, aPopupItems);
    }

    [Category("Icarus")]
    public event DatePeriodDatesHandler GetDatePeriodBeforeCostruct;
    /// <summary>
    /// Returns null when no handler is attached; ConstructPopupMenu then captures no dates.
    /// </summary>
    protected DatePeriodDatesArgs DoGetDatePeriodBeforeCostruct()
    {
      if (GetDatePeriodBeforeCostruct != null)
      {
        DatePeriodDatesArgs args = new DatePeriodDatesArgs();
        GetDatePeriodBeforeCostruct(this, args);
        return args;
      }
      return null;
    }

    /// <summary>
    /// Each Offer flag is read once per ConstructPopupMenu call, so a change affects only menus
    /// built afterwards.
    /// </summary>
    [Category("Icarus")]
    [DefaultValue(true)]
    public bool OfferCurrentMonthPeriod
    {
      get { return _OfferCurrentMonthPeriod; }
      set { _OfferCurrentMonthPeriod = value; }
    }
    [Category("Icarus")]
    [DefaultValue(true)]
    public bool OfferPreviousMonthPeriod
    {
      get { return _OfferPreviousMonthPeriod; }
      set { _OfferPreviousMonthPeriod = value; }
    }
    [Category("Icarus")]
    [DefaultValue(true)]
    public bool OfferYearPeriods
    {
      get { return _OfferYearPeriods; }
      set { _OfferYearPeriods = value; }
    }
    [Category("Icarus")]
    [DefaultValue(true)]
    public bool OfferYearChanges
    {
      get { return _OfferYearChanges; }
      set { _OfferYearChanges = value; }
    }
    [Category("Icarus")]
    [DefaultValue(true)]
    public bool OfferQuartalPeriods
    {
      get { return _OfferQuartalPeriods; }
      set { _OfferQuartalPeriods = value; }
    }
    [Category("Icarus")]
    [DefaultValue(true)]
    public bool OfferMonthPeriods
    {
      get { return _OfferMonthPeriods; }
      set { _OfferMonthPeriods = value; }
    }

    /// <summary>
    /// Converts a clicked item's tag into a period and raises DatePeriodSelected; every tag kind
    /// except fixed args depends on the reference date captured by the latest ConstructPopupMenu
    /// call.
    /// </summary>
    private void PopupMenuItemOnExecute(IPopupMenuItem aPopupMenuItem)
    {
      DateTime? dtFrom = null, dtTo = null;

      // Default, current-month and previous-month items carry their dates directly, so they work
      // even without a captured reference date.
      if (aPopupMenuItem.Tag is DatePeriodDatesArgs)
      {
        DatePeriodDatesArgs dpDates = (DatePeriodDatesArgs)aPopupMenuItem.Tag;
        dtFrom = dpDates.DateTimeFrom;
        dtTo = dpDates.DateTimeTo;
      }
      else
      {
        // Without a captured start date, month, quarter and year items raise no event at all.
        if (!(_DateTimeFrom is DateTime))
          return;

        DateTime adateFrom = _DateTimeFrom.Value;

        // Quarter tags use the reference year; for tag "2" and a reference date in 2023, the
        // period runs from 1 Apr 2023 to 1 Jul 2023 minus one day, which is 30 Jun 2023.
        if (aPopupMenuItem.Tag is string)
        {
          // кварталы.
          if ((string)(aPopupMenuItem.Tag) == "1")
          {
            dtFrom = new DateTime(adateFrom.Year, 1, 1);
            dtTo = dtFrom.Value.AddMonths(3).AddDays(-1);
          }
          if ((string)(aPopupMenuItem.Tag) == "2")
          {
            dtFrom = new DateTime(adateFrom.Year, 4, 1);
            dtTo = dtFrom.Value.AddMonths(3).AddDays(-1);
          }
          if ((string)(aPopupMenuItem.Tag) == "3")
          {
            dtFrom = new DateTime(adateFrom.Year, 7, 1);
            dtTo = dtFrom.Value.AddMonths(3).AddDays(-1);
          }
          if ((string)(aPopupMenuItem.Tag) == "4")
          {
            dtFrom = new DateTime(adateFrom.Year, 10, 1);
            dtTo = dtFrom.Value.AddMonths(3).AddDays(-1);
          }
        }
        if (aPopupMenuItem.Tag is int)
        {
          int intTag = (int)aPopupMenuItem.Tag;
          // Integer tags share one range: 1 to 12 are months, values up to 100000 are whole years,
          // and larger values are year changes offset by 100000.
          if (intTag <= 12)
          {
            // Month of the reference year; tag 2 with a 2024 reference gives 1 Feb to 29 Feb 2024,
            // since adding a month and stepping back a day lands on the real month end.
            dtFrom = new DateTime(adateFrom.Year, intTag, 1);
            dtTo = dtFrom.Value.AddMonths(1).AddDays(-1);
          }
          else if (intTag <= 100000)
          {
            // Tag 2022 gives 1 Jan 2022 to 31 Dec 2022.
            dtFrom = new DateTime(intTag, 1, 1);
            dtTo = dtFrom.Value.AddYears(1).AddDays(-1);
          }
          else
          {
            // Example: tag 102023 with captured date 15 Mar gives 15 Mar 2023 to 14 Mar 2024; a
            // captured 29 Feb falls back to 28 Feb for non-leap years.
            dtFrom = new DateTime(intTag - 100000, adateFrom.Month, Math.Min(adateFrom.Day, DateTime.DaysInMonth(intTag - 100000, adateFrom.Month)));
            dtTo = dtFrom.Value.AddYears(1).AddDays(-1);
          }
        }
      }

      // An unrecognised tag, such as the string "5", still raises the event, with both dates null.
      DoDatePeriodSelected(dtFrom, dtTo);
    }

    /// <summary>
    /// Creates a fresh PopupMenuProvider, fills it through the overload below and returns it.
    /// </summary>
    public PopupMenuItems ConstructPopupMenu()
    {
      PopupMenuItems result = new PopupMenuProvider();
      ConstructPopupMenu(result);
      return result;
    }

    /// <summary>
    /// Reference dates captured at the start of each ConstructPopupMenu call and read later by
    /// PopupMenuItemOnExecute; building another menu with the same provider replaces them for the
    /// items of earlier menus too.
    /// </summary>
    private DateTime? _DateTimeFrom;
    private DateTime? _DateTimeTo;

    /// <summary>
    /// Items appear in this order: default period, current month, previous month, months, quarters,
    /// years, year changes; PopupConstructed then runs on the filled menu.
    /// </summary>
    public void ConstructPopupMenu(PopupMenuItems aMenuItems)
    {
      // Reference dates are refreshed on every build; with no handler both become null, and month,
      // quarter and year items then do nothing when clicked.
      DatePeriodDatesArgs argsBeforeConstruct =  DoGetDatePeriodBeforeCostruct();
      _DateTimeFrom = argsBeforeConstruct != null ? argsBeforeConstruct.DateTimeFrom : null;
      _DateTimeTo = argsBeforeConstruct != null ? argsBeforeConstruct.DateTimeTo : null;

      DatePeriodDatesArgs args = DoGetDefaultDatePeriod();
      if (args != null)
      {
        aMenuItems.CreateItem(
          Tortadex.SharedItems.Resources.Actions.Images.DatePeriodSelectorPopupProvider_ConstructPopupMenu_MonthBack,
          PopupMenuItemOnExecute,
          args
          );
      }

      // 1 Текущий месяц
      if (OfferCurrentMonthPeriod)
      {
        // Dates come from DateTime.Now at build time, so a menu left open across a month boundary
        // still offers the month it was built in.
        DateTime dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        aMenuItems.CreateItem(
          Tortadex.SharedItems.Resources.Actions.Images.DatePeriodSelectorPopupProvider_ConstructPopupMenu_CurrentMonth,
          PopupMenuItemOnExecute,
          new DatePeriodDatesArgs(dt, dt.AddMonths(1).AddDays(-1))
          );
      }

      if (OfferPreviousMonthPeriod)
      {
        // Stepping back from today before taking day 1 keeps month ends valid: on 31 Mar,
        // AddMonths(-1) gives the last day of February, so the item covers all of February.
        DateTime dt = DateTime.Today.AddMonths(-1);
        DateTime dtFrom = new DateTime(dt.Year, dt.Month, 1);
        aMenuItems.CreateItem(
          Tortadex.SharedItems.Resources.Actions.Images.DatePeriodSelectorPopupProvider_ConstructPopupMenu_PrevMonth,
          PopupMenuItemOnExecute,
          new DatePeriodDatesArgs(dtFrom, dtFrom.AddMonths(1).AddDays(-1))
          );
      }

      if (OfferMonthPeriods)
      {
        for (int i = 1; i <= 12; i++)
        {
          // The year 2000 only supplies a valid date for formatting the month name in the current
          // culture; the first letter is then upper-cased, so "march" becomes "March".
          string monthLabel = ((DateTime)(new DateTime(2000, i, 1))).ToString("MMMM", CultureInfo.CurrentCulture);
          monthLabel = monthLabel.Substring(0, 1).ToUpper() + monthLabel.Substring(1);

          // The tag is the month number 1 to 12, which PopupMenuItemOnExecute routes to its month
          // branch.
          aMenuItems.CreateItem(
            Tortadex.SharedItems.Resources.Actions.Images.DatePeriodSelectorPopupProvider_ConstructPopupMenu_Month + monthLabel,
            PopupMenuItemOnExecute,
            i
            );
        }
      }

      if (OfferQuartalPeriods)
      {
        aMenuItems.CreateItem(
          Tortadex.SharedItems.Resources.Actions.Images.DatePeriodSelectorPopupProvider_ConstructPopupMenu_1Quartal,
          PopupMenuItemOnExecute,
          "1"
          );
        aMenuItems.CreateItem(
          Tortadex.SharedItems.Resources.Actions.Images.DatePeriodSelectorPopupProvider_ConstructPopupMenu_2Quartal,
          PopupMenuItemOnExecute,
          "2"
          );
        aMenuItems.CreateItem(
          Tortadex.SharedItems.Resources.Actions.Images.DatePeriodSelectorPopupProvider_ConstructPopupMenu_3Quartal,
          PopupMenuItemOnExecute,
          "3"
          );
        aMenuItems.CreateItem(
          Tortadex.SharedItems.Resources.Actions.Images.DatePeriodSelectorPopupProvider_ConstructPopupMenu_4Quartal,
          PopupMenuItemOnExecute,
          "4"
          );
      }

      if (OfferYearPeriods)
      {
        // Six years, from the current one downwards, each tagged with the plain year number.
        int yearItem = DateTime.Now.Year;
        for (int i = 0; i < 6; i++)
        {
          aMenuItems.CreateItem(
            Tortadex.SharedItems.Resources.Actions.Images.DatePeriodSelectorPopupProvider_ConstructPopupMenu_Year + yearItem.ToString(),
            PopupMenuItemOnExecute,
            yearItem
            );
          yearItem--;
        }
      }

      if (OfferYearChanges)
      {
        // The same six years, tagged with year plus 100000 so PopupMenuItemOnExecute routes them
        // to the year-change branch; 2024 becomes 102024.
        int yearItem = DateTime.Now.Year;
        for (int i = 0; i < 6; i++)
        {
          aMenuItems.CreateItem(
            Tortadex.SharedItems.Resources.Actions.Images.DatePeriodSelectorPopupProvider_ConstructPopupMenu_YearChange + yearItem.ToString(),
            PopupMenuItemOnExecute,
            yearItem + 100000
            );
          yearItem--;
        }
      }

      // Runs last so subscribers see every item added above.
      DoPopupConstructed(aMenuItems);
    }

    private bool _OfferCurrentMonthPeriod = true;
    private bool _OfferPreviousMonthPeriod = true;
    private bool _OfferYearPeriods = true;
    private bool _OfferYearChanges = true;
    private bool _OfferQuartalPeriods = true;
    private bool _OfferMonthPeriods = true;
  }
}
