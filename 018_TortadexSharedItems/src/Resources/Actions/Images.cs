using System.Globalization;
using System.Resources;

namespace Tortadex.SharedItems.Resources.Actions {
  /// <summary>
  /// Texts of the popup menu items of the shared actions (resource "Tortadex.SharedItems.Resources.Actions.Images").
  /// </summary>
  internal static class Images {
    private static ResourceManager _ResourceManager;

    internal static ResourceManager ResourceManager {
      get {
        if (_ResourceManager == null)
          _ResourceManager = new ResourceManager("Tortadex.SharedItems.Resources.Actions.Images", typeof(Images).Assembly);
        return _ResourceManager;
      }
    }

    internal static CultureInfo Culture { get; set; }

    /// <summary>
    /// Text "Month back".
    /// </summary>
    internal static string DatePeriodSelectorPopupProvider_ConstructPopupMenu_MonthBack {
      get { return ResourceManager.GetString("DatePeriodSelectorPopupProvider_ConstructPopupMenu_MonthBack", Culture); }
    }

    /// <summary>
    /// Text "Current month".
    /// </summary>
    internal static string DatePeriodSelectorPopupProvider_ConstructPopupMenu_CurrentMonth {
      get { return ResourceManager.GetString("DatePeriodSelectorPopupProvider_ConstructPopupMenu_CurrentMonth", Culture); }
    }

    /// <summary>
    /// Text "Previous month".
    /// </summary>
    internal static string DatePeriodSelectorPopupProvider_ConstructPopupMenu_PrevMonth {
      get { return ResourceManager.GetString("DatePeriodSelectorPopupProvider_ConstructPopupMenu_PrevMonth", Culture); }
    }

    /// <summary>
    /// Text "Month".
    /// </summary>
    internal static string DatePeriodSelectorPopupProvider_ConstructPopupMenu_Month {
      get { return ResourceManager.GetString("DatePeriodSelectorPopupProvider_ConstructPopupMenu_Month", Culture); }
    }

    /// <summary>
    /// Text "1st quarter".
    /// </summary>
    internal static string DatePeriodSelectorPopupProvider_ConstructPopupMenu_1Quartal {
      get { return ResourceManager.GetString("DatePeriodSelectorPopupProvider_ConstructPopupMenu_1Quartal", Culture); }
    }

    /// <summary>
    /// Text "2nd quarter".
    /// </summary>
    internal static string DatePeriodSelectorPopupProvider_ConstructPopupMenu_2Quartal {
      get { return ResourceManager.GetString("DatePeriodSelectorPopupProvider_ConstructPopupMenu_2Quartal", Culture); }
    }

    /// <summary>
    /// Text "3rd quarter".
    /// </summary>
    internal static string DatePeriodSelectorPopupProvider_ConstructPopupMenu_3Quartal {
      get { return ResourceManager.GetString("DatePeriodSelectorPopupProvider_ConstructPopupMenu_3Quartal", Culture); }
    }

    /// <summary>
    /// Text "4th quarter".
    /// </summary>
    internal static string DatePeriodSelectorPopupProvider_ConstructPopupMenu_4Quartal {
      get { return ResourceManager.GetString("DatePeriodSelectorPopupProvider_ConstructPopupMenu_4Quartal", Culture); }
    }

    /// <summary>
    /// Text "Year".
    /// </summary>
    internal static string DatePeriodSelectorPopupProvider_ConstructPopupMenu_Year {
      get { return ResourceManager.GetString("DatePeriodSelectorPopupProvider_ConstructPopupMenu_Year", Culture); }
    }

    /// <summary>
    /// Text "Change of year".
    /// </summary>
    internal static string DatePeriodSelectorPopupProvider_ConstructPopupMenu_YearChange {
      get { return ResourceManager.GetString("DatePeriodSelectorPopupProvider_ConstructPopupMenu_YearChange", Culture); }
    }
  }
}
