// Stand-in for the OpenStreetMap reverse geocoder (assembly OsmReverseGeocoding) that PlaceFinderFactory
// loads by name: it has the constructor(s) the factory asks for and builds a Place from the
// location it is given, with no map data or service behind it.
using Jalterex.Gps;

namespace Jalterex.OsmReverseGeocoding
{
    public class OsmPlaceFinder : IPlaceFinder
    {
        public OsmPlaceFinder() { }

        public Place FindPlace(IGpsLocation location)
        {
            return new Place(location);
        }
    }
}
