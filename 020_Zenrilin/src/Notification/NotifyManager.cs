using System;
using System.Collections.Generic;

namespace Zenrilin.Notification
{
    /// <summary>
    /// Named notifications of an object: senders call manager["Name"].Invoke(args), listeners
    /// subscribe to manager["Name"].Notify. A name is created on first use; names are
    /// case-sensitive.
    /// </summary>
    public class NotifyManager
    {
        private readonly Dictionary<string, NotifyItem> _Items = new Dictionary<string, NotifyItem>(StringComparer.Ordinal);

        public NotifyItem this[string aName]
        {
            get
            {
                lock (_Items)
                {
                    NotifyItem item;
                    if (!_Items.TryGetValue(aName, out item))
                    {
                        item = new NotifyItem(aName);
                        _Items.Add(aName, item);
                    }
                    return item;
                }
            }
        }
    }

    /// <summary>
    /// One named notification.
    /// </summary>
    public class NotifyItem
    {
        internal NotifyItem(string aName)
        {
            Name = aName;
        }

        public string Name { get; private set; }

        public event NotifyHandler Notify;

        /// <summary>
        /// Calls every listener with the arguments; does nothing without listeners.
        /// </summary>
        public void Invoke(params object[] aArgs)
        {
            var handler = Notify;
            if (handler != null)
            {
                handler(Name, aArgs ?? new object[0]);
            }
        }
    }

    public delegate void NotifyHandler(string aName, object[] aArgs);
}
