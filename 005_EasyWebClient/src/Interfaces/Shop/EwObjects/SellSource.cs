/*
 * Immutable pair recording whether a source has something to sell and the name to display for it.
 */
using System;
using Zenrilin.Utils;

namespace EasyWeb.Client.Interfaces.Shop.EwObjects
{
    /// <summary>
    /// Describes a source of items for sale and its display name.
    /// </summary>
    public class SellSource
    {
        public SellSource(bool hasSomethingToSell, string displayName)
        {
            HasSomethingToSell = hasSomethingToSell;

            // A null or empty display name makes the constructor throw NotSupportedException, so
            // every constructed instance has a non-empty DisplayName.
            if (StringUtils.IsNullOrEmpty(displayName))
            {
                throw new NotSupportedException(Properties.Resources.Exception_SellSource_SellSource);
            }

            DisplayName = displayName;
        }

        public bool HasSomethingToSell { get; private set; }

        public string DisplayName { get; private set; }
    }
}
