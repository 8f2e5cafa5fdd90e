using System;
using System.Collections.Generic;

namespace Zenrilin.Utils
{
    /// <summary>
    /// Equality given by a predicate. The predicate gives no hash, so every item hashes alike and
    /// hashed collections fall back to comparing with the predicate.
    /// </summary>
    public class PredicateEqualityComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> _Predicate;

        public PredicateEqualityComparer(Func<T, T, bool> aPredicate)
        {
            if (aPredicate == null)
                throw new ArgumentNullException(nameof(aPredicate));
            _Predicate = aPredicate;
        }

        public bool Equals(T x, T y)
        {
            return _Predicate(x, y);
        }

        public int GetHashCode(T obj)
        {
            return 0;
        }
    }
}
