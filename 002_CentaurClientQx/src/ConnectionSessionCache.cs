using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Centaur.Client.Qx
{
  /// <summary>
  /// Values read from the server, kept per connection and key (compared without regard to case)
  /// until the connection's login session changes.
  /// </summary>
  internal class ConnectionSessionCache<T>
  {
    private class Entry
    {
      public string SessionId;
      public readonly Dictionary<string, T> Values = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
    }

    private readonly ConditionalWeakTable<ICentaurConnection, Entry> _Entries = new ConditionalWeakTable<ICentaurConnection, Entry>();

    /// <summary>
    /// The cached value of aKey; a new login session (or a first call) loads it with aLoad.
    /// </summary>
    public T Get(ICentaurConnection aConnection, string aKey, Func<ICentaurConnection, string, T> aLoad)
    {
      Entry entry = _Entries.GetOrCreateValue(aConnection);
      lock (entry)
      {
        if (entry.SessionId != aConnection.SessionId)
        {
          entry.Values.Clear();
          entry.SessionId = aConnection.SessionId;
        }
        T value;
        if (!entry.Values.TryGetValue(aKey, out value))
        {
          value = aLoad(aConnection, aKey);
          entry.Values[aKey] = value;
        }
        return value;
      }
    }
  }
}
