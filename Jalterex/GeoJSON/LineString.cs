/*
 * Represents a GeoJSON LineString and adds only the "LineString" type name to MultiPointObj.
 * Location and point collections are passed straight to the base constructor, and the
 * parameterless form starts from an empty location list.
 */
using System.Collections.Generic;
using Jalterex.Gps;

namespace Jalterex.GeoJSON
{
    public class LineString : MultiPointObj, ILineString
    {
        public LineString()
            : base(new List<IGpsLocation>())
        {
        }

        public LineString(ICollection<IGpsLocation> locations)
            : base(locations)
        {
        }

        public LineString(ICollection<IPoint> points)
            : base(points)
        {
        }

        public override string type
        {
            get
            {
                return "LineString";
            }
        }
    }
}
