/*
 * Key-value store indexed by string keys, holding and returning untyped objects.
 */
namespace Jalterex.ScopedStorage
{
	public interface IScopedStorage
	{
		object this[string key] { get; set; }
	}
}
