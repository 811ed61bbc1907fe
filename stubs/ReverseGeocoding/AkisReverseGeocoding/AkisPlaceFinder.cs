// Stand-in for the AKIS reverse geocoder (assembly AkisReverseGeocoding) that PlaceFinderFactory
// loads by name: it has the constructor(s) the factory asks for and builds a Place from the
// location it is given, with no map data or service behind it.
using Jalterex.Gps;

namespace Jalterex.AkisReverseGeocoding
{
    public class AkisPlaceFinder : IPlaceFinder
    {
        public AkisPlaceFinder(string akisLayerMappingsFilePath, string mapName) { }

        public Place FindPlace(IGpsLocation location)
        {
            return new Place(location);
        }
    }
}
