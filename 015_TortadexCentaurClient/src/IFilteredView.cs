namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Nabízí formalizaci grafického orientovaného nastavení omezujících parmateů hledání.
  /// </summary>
  public interface IFilteredView
  {
    /// <summary>
    /// Nastavuje položku ve filtru na základě jména položky
    /// </summary>
    /// <param name="fieldName"></param>
    /// <param name="value"></param>
    void FilterSetItem(string fieldName, object value);

    /// <summary>
    /// Vrací hodnotu položky filtru na základě jména položky
    /// </summary>
    /// <param name="fieldName"></param>
    object FilterGetItem(string fieldName);
  }

 }
