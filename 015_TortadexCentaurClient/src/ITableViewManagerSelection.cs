using System.Collections.Generic;

namespace Tortadex.CentaurClient
{

  /// <summary>
  /// Definuje rozhranní používané pro TableViewManager dialogy, zajišťujícíh výběr z existujících záznamů uložených v Centaur.
  /// </summary>
  public interface ITableViewManagerSelection
  {

    /// <summary>
    /// Nastavuje nebo zjišťuje vybranou řádku nebo null, pokud není žádná řádka vybrána.
    /// </summary>
    int? FocusedRowIndex
    {
      // Null, rather than a sentinel index, means no row is focused.
      get;
      set;
    }

    /// <summary>
    /// Vrací počet řádků.
    /// </summary>
    int Count
    {
      get;
    }

    /// <summary>
    /// Vyjmenovává klíče vybraných řádků.
    /// </summary>
    IEnumerable<object> EnumSelectedRowKeys
    {
      // Keys of the selected rows, which is separate from the single FocusedRowIndex.
      get;
    }
  }
}
