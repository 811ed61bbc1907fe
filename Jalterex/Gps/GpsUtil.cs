using System;
using System.Collections.Generic;

namespace Jalterex.Gps
{
    /// <summary>
    /// Gps helper functions
    /// </summary>
    public sealed class GpsUtil
    {
        /// <summary>
        /// All kilometre results scale with this radius, and DestinationPoint and DistanceKm2Wgs84
        /// use the same value, so the conversions in this class stay consistent with each other.
        /// </summary>
        public const double EARTH_RADIUS_KM = 6366.707;

        /// <summary>
        /// Only static helpers; the private constructor stops instances from being created.
        /// </summary>
        private GpsUtil()
        {

        }

        /// <summary>
        /// Converts decimal degrees to radius
        /// </summary>
        /// <param name="d">Decimal degree value</param>
        /// <returns>Value in radius</returns>
        public static double Deg2Rad(double d)
        {
            // Example: 90 degrees gives PI/2, about 1.5708.
            return d / 180.0 * Math.PI;
        }

        /// <summary>
        /// Converts radians to decimal degrees
        /// </summary>
        /// <param name="d">Radians</param>
        /// <returns>Value in decimal degrees</returns>
        public static double Rad2Deg(double d)
        {
            return d * 180.0 / Math.PI;
        }

