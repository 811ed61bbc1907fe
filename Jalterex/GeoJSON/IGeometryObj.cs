/*
 * Marker interface for GeoJSON objects that are geometries; it adds no members.
 */
namespace Jalterex.GeoJSON
{
	#region GeometryObject

	public interface IGeometryObj : IGeoJsonObj
	{
	}

	#endregion
}
