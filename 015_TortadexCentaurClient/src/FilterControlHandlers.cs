/*
 * Signature of IFilterControl.ValueChanged; it passes the filter control whose value changed.
 */
using Centaur.Client.Qx;

namespace Tortadex.CentaurClient
{
  public delegate void FilterControlValueChangedHandler(IFilterControl aSender);
} 
