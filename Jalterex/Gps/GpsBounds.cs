using System;
using System.Collections.Generic;
using Jalterex.Gps;
using System.Globalization;

namespace Jalterex.Gps {
    /// <summary>
    /// Represents a rectangle/bounding box in a two-dimensional plane, the sides of which are longitudes and
    /// latitudes.
    /// </summary>
    public struct GpsBounds : IGpsBounds {
        /// <summary>
        /// Both corners are held as interface references, so copying this struct shares the corner
        /// objects. Setting Lat or Long through one copy changes the other copy too.
        /// </summary>
        IGpsLocation _northWest, _southEast;

        /// <summary>
        /// Initializes a new instance of the <see cref="GpsBounds"/> with the specified x- and y- coordinates and
        /// dimensions.
        /// </summary>
        /// <param name="nwLat">The initial latitude for the northwest corner of the bounding box.</param>
        /// <param name="nwLon">The initial longitude for the northwest corner of the bounding box</param>
        /// <param name="seLat">The initial latitude for the southeast corner of the bounding box</param>
        /// <param name="seLon">The intial longitude for the southeast corner of the bounding box</param>
        public GpsBounds(double nwLat, double nwLon, double seLat, double seLon) :
          this(new GpsLocation(nwLat, nwLon), new GpsLocation(seLat, seLon)) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="GpsBounds"/> with the specified x- and y- coordinates and
        /// dimensions.
        /// </summary>
        /// <param name="northWest">The initial northwest corner of the bounding box</param>
        /// <param name="southEast">The initial southeast corner of the bounding box</param>
        public GpsBounds(IGpsLocation northWest, IGpsLocation southEast) {
            _northWest = northWest;
            _southEast = southEast;
        }

        /// <summary>
        /// Gets or sets the northwest <see cref="GpsLocation"/> of this bounding box.
        /// </summary>
        public IGpsLocation NorthWest {
            get { return _northWest; }
            set { _northWest = value; }
        }

        /// <summary>
        /// Gets or sets the southeast <see cref="GpsLocation"/> of this bounding box.
        /// </summary>
        public IGpsLocation SouthEast {
            get { return _southEast; }
            set { _southEast = value; }
        }

        public override string ToString() {
            return String.Format(CultureInfo.InvariantCulture, "NW: {0}; SE:{1}", NorthWest, SouthEast);
        }

        /// <summary>
        /// Gets <see cref="IGpsBounds"/> for given <paramref name="locationList"/>.
        /// </summary>
        /// <param name="locationList">Locations to get bounds from.</param>
        /// <returns><see cref="GpsBounds"/> of given <paramref name="locationList"/>. Returns <c>null</c> if the <paramref name="locationList"/> is empty.</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="locationList"/> is <c>null</c>.</exception>
        public static IGpsBounds GetBounds(IEnumerable<IGpsLocation> locationList) {
            if (locationList == null) {
                throw new ArgumentNullException("locationList");
            }

            IEnumerator<IGpsLocation> iter = locationList.GetEnumerator();
            // An empty sequence returns null instead of a box. The first enumerator is used only
            // to find out whether any item exists.
            if (!iter.MoveNext()) {
                iter.Dispose();
                return null;
            }

            // The corners start at the opposite extremes, so the first point replaces all four
            // values. North is the largest latitude and west the smallest longitude. For points
            // (10, 20) and (5, 30) the result is NW (10, 20) and SE (5, 30). No handling is done
            // for boxes that cross the antimeridian.
            IGpsBounds ret = new GpsBounds(double.MinValue, double.MaxValue, double.MaxValue, double.MinValue);

            // A fresh enumerator is taken so the first item is visited again, because the probe
            // above has already consumed it.
            iter.Dispose();
            iter = locationList.GetEnumerator();
            while (iter.MoveNext()) {
                IGpsLocation p = iter.Current;

                // This updates the existing corner objects in place, so GpsLocation has to expose
                // settable Lat and Long.
                ret.NorthWest.Lat = Math.Max(ret.NorthWest.Lat, p.Lat);
                ret.NorthWest.Long = Math.Min(ret.NorthWest.Long, p.Long);
                ret.SouthEast.Lat = Math.Min(ret.SouthEast.Lat, p.Lat);
                ret.SouthEast.Long = Math.Max(ret.SouthEast.Long, p.Long);
            }
            iter.Dispose();

            return ret;
        }
    }
}
