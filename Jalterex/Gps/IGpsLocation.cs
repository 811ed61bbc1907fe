/*
 * Holds a position as latitude and longitude doubles and an integer altitude.
 */
namespace Jalterex.Gps
{
	public interface IGpsLocation
	{
		double Lat { get; set; }
		double Long { get; set; }
		int Alt { get; set; }
	}
}
