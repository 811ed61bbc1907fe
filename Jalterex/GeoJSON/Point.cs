/*
 * Represents a GeoJSON Point backed by one IGpsLocation. Null locations are rejected both at
 * construction and in SetLocation, and the default instance uses a new GpsLocation. The
 * coordinates property builds its array from the current location on every read.
 */
using System;
using Jalterex.Gps;

namespace Jalterex.GeoJSON
{
    public class Point : GeoJsonObj, IPoint
    {
        private IGpsLocation _location = null;

        public Point() : base()
        {
            this._location = new GpsLocation();
        }

        public Point(IGpsLocation location) : base ()
        {
            if (location == null)
            {
                throw new ArgumentNullException("location");
            }
            this._location = location;
        }

        public Point(double latitude, double longitude) : this(new GpsLocation(latitude, longitude))
        {
        }

        public override string type
        {
            get
            {
                return "Point";
            }
        }

        /// <summary>
        /// Returns the stored location reference itself, so changes made through it show up in
        /// later coordinates reads.
        /// </summary>
        public IGpsLocation GetLocation()
        {
            return this._location;
        }

        public void SetLocation(IGpsLocation location)
        {
            if (location == null)
            {
                throw new ArgumentNullException("location");
            }
            this._location = location;
        }

        public double[] coordinates
        {
            get
            {
                // Longitude comes first, as GeoJSON positions require. For a location with Lat
                // 48.1 and Long 17.1 this yields [17.1, 48.1]. A new array is built on each call,
                // so a caller editing it does not change the location.
                double[] coords = new double[] { this._location.Long, this._location.Lat };
                return coords;
            }
        }
    }

}
