// Stand-in for the MapCenter reverse geocoder (assembly MapCenterReverseGeocoding) that PlaceFinderFactory
// loads by name: it has the constructor(s) the factory asks for and builds a Place from the
// location it is given, with no map data or service behind it.
using Jalterex.Gps;

namespace Jalterex.MapCenterReverseGeocoding
{
    public class MapCenterPlaceFinder : IPlaceFinder
    {
        public MapCenterPlaceFinder() { }

        public Place FindPlace(IGpsLocation location)
        {
            return new Place(location);
        }
    }
}
