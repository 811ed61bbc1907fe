/*
 * Turns a GPS location into a Place through one lookup method.
 */
namespace Jalterex.Gps
{
    public interface IPlaceFinder
    {
        Place FindPlace(IGpsLocation location);
    }
}
