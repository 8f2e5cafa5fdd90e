using Tortadex.Application.StateStorage;

namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Ovládací prvek filtru, který nastavuje hodnotu jednoho pole ve filtrovaném pohledu.
  /// </summary>
  public interface IFilterControl : IStateStorageItem
  {
    /// <summary>
    /// The control passes itself as the argument, so one handler can serve several filter controls.
    /// </summary>
    event FilterControlValueChangedHandler ValueChanged;

    void Initialize();

    void Reload();

    object Value
    {
      get;
      set;
    }

    string FieldName
    {
      get;
      set;
    }

    IFilteredView FilteredView
    {
      get;
      set;
    }
  }
}
