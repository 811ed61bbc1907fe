// Stand-in for the database reverse geocoder (assembly DbReverseGeocoding) that PlaceFinderFactory
// loads by name: it has the constructor(s) the factory asks for and builds a Place from the
// location it is given, with no map data or service behind it.
using Jalterex.Gps;

namespace Jalterex.DbReverseGeocoding
{
    public class DbPlaceFinder : IPlaceFinder
    {
        public DbPlaceFinder() { }

        public Place FindPlace(IGpsLocation location)
        {
            return new Place(location);
        }
    }
}
