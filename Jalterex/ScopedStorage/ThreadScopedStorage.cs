/*
 * Keeps values per thread: each key maps to a named thread data slot, and Thread.GetData and
 * SetData read and write that slot's value for the calling thread only.
 */
using System;
using System.Globalization;
using System.Threading;

namespace Jalterex.ScopedStorage
{
    public sealed class ThreadScopedStorage : IScopedStorage
    {
		public ThreadScopedStorage()
		{
		}
		
        #region IScopedStorage Members
        /// <summary>
        /// Gets or sets the <see cref="System.Object"/> with the specified key.
        /// </summary>
        /// <returns>object saved in the scoped storage</returns>
        public object this[string key]
        {
            get
            {
                LocalDataStoreSlot dataSlot = Thread.GetNamedDataSlot(GetUniqueKey(key));
                if (dataSlot == null) return null;
                return Thread.GetData(dataSlot);
            }
            set
            {
                LocalDataStoreSlot dataSlot = Thread.GetNamedDataSlot(GetUniqueKey(key));
                Thread.SetData(dataSlot, value);
            }
        }
        #endregion

        /// <summary>
        /// Appends the current context ID to the key, so "user" in context 0 becomes "user_0" and
        /// the same key in another context gets a separate slot.
        /// </summary>
        private string GetUniqueKey(string key)
        {
            string hashString = String.Format(CultureInfo.InvariantCulture,
                                "{0}_{1}", key, Thread.CurrentContext.ContextID);
            return hashString;
        }
    }
}
