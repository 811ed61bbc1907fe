// Stand-in for the Map24 reverse geocoder (assembly Map24ReverseGeocoding) that PlaceFinderFactory
// loads by name: it has the constructor(s) the factory asks for and builds a Place from the
// location it is given, with no map data or service behind it.
using Jalterex.Gps;

namespace Jalterex.Map24ReverseGeocoding
{
    public class Map24PlaceFinder : IPlaceFinder
    {
        public Map24PlaceFinder() { }

        public Place FindPlace(IGpsLocation location)
        {
            return new Place(location);
        }
    }
}
