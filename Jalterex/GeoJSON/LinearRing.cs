/*
 * Represents a GeoJSON LinearRing as a LineString that reports the type name "LinearRing". Every
 * constructor forwards its points unchanged to LineString, so the ring's point count and closure
 * are not checked in this class.
 */
using System.Collections.Generic;
using Jalterex.Gps;

namespace Jalterex.GeoJSON
{
    public class LinearRing : LineString, ILinearRing
    {
        public LinearRing()
            : base(new List<IGpsLocation>())
        {
        }

        public LinearRing(ICollection<IGpsLocation> locations)
            : base(locations)
        {
        }

        public LinearRing(ICollection<IPoint> points)
            : base(points)
        {
        }

        public override string type
        {
            get
            {
                return "LinearRing";
            }
        }
    }
}
