// Stand-in for the MapX reverse geocoder (assembly MapXReverseGeocoding) that PlaceFinderFactory
// loads by name: it has the constructor(s) the factory asks for and builds a Place from the
// location it is given, with no map data or service behind it.
using Jalterex.Gps;

namespace Jalterex.MapXReverseGeocoding
{
    public class MapXPlaceFinder : IPlaceFinder
    {
        public MapXPlaceFinder(string mapXLayerMappingsFilePath) { }

        public Place FindPlace(IGpsLocation location)
        {
            return new Place(location);
        }
    }
}
