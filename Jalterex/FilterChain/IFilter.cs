namespace Jalterex.FilterChain
{
	/// <summary>
	/// One step of a filter chain: takes the input and returns the output.
	/// </summary>
	public interface IFilter<T>
	{
		T Execute(T input);
	}
}
