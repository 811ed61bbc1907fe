/*
 * Keeps values for the current HTTP request in HttpContext.Items. When there is no current
 * context, reads return null and writes are dropped.
 */
using System.Globalization;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Web;

namespace Jalterex.ScopedStorage
{
	// Http Request scope
	public sealed class HttpRequestScopedStorage : IScopedStorage
	{
		public HttpRequestScopedStorage() {}
		
		//http://stackoverflow.com/questions/884616/creating-a-request-scoped-storage-in-asp-net-without-using-httpcontext
		//http://rdc.codeplex.com/SourceControl/changeset/view/9560#146877
		public object this[string key]
		{
			get
			{
				HttpContext context = HttpContext.Current;
				return (context != null) ? context.Items[GetUniqueKey(key)] : null;
			}
			set
			{
				HttpContext context = HttpContext.Current;
				if (context != null)
					context.Items[GetUniqueKey(key)] = value;
			}
		}

		private string GetUniqueKey(string key) 
		{
 			// The caller's key is joined by underscores with the context's hash code in hex and
 			// the thread's context ID, so key "user" becomes "user_", the hex hash, "_" and the
 			// ID.
 			string uniqKey = string.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2}", key, HttpContext.Current.GetHashCode().ToString("x"), Thread.CurrentContext.ContextID);
			return uniqKey;
		}
	}
}
