/*
 * Keeps the list of open plugin forms and work tabs and finds them by type. Add does not check for
 * duplicates, and Remove drops only the first match. The Type overload rejects types that do not
 * implement IPluginForm, while the generic overload filters by any T without that check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tortadex.Application {
  public class PluginFormsActive {
    private readonly List<IPluginForm> _FormsList = new List<IPluginForm>();

    public void Add(IPluginForm aForm) {
      _FormsList.Add(aForm);
    }

    public void Remove(IPluginForm aForm) {
      _FormsList.Remove(aForm);
    }

    public IPluginForm[] GetFormsOfType(Type aFormType) {
      if (!typeof(IPluginForm).IsAssignableFrom(aFormType)) { throw new TortadexException("Type of requested form type has to implement IPluginForm!"); }
      return _FormsList.Where(fp => aFormType.IsInstanceOfType(fp)).ToArray();
    }

    public T[] GetFormsOfType<T>() {
      return _FormsList.OfType<T>().ToArray();
    }

    public bool Contains(IPluginForm aForm) {
      return _FormsList.Contains(aForm);
    }
  }
}
