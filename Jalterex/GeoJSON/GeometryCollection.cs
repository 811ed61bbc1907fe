using System;
using System.Collections.Generic;

namespace Jalterex.GeoJSON
{
	/// <summary>
	/// Geometry collection geo JSON type
	/// </summary>
	public class GeometryCollection : GeoJsonObj
	{
		private List<IGeometryObj> _geoList;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GeometryCollection"/> class.
		/// </summary>
		public GeometryCollection()
		{
			_geoList = new List<IGeometryObj>();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GeometryCollection"/> class.
		/// </summary>
		/// <param name="geometryColl">
		/// A <see cref="ICollection{IGeometryObj}"/>
		/// </param>
		public GeometryCollection(ICollection<IGeometryObj> geometryColl) : this()
		{
			// The chained parameterless constructor has already created the list, so AddRange can
			// run. Only the collection argument itself is checked for null.
			if (geometryColl == null) {
				throw new ArgumentNullException("geometryColl");
			}
			_geoList.AddRange(geometryColl);
		}
		
		/// <summary>
		/// Gets GeoJson type.
		/// </summary>
		public override string type {
			get {
				return "GeometryCollection";
			}
		}

		/// <summary>
		/// Adds geometry object to geometry collection.
		/// </summary>
		/// <param name="geometryObj">
		/// The geometry object.
		/// </param>
		public void AddGeometryObj(IGeometryObj geometryObj)
		{
			if (geometryObj == null) {
				throw new ArgumentNullException("geometryObj");
			}
			
			// Duplicates are allowed; adding the same object twice stores it twice.
			_geoList.Add(geometryObj);
		}
		
		/// <summary>
		/// Removes geometry object from collection.
		/// </summary>
		/// <param name="geometryObj">
		/// The geometry object.
		/// </param>
		/// <returns>
		/// True if removed.
		/// </returns>
		public bool RemoveGeometryObj(IGeometryObj geometryObj)
		{
			if (geometryObj == null) {
				throw new ArgumentNullException("geometryObj");
			}
			
			// Removes only the first entry equal by Equals, and returns false when there is none.
			return _geoList.Remove(geometryObj);
		}
		
		/// <summary>
		/// Checks if collection contains passed geometry object.
		/// </summary>
		/// <param name="geometryObj">
		/// The geometry object.
		/// </param>
		/// <returns>
		/// True if contains.
		/// </returns>
		public bool ContainsGeometryObj(IGeometryObj geometryObj)
		{
			if (geometryObj == null) {
				throw new ArgumentNullException("geometryObj");
			}
			
			return _geoList.Contains(geometryObj);
		}
		
		/// <summary>
		/// Gets geometry array.
		/// </summary>
		public IGeometryObj[] members {
			get {
				// A new array is built on each call, so changing it does not affect the
				// collection.
				return _geoList.ToArray();
			}
		}
	}
}
