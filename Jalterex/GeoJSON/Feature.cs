/*
 * A GeoJSON Feature whose type is always "Feature", holding a geometry and string-to-string
 * properties. The parameterless constructor leaves geometry null with an empty dictionary. The
 * two-argument constructor rejects null for either argument. It copies the properties into a new
 * dictionary, so later changes to the caller's dictionary do not show here. SetGeometry replaces
 * the geometry and rejects null.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.GeoJSON
{
    /// <summary>
    /// Represents Feature object
    /// <para>More info - http://geojson.org/geojson-spec.html#feature-objects </para>
    /// </summary>
    public class Feature : GeoJsonObj, IFeature
    {
        private IGeometryObj _geometry;
        /// <summary>
        /// The properties getter returns this dictionary itself, so callers can add or remove
        /// entries in place.
        /// </summary>
        private Dictionary<string, string> _properties;

        /// <summary>
        /// Public constructor
        /// </summary>
        public Feature()
        {
            _properties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        public Feature(IGeometryObj geometry, IDictionary<string, string> properties)
        {
            if (geometry == null)
            {
                throw new ArgumentNullException("geometry");
            }

            if (properties == null)
            {
                throw new ArgumentNullException("properties");
            }

            _geometry = geometry;
            _properties = new Dictionary<string, string>(properties);
        }

        /// <summary>
        /// Feature type
        /// </summary>
        public override string type
        {
            get { return "Feature"; }
        }

        /// <summary>
        /// Geometry
        /// </summary>
        public virtual IGeometryObj geometry
        {
            get { return _geometry; }
        }

        /// <summary>
        /// Properties
        /// </summary>
        public virtual IDictionary<string, string> properties
        {
            get { return _properties; }
        }

        public void SetGeometry(IGeometryObj geometry)
        {
            if (geometry == null)
            {
                throw new ArgumentNullException("geometry");
            }
            _geometry = geometry;
        }
    }
}
