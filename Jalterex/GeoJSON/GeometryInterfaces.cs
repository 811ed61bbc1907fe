using System.Collections.Generic;
using Jalterex.Gps;

namespace Jalterex.GeoJSON
{
	// logical interface for GeoJSON Point geometry
	public interface IPoint : IGeometryObj
	{
		double[] coordinates { get; } // longitude, latitude
		IGpsLocation GetLocation();
		void SetLocation(IGpsLocation location);
	}

	// logical interface for GeoJSON LineString geometry
	public interface ILineString : IMultiPointObj, IGeometryObj
	{
	}

	// logical interface for a closed LineString, a ring of a Polygon
	public interface ILinearRing : ILineString
	{
	}

	// logical interface for GeoJSON Polygon geometry
	public interface IPolygon : IGeometryObj
	{
		double[][][] coordinates { get; set; } // one array of positions per ring
		void AddLinearRing(ILinearRing ring);
		bool RemoveLinearRing(ILinearRing ring);
		bool ContainsLinearRing(ILinearRing ring);
	}

	// logical interface for GeoJSON Feature
	public interface IFeature : IGeoJsonObj
	{
		IGeometryObj geometry { get; }
		IDictionary<string, string> properties { get; }
		void SetGeometry(IGeometryObj geometry);
	}

	// logical interface for GeoJSON FeatureCollection
	public interface IFeatureCollection : IGeoJsonObj
	{
		IFeature[] features { get; }
		void AddFeature(IFeature f);
		bool RemoveFeature(IFeature f);
		bool ContainsFeature(IFeature f);
	}
}
