/*
 * Defines the base GeoJSON object, which exposes only a type name, and a multi-point geometry kept
 * as a list of points. MultiPointObj copies the given points into its own list, or wraps each GPS
 * location in a new Point. AddPoint, RemovePoint and ContainsPoint change or query that list. Each
 * read of coordinates builds a new outer array holding each point's coordinates in list order.
 * MultiPoint supplies the type name and the constructors.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Jalterex.Gps;

namespace Jalterex.GeoJSON
{
	#region GeoJSON
	// http://www.geojson.org/geojson-spec.html
	// http://geojson.org/geojson-spec.html

	// Object IGeoJsonObj
	public interface IGeoJsonObj
	{
		string type { get; }
	}

	public abstract class GeoJsonObj : IGeoJsonObj
	{
		public abstract string type { get; }
	}

	// logical interface for GeoJSON Geometry-related members
	public interface IMultiPointObj
	{
		double[][] coordinates { get; } // array N×2|3 array of point positions
		void AddPoint(IPoint point);
		bool RemovePoint(IPoint point);
		bool ContainsPoint(IPoint point);	
	}

	public abstract class MultiPointObj : GeoJsonObj, IMultiPointObj
	{
		List<IPoint> _pointList;

		protected MultiPointObj(ICollection<IPoint> points)
		{
			if (points == null) throw new ArgumentNullException("points");
			// The list is a copy, so later changes to the caller's collection don't reach this
			// object.
			_pointList = new List<IPoint>(points);

		}

		protected MultiPointObj(ICollection<IGpsLocation> locations)
		{
			if (locations == null) throw new ArgumentNullException("locations");

			_pointList = new List<IPoint>();
			foreach (IGpsLocation l in locations)
			{
				_pointList.Add(new Point(l));	
			}
		}

		#region IMultiPointObj Members

		public void AddPoint(IPoint p){
			if (p == null) throw new ArgumentNullException("p");
			_pointList.Add(p);
		}

		public bool RemovePoint(IPoint p)
		{
			if (p == null) throw new ArgumentNullException("p");
			// Remove and Contains match by the point type's Equals; Remove drops only the first
			// match and returns false if none is found.
			return _pointList.Remove(p);
		}

		public bool ContainsPoint(IPoint p)
		{
			if (p == null) throw new ArgumentNullException("p");
			return _pointList.Contains(p);
		}

		public double[][] coordinates
		{
			get
			{
				// With an empty list this yields an empty array, not null.
				double[][] pointCoordinates = new double[_pointList.Count][];
				
				for (int i = 0; i < _pointList.Count; i++)
				{
					pointCoordinates[i] = _pointList[i].coordinates;
				}
				return pointCoordinates;
			}
		}

		#endregion
	}

    // GeoJson http://www.geojson.org/geojson-spec.html#multipoint
    // An array of Points
	public class MultiPoint : MultiPointObj, IGeometryObj
	{
		/// <summary>
		/// The empty constructor goes through the location overload with an empty list, giving no
		/// points.
		/// </summary>
		public MultiPoint() : base(new List<IGpsLocation>()) { }

		public MultiPoint(ICollection<IGpsLocation> locations) : base(locations) { }

		public MultiPoint(ICollection<IPoint> points) : base(points) {}

		public override string type 
		{
			get { return "MultiPoint"; } 
		}
	}

	#endregion
}
