using System.Collections;
using System.Collections.Generic;

namespace Jalterex
{
    /// <summary>
    /// Generic IEnumerable
    /// Used when want to enumerate IEnumerable only
    /// </summary>
    /// <typeparam name="T">Item type</typeparam>
    public class GenericEnumerable<T> : IEnumerable<T>
    {
        /// <summary>
        /// Underlying base enumerable.
        /// </summary>
        private IEnumerable _enumerable;

        /// <summary>
        /// Public constructor.
        /// </summary>
        /// <param name="enumerable">Underlying base enumerable</param>
        public GenericEnumerable(IEnumerable enumerable)
        {
            // Not copied: enumeration reflects the source at the time it runs. A null source fails
            // only when enumerated.
            _enumerable = enumerable;
        }

        #region IEnumerable<T> Members

        /// <summary>
        /// Returns enumerator of type T.
        /// </summary>
        /// <returns>A <see cref="System.Collections.Generic.IEnumerator{T}"/> object.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            // Each item is cast to T lazily, so a mismatched item throws InvalidCastException
            // during iteration, not at construction.
            foreach (T item in _enumerable)
            {
                yield return item;
            }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// <inheritdoc cref="System.Collections.IEnumerable.GetEnumerator()" />
        /// </summary>
        /// <returns><inheritdoc /></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
