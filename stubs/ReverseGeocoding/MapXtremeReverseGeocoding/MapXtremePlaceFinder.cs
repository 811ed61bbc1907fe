// Stand-in for the MapXtreme reverse geocoder (assembly MapXtremeReverseGeocoding) that PlaceFinderFactory
// loads by name: it has the constructor(s) the factory asks for and builds a Place from the
// location it is given, with no map data or service behind it.
using Jalterex.Gps;

namespace Jalterex.MapXtremeReverseGeocoding
{
    public class MapXtremePlaceFinder : IPlaceFinder
    {
        public MapXtremePlaceFinder() { }

        public MapXtremePlaceFinder(string mapXtremeLayerMappingsFilePath) { }

        public Place FindPlace(IGpsLocation location)
        {
            return new Place(location);
        }
    }
}
