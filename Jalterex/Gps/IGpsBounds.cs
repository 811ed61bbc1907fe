/*
 * Describes a rectangular area by its north-west and south-east corner locations.
 */
namespace Jalterex.Gps
{
	public interface IGpsBounds
	{
		IGpsLocation NorthWest { get; set; }
		IGpsLocation SouthEast { get; set; }
	}
}