        /// <summary>
        /// Returns distance between two points in km
        /// </summary>
        /// <param name="lon1">Longitude of the first point</param>
        /// <param name="lat1">Latitude of the first point</param>
        /// <param name="lon2">Longitude of the second point</param>
        /// <param name="lat2">Latitude of the second point</param>
        /// <returns>Distance in KM</returns>
        public static double Distance(double lon1, double lat1, double lon2, double lat2)
        {
            // Inputs are in degrees; every trig call below needs radians.
            lon1 = Deg2Rad(lon1);
            lon2 = Deg2Rad(lon2);
            lat1 = Deg2Rad(lat1);
            lat2 = Deg2Rad(lat2);

            double dlon = lon1 - lon2;
            double dlat = lat1 - lat2;

            // Haversine term. Example: (0,0) to (0,1) gives g = PI/180, about 0.017453, so the
            // result is about 111.12 km.
            double val1 = Math.Sin(dlon / 2);
            double val2 = Math.Sin(dlat / 2) * Math.Sin(dlat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * val1 * val1;

            // The atan2 form gives 0 for identical points and PI for antipodal ones.
            double g = 2 * Math.Atan2(Math.Sqrt(val2), Math.Sqrt(1 - val2));

            double ret = EARTH_RADIUS_KM * g;
            return Math.Abs(ret);
        }

        /// <summary>
        /// Returns distance between two points in KM
        /// </summary>
        /// <param name="loc1">First location</param>
        /// <param name="loc2">Second location</param>
        /// <returns>Distance in KM</returns>
        public static double Distance(IGpsLocation loc1, IGpsLocation loc2)
        {
            // The scalar overload takes longitude before latitude.
            return Distance(loc1.Long, loc1.Lat, loc2.Long, loc2.Lat);
        }

        /// <summary>
        /// Returns distance from track <paramref name="location"/>
        /// </summary>
        /// <param name="location">Current location</param>
        /// <param name="polygon">Polygon points</param>
        /// <returns>KM from track <paramref name="location"/></returns>
        public static double Distance(IGpsLocation location, ICollection<IGpsLocation> polygon)
        {
            //if polygon contains only 2 points, "polygon" is Polyline ... Polyline not supported
            if (polygon.Count <= 2)
            {
                // Two points would form a polyline, which this overload does not handle.
                throw new ArgumentException("Polygon must containt at least three points");
            }

            // Copy to an array so vertices can be indexed and the closing edge reached by modulo.
            IGpsLocation[] vertices = new IGpsLocation[polygon.Count];
            polygon.CopyTo(vertices, 0);

            IGpsLocation a, b;
            int pointCount = polygon.Count;

            // NaN marks "no result yet". Each pass yields a finite vertex distance, so NaN is
            // never returned.
            double result = Double.NaN;

            // The result is the unsigned distance to the boundary, so an interior point also gets
            // a positive value.
            for (int i = 0; i < pointCount; i++)
            {
                a = vertices[i];
                b = vertices[(i + 1) % pointCount];

                double temp = LinePointDistance(location, a, b);
                // NaN means the foot of the perpendicular lies outside the segment. Making it
                // MaxValue lets the vertex distance decide instead.
                if (Double.IsNaN(temp))
                {
                    temp = Double.MaxValue;
                }
                // Each vertex is checked once, as the start of its edge.
                double temp2 = Distance(location, a);
                double min = Math.Min(temp, temp2);
                if (Double.IsNaN(result))
                {
                    result = min;
                }
                else
                {
                    result = Math.Min(result, min);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns distance from track <paramref name="location"/>
        /// </summary>
        /// <param name="location">Current location</param>
        /// <param name="circleCenter">Circle center location</param>
        /// <param name="circleRadius">Circle radius</param>
        /// <returns>Distance</returns>
        public static double Distance(IGpsLocation location, IGpsLocation circleCenter, double circleRadius)
        {
            if (circleRadius <= 0)
            {
                throw new ArgumentException("Circle radius cannot be equal or less then 0");
            }
            // Distance to the circumference, positive on both sides. Example: radius 5 km, point 3
            // km from the centre gives 2 km.
            return Math.Abs(Distance(location, circleCenter) - circleRadius);
        }

        /// <summary>
        /// Returns distance from track <paramref name="location"/>
        /// </summary>
        /// <param name="location">Current location</param>
        /// <param name="topLeft">TopLeft point</param>
        /// <param name="bottomRight">BottomRight point</param>
        /// <returns>KM from track <paramref name="location"/></returns>
        public static double Distance(IGpsLocation location, IGpsLocation topLeft, IGpsLocation bottomRight)
        {
            List<IGpsLocation> track = new List<IGpsLocation>();
            track.Add(topLeft);
            // GpsLocation takes (lat, lon). The corners are added in perimeter order so
            // consecutive points form the four edges.
            track.Add(new GpsLocation(topLeft.Lat, bottomRight.Long));
            track.Add(bottomRight);
            track.Add(new GpsLocation(bottomRight.Lat, topLeft.Long));

            double result = GpsUtil.Distance(location, track);
            return result;
        }

        /// <summary>
        /// Calculates track length
        /// </summary>
        /// <param name="track">Track</param>
        /// <returns>Track length</returns>
        public static double TrackLength(ICollection<IGpsLocation> track)
        {
            // Sums consecutive legs in enumeration order. An empty or single-point track gives 0.
            double result = 0;

            IGpsLocation loc0 = null;

            foreach (IGpsLocation pos in track)
            {
                if (loc0 != null)
                {
                    result += Distance(loc0, pos);
                }
                loc0 = pos;
            }

            return result;
        }

        /// <summary>
        /// Returns destination point (it's skewed because of a globe projection)
        /// </summary>
        /// <param name="lon">Longitude</param>
        /// <param name="lat">Latitude</param>
        /// <param name="deg">Angle</param>
        /// <param name="dist">Distance</param>
        /// <param name="destLon">Destination longitude</param>
        /// <param name="destLat">Destination latitude</param>
        /// <returns>Whether method succeeded or not</returns>
        public static bool DestinationPoint(double lon, double lat, double deg, double dist, out double destLon, out double destLat)
        {
            // On a false return the outs hold the NaN radian values, not these zeros.
            destLat = 0.0;
            destLon = 0.0;
            // Angular distance in radians. Example: 100 km gives about 0.0157 rad.
            double dlatrad = dist / EARTH_RADIUS_KM;

            lon = Deg2Rad(lon);
            lat = Deg2Rad(lat);
            // deg is a bearing: 0 moves north (latitude grows) and 90 moves east (longitude
            // grows).
            deg = Deg2Rad(deg);

            destLat = Math.Asin(Math.Sin(lat) * Math.Cos(dlatrad) + Math.Cos(lat) * Math.Sin(dlatrad) * Math.Cos(deg));
            // Longitude is not wrapped, so results can fall outside -180..180.
            destLon = lon + Math.Atan2(Math.Sin(deg) * Math.Sin(dlatrad) * Math.Cos(lat),
                Math.Cos(dlatrad) - Math.Sin(lat) * Math.Sin(destLat));

            if (double.IsNaN(destLat) || double.IsNaN(destLon))
            {
                return false;
            }
            destLat = Rad2Deg(destLat);
            destLon = Rad2Deg(destLon);
            return true;
        }

        /// <summary>
        /// Find next nearest place in <paramref name="list"/> from <paramref name="src"/>
        /// </summary>
        /// <param name="list">List of places</param>
        /// <param name="src">Starting place</param>
        /// <param name="distance">Distance to nearest place</param>
        /// <returns>Nearest place or null</returns>
        public static IGpsLocation FindNextPlace(ICollection<IGpsLocation> list, IGpsLocation src, out double distance)
        {
            // With an empty list the method returns null and distance stays MaxValue.
            distance = Double.MaxValue;
            double d;
            IGpsLocation nearestPlace = null;
            foreach (IGpsLocation output in list)
            {
                d = Distance(output, src);
                // Strict less-than keeps the first of several equally near places.
                if (d < distance)
                {
                    distance = d;
                    nearestPlace = output;
                }
            }
            return nearestPlace;
        }

        /// <summary>
        /// Find next nearest place in <paramref name="list"/> from <paramref name="src"/>
        /// </summary>
        /// <param name="list">List of places</param>
        /// <param name="src">Starting place</param>
        /// <returns>Nearest place or null</returns>
        public static IGpsLocation FindNextPlace(ICollection<IGpsLocation> list, IGpsLocation src)
        {
            double dist;
            return FindNextPlace(list, src, out dist);
        }

        /// <summary>
        /// Converts distance in KM to angle in deg
        /// </summary>
        /// <param name="distanceKM">Distance in KM</param>
        /// <returns>Angle in deg</returns>
        public static double DistanceKm2Wgs84(double distanceKM)
        {
            // Treats the distance as a chord: 2*asin(d/2R). Example: 111.12 km gives about 1.0
            // degree. Distances above 2R give NaN.
            double a = 2.0 * Math.Asin(distanceKM / (2.0 * EARTH_RADIUS_KM));
            return Rad2Deg(a);
        }

        /// <summary>
        /// Checks if the point is inside a polygon
        /// </summary>
        /// <param name="polygon">Polygon points</param>
        /// <param name="point">Location point</param>
        /// <param name="margin">Boundary margin in KM</param>
        /// <returns>PointFenceRelation value</returns>
        public static PointFenceRelation InsidePolygon(ICollection<IGpsLocation> polygon, IGpsLocation point, double margin)
        {
            // A zero margin skips the boundary test entirely.
            if (margin < 0) throw new ArgumentException("Margin cannot be less than 0");

            IGpsLocation a = null, b = null;

            IGpsLocation[] vertices = new IGpsLocation[polygon.Count];
            polygon.CopyTo(vertices, 0);

            int N = vertices.Length;
            int counter = 0;
            double xIntersection = 0;

            // Check if ray is inside polygon
            a = vertices[0];

            // Ray casting toward increasing longitude. i runs up to N so the last edge closes back
            // to vertices[0]. Edges are straight lines in degree space. An empty polygon throws at
            // vertices[0].
            for (int i = 1; i <= N; i++)
            {
                b = vertices[i % N];

                // The half-open latitude test counts a vertex shared by two edges only once.
                // Horizontal edges are skipped, which also keeps the division below from hitting
                // zero.
                if (point.Lat > Math.Min(a.Lat, b.Lat) && point.Lat <= Math.Max(a.Lat, b.Lat) && point.Long <= Math.Max(a.Long, b.Long) && a.Lat != b.Lat)
                {
                    xIntersection = ((point.Lat - a.Lat) * (b.Long - a.Long) / (b.Lat - a.Lat)) + a.Long;

                    // For a vertical edge the intersection is a.Long, which the Max test above
                    // already covers.
                    if (a.Long == b.Long || point.Long <= xIntersection)
                    {
                        counter++;
                    }
                }

                a = b;
            }

            // An odd number of crossings means inside.
            bool isInside = !(counter % 2 == 0);
            bool isOnBoundary = false;

            if (margin != 0)
            {
                // No point or line intersected with the boundary - check if the point is inside the margin of some edge
                for (int i = 0; (!isOnBoundary && i < N); i++)
                {
                    a = vertices[i];
                    b = vertices[(i + 1) % N];
                    // Edges whose perpendicular foot falls off the segment return NaN and are
                    // skipped. The corner loop below covers those points.
                    double temp = GpsUtil.LinePointDistance(point, a, b);
                    if (!Double.IsNaN(temp))
                    {
                        isOnBoundary = (temp <= margin);
                    }
                }

                // None of the edges are in the margin of the point, check if the corners are
                if (!isOnBoundary)
                {
                    for (int i = 0; (!isOnBoundary && i < N); i++)
                    {
                        a = vertices[i];
                        double temp2 = Distance(point, a);
                        isOnBoundary = (temp2 <= margin);
                    }
                }
            }

            PointFenceRelation result = PointFenceRelation.Unknown;
            if (isInside)
            {
                result = PointFenceRelation.Inside;
            }
            else
            {
                result = PointFenceRelation.Outside;
            }

            if (isOnBoundary)
            {
                // The result carries Inside or Outside plus the boundary flag, for example Inside
                // | IntersectsBoundary.
                result |= PointFenceRelation.IntersectsBoundary;
            }
            return result;
        }

        /// <summary>
        /// Checks if the point is inside a rectangle
        /// </summary>
        /// <param name="topLeft">Top left corner</param>
        /// <param name="bottomRight">Bottom right corner</param>
        /// <param name="point">The point we wish to check</param>
        /// <param name="margin">Boundary margin in KM</param>
        /// <returns>PointFenceRelation value</returns>
        public static PointFenceRelation InsideRectangle(IGpsLocation topLeft, IGpsLocation bottomRight, IGpsLocation point, double margin)
        {
            if (margin < 0) throw new ArgumentException("Margin cannot be less than 0");

            PointFenceRelation result = PointFenceRelation.Unknown;

            // Min/Max make the test independent of corner order. Edges are inclusive, so a point
            // on an edge counts as Inside.
            if (Math.Min(topLeft.Lat, bottomRight.Lat) <= point.Lat && Math.Max(topLeft.Long, bottomRight.Long) >= point.Long
                && Math.Max(bottomRight.Lat, topLeft.Lat) >= point.Lat && Math.Min(bottomRight.Long, topLeft.Long) <= point.Long)
            {
                result |= PointFenceRelation.Inside;
            }
            else
            {
                result |= PointFenceRelation.Outside;
            }

            // Check if the point is inside the margin
            bool isOnBoundary = false;
            if (margin != 0)
            {
                // Same four edges, in the same order, as the rectangle Distance overload.
                double temp = GpsUtil.LinePointDistance(point, topLeft, new GpsLocation(topLeft.Lat, bottomRight.Long));
                if (!Double.IsNaN(temp))
                {
                    isOnBoundary |= (temp <= margin);
                }
                temp = GpsUtil.LinePointDistance(point, new GpsLocation(topLeft.Lat, bottomRight.Long), bottomRight);
                if (!Double.IsNaN(temp))
                {
                    isOnBoundary |= (temp <= margin);
                }
                temp = GpsUtil.LinePointDistance(point, bottomRight, new GpsLocation(bottomRight.Lat, topLeft.Long));
                if (!Double.IsNaN(temp))
                {
                    isOnBoundary |= (temp <= margin);
                }
                temp = GpsUtil.LinePointDistance(point, new GpsLocation(bottomRight.Lat, topLeft.Long), topLeft);
                if (!Double.IsNaN(temp))
                {
                    isOnBoundary |= (temp <= margin);
                }

                //None of the line segments got into the margin, check if the corners didn't
                if (!isOnBoundary)
                {
                    temp = GpsUtil.Distance(point, topLeft);
                    isOnBoundary |= (temp <= margin);
                    temp = GpsUtil.Distance(point, new GpsLocation(topLeft.Lat, bottomRight.Long));
                    isOnBoundary |= (temp <= margin);
                    temp = GpsUtil.Distance(point, bottomRight);
                    isOnBoundary |= (temp <= margin);
                    temp = GpsUtil.Distance(point, new GpsLocation(bottomRight.Lat, topLeft.Long));
                    isOnBoundary |= (temp <= margin);
                }
            }

            if (isOnBoundary)
            {
                result |= PointFenceRelation.IntersectsBoundary;
            }

            return result;
        }

        /// <summary>
        /// Checks if the point is inside a circle
        /// </summary>
        /// <param name="center">The center of the circle</param>
        /// <param name="radius">Radius</param>
        /// <param name="point">The point we wish to check</param>
        /// <param name="margin">Boundary margin in KM</param>
        /// <returns>PointFenceRelation value</returns>
        public static PointFenceRelation InsideCircle(IGpsLocation center, double radius, IGpsLocation point, double margin)
        {
            if (margin < 0) throw new ArgumentException("Margin cannot be less than 0");

            PointFenceRelation result = PointFenceRelation.Unknown;
            double dist = Distance(center, point);
            // Inclusive, so a point exactly on the radius is Inside.
            if (dist <= radius)
            {
                result |= PointFenceRelation.Inside;
            }
            else
            {
                result |= PointFenceRelation.Outside;
            }

            // Check if the point is inside the margin
            if (margin != 0)
            {
                // The margin is measured on whichever side the point lies. Example: radius 10,
                // margin 1: a distance of 9.5 gives Inside with the boundary flag, and 10.8 gives
                // Outside with the boundary flag.
                if ((result & PointFenceRelation.Inside) == PointFenceRelation.Inside)
                {
                    if (radius - dist <= margin)
                    {
                        result |= PointFenceRelation.IntersectsBoundary;
                    }
                }
                else
                {
                    if (dist - radius <= margin)
                    {
                        result |= PointFenceRelation.IntersectsBoundary;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a polygon representing a circle
        /// </summary>
        /// <param name="circleCenter">The center of the circle</param>
        /// <param name="circleRadius">Radius</param>
        /// <param name="approximationAngle">The interval between each location in polygon in degrees. Keep in mind the smaller it is, the more accurate the polygon is. If you set it to 10.0, points count will be 36.</param>
        /// <returns>Track array</returns>
        public static System.Collections.ObjectModel.Collection<IGpsLocation> CircleToPolygon(IGpsLocation circleCenter, double circleRadius, double approximationAngle)
        {
            System.Collections.ObjectModel.Collection<IGpsLocation> pol = new System.Collections.ObjectModel.Collection<IGpsLocation>();
            double lat, lon;
            double last_lon = 0;
            double last_lat = 0;

            // Abs lets a negative step still advance. Bearings run from 0 up to and including 360.
            for (double i = 0; i <= 360; i += Math.Abs(approximationAngle))
            {
                DestinationPoint(circleCenter.Long, circleCenter.Lat, i, circleRadius, out lon, out lat);

                // Only the immediately preceding point is compared, so a repeated point elsewhere
                // is kept.
                if (lon != last_lon || lat != last_lat)
                {
                    pol.Add(new GpsLocation(lat, lon));
                }
                last_lon = lon;
                last_lat = lat;
            }
            return pol;
        }

        /// <summary>
        /// Converts Degrigs:Minutes:Seconds to decimal degrees
        /// </summary>
        /// <param name="deg">Degree</param>
        /// <param name="min">Minute</param>
        /// <param name="sec">Second</param>
        /// <returns>Value in decimal degree</returns>
        public static double DMS2DecimalUnits(double deg, double min, double sec)
        {
            // Only deg carries the sign. Example: (10, 30, 36) gives 10.51, and (-10, 30, 0) gives
            // -9.5.
            return deg + (min / 60) + (sec / 3600);
        }

        /// <summary>
        /// Converts decimal degrees to Degrees:Minutes:Seconds
        /// </summary>
        /// <param name="value">Value in decimal degree</param>
        /// <param name="deg">Out degrees</param>
        /// <param name="min">Out minutes</param>
        /// <param name="sec">Out seconds</param>
        public static void DecimalUnits2DMS(double value, out int deg, out int min, out int sec)
        {
            // Truncation toward zero, so negative input gives negative minutes and seconds.
            // Seconds are truncated, so floating error can drop one second.
            deg = (int)Math.Truncate(value);

            double temp = (value - deg) * 60;
            min = (int)temp;
            sec = (int)((temp - min) * 60);
        }

        /// <summary>
        /// When the line point is not projected into the line segment its distance is NaN
        /// </summary>
        private static double LinePointDistance(IGpsLocation point, IGpsLocation linePoint1, IGpsLocation linePoint2)
        {
            // Finds the perpendicular foot in plain degree coordinates, then measures great-circle
            // distance to it. u is the foot's position along the segment, from 0 to 1.
            double result = -1;

            double px = linePoint2.Long - linePoint1.Long;
            double py = linePoint2.Lat - linePoint1.Lat;
            double segmentLength = Math.Sqrt(px * px + py * py);

            // Example: segment (0,0) to (2,0) in longitude and point (1,1) give u = 0.5 and a foot
            // at (1,0), about 111 km away. For a zero-length segment u is NaN, and the result is
            // NaN too.
            double u = ((point.Long - linePoint1.Long) * (linePoint2.Long - linePoint1.Long) + (point.Lat - linePoint1.Lat) * (linePoint2.Lat - linePoint1.Lat)) / (segmentLength * segmentLength);

            if (u > 1 || u < 0)
            {
                result = Double.NaN;
            }
            else
            {
                double x = linePoint1.Long + u * (linePoint2.Long - linePoint1.Long);
                double y = linePoint1.Lat + u * (linePoint2.Lat - linePoint1.Lat);

                // Distance takes longitude before latitude.
                result = Distance(point.Long, point.Lat, x, y);
            }
            return result;
        }
    }
}
