/*
 * Checks the GPS helpers: great-circle distances, point-in-fence tests with a border margin,
 * bounds, destination points, place formatting and the place finders of the factory. Locations are
 * built as GpsLocation(latitude, longitude), while DestinationPoint takes and returns longitude
 * before latitude. Fence results are flags, so a point within the margin of a border carries
 * IntersectsBoundary alongside Inside or Outside.
 */
using System.Collections.Generic;
using Jalterex.Gps;
using Xunit;

namespace AT1000Configurator.Tests.Jalterex
{
    public class GpsTests
    {
        static readonly IGpsLocation Prague = new GpsLocation(50.0755, 14.4378);
        static readonly IGpsLocation Brno = new GpsLocation(49.1951, 16.6068);

        [Fact]
        public void DistanceAndTrackLengthAreGreatCircleKilometres()
        {
            // Prague to Brno is about 185 km, and the track back doubles that to about 370.
            Assert.InRange(GpsUtil.Distance(Prague, Brno), 184, 186);
            Assert.InRange(GpsUtil.TrackLength(new List<IGpsLocation> { Prague, Brno, Prague }), 368, 372);
        }

        [Fact]
        public void PointFenceRelationHonoursTheBorderMargin()
        {
            // The corners run clockwise from the north-west, and onBorder sits on the eastern
            // edge.
            List<IGpsLocation> square = new List<IGpsLocation> { new GpsLocation(50, 14), new GpsLocation(50, 15), new GpsLocation(49, 15), new GpsLocation(49, 14) };
            IGpsLocation onBorder = new GpsLocation(49.5, 15);

            Assert.Equal(PointFenceRelation.Inside, GpsUtil.InsidePolygon(square, new GpsLocation(49.5, 14.5), 1));
            Assert.Equal(PointFenceRelation.Outside, GpsUtil.InsidePolygon(square, new GpsLocation(49.5, 16), 1));
            // Only the boundary flag is checked, which leaves open which side a point exactly on
            // the edge counts as.
            Assert.True((GpsUtil.InsidePolygon(square, onBorder, 0.5) & PointFenceRelation.IntersectsBoundary) != 0);
            // The rectangle is given by its north-west and south-east corners.
            Assert.Equal(PointFenceRelation.Inside | PointFenceRelation.IntersectsBoundary,
                GpsUtil.InsideRectangle(new GpsLocation(50, 14), new GpsLocation(49, 15), onBorder, 0.5));
            // Adding DistanceKm2Wgs84(100.5) to Prague's latitude puts the point 0.5 beyond the
            // radius of 100, within the margin of 1.
            Assert.Equal(PointFenceRelation.Outside | PointFenceRelation.IntersectsBoundary,
                GpsUtil.InsideCircle(Prague, 100, new GpsLocation(50.0755 + GpsUtil.DistanceKm2Wgs84(100.5), 14.4378), 1));
        }

        [Fact]
        public void BoundsEncloseAllLocations()
        {
            // The north-west corner takes the largest latitude and the smallest longitude, and the
            // south-east corner the opposite; Prague lies north and west of Brno, so its values
            // fill the north-west corner.
            IGpsBounds bounds = GpsBounds.GetBounds(new List<IGpsLocation> { Prague, Brno });

            Assert.Equal(50.0755, bounds.NorthWest.Lat);
            Assert.Equal(14.4378, bounds.NorthWest.Long);
            Assert.Equal(49.1951, bounds.SouthEast.Lat);
            Assert.Equal(16.6068, bounds.SouthEast.Long);
        }

        [Fact]
        public void DestinationPointLiesAtTheGivenDistance()
        {
            double lon, lat;
            // The destination is taken at bearing 90 and distance 50 from Prague, with longitude
            // passed first.
            Assert.True(GpsUtil.DestinationPoint(Prague.Long, Prague.Lat, 90, 50, out lon, out lat));
            Assert.InRange(GpsUtil.Distance(Prague, new GpsLocation(lat, lon)), 49.9, 50.1);
            // (49, 16.5) lies closer to Brno, so that very instance comes back.
            Assert.Equal(Brno, GpsUtil.FindNextPlace(new List<IGpsLocation> { Prague, Brno }, new GpsLocation(49, 16.5)));
        }

        [Fact]
        public void PlaceIsFormattedByPattern()
        {
            Place place = new Place(Brno);
            place.Fields.Add(new PlaceField("Brno", PlaceFieldType.City, 0));
            place.Fields.Add(new PlaceField("Husova", PlaceFieldType.Street, 1.24));

            // The :d suffix appends the field's number, rounded to one decimal, in parentheses,
            // and {s} puts ", " between the parts.
            Assert.Equal("Husova (1.2), Brno", place.ToString("{8:d}{s}{5}"));
            // Code 3 matches neither field added, so {3|5} falls back to 5; {8&3|5} falls back
            // too, because & needs every code it joins.
            Assert.Equal("Husova Brno Brno", place.ToString("{8|5} {3|5} {8&3|5}"));
        }

        [Fact]
        public void EveryPlaceFinderOfTheFactoryFindsThePlace()
        {
            IPlaceFinder[] finders =
            {
                PlaceFinderFactory.CreateAkisPlaceFinder("layers.xml", "map"), PlaceFinderFactory.CreateDbPlaceFinder(),
                PlaceFinderFactory.CreateMap24PlaceFinder(), PlaceFinderFactory.CreateMapXPlaceFinder("layers.xml"),
                PlaceFinderFactory.CreateMapCenterPlaceFinder(), PlaceFinderFactory.CreateOsmPlaceFinder(),
                PlaceFinderFactory.CreateMapXtremePlaceFinder("layers.xml"), PlaceFinderFactory.CreateMapXtremePlaceFinder()
            };

            // Each finder must return a Place at exactly the queried coordinates.
            foreach (IPlaceFinder finder in finders)
            {
                Place place = finder.FindPlace(Brno);
                Assert.Equal(Brno.Lat, place.Lat);
                Assert.Equal(Brno.Long, place.Long);
            }
        }
    }
}
