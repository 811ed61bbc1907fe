/*
 * Holds one static IScopedStorage, set and read through Current; it is null until something
 * assigns it.
 */
using System.Runtime.Remoting.Messaging;
using System.Web;

namespace Jalterex.ScopedStorage
{
	public sealed class ScopedStorageProvider
	{
		private ScopedStorageProvider() {}

		public static IScopedStorage Current
		{
			get { return _storage; }
			set { _storage = value; }
		}
		private static IScopedStorage _storage;
	}

}
