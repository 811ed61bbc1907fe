namespace Jalterex.FilterChain
{
	/// <summary>
	/// A filter made of registered filters that run in registration order.
	/// </summary>
	public interface IFilterChain<T> : IFilter<T>
	{
		IFilterChain<T> Register(IFilter<T> filter);
	}
}
