using System;

namespace Zenrilin.Utils
{
    /// <summary>
    /// Equality of keys given by a predicate (see PredicateEqualityComparer).
    /// </summary>
    public class KeyEqualityComparer<T> : PredicateEqualityComparer<T>
    {
        public KeyEqualityComparer(Func<T, T, bool> aPredicate) : base(aPredicate)
        {
        }
    }
}
