/*
 * Links filters into a chain: each filter runs its own Execute, then passes the result to the next
 * filter, whose output becomes the chain's result.
 */
namespace Jalterex.FilterChain
{
	public abstract class FilterBase<T> : IFilter<T>
	{
		private FilterBase<T> _next = null;

		#region IFilter<T> Members

		public abstract T Execute(T input);

		#endregion

		internal T ExecuteInternal(T input)
		{
			T result = Execute(input);
			if (_next != null)
			{
				result = _next.ExecuteInternal(result);
			}

			return result;
		}

		internal void Register(FilterBase<T> filter)
		{
			if (_next == null)
			{
				_next = filter;
			}
			else
			{
				// Appending recurses down to the last filter, so each registration walks the whole
				// chain.
				_next.Register(filter);
			}
		}
	}
}
