/*
 * Holds an ordered list of Polygon objects and exposes it as a GeoJSON MultiPolygon. The type
 * value is fixed and coordinates are assembled from each polygon. Add, remove and contains reject
 * a null polygon. The collection constructor copies the given polygons into its own list and does
 * not check their elements.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.GeoJSON
{
    public class MultiPolygon : GeoJsonObj, IGeometryObj
    {
        private List<Polygon> _polygonList;

        public MultiPolygon()
        {
            _polygonList = new List<Polygon>();
        }

        public MultiPolygon(ICollection<Polygon> polygons)
        {
            if (polygons == null)
                throw new ArgumentNullException("polygons");
            _polygonList = new List<Polygon>(polygons);
        }

        public override string type
        {
            get
            {
                return "MultiPolygon";
            }
        }

        public void AddPolygon(Polygon p)
        {
            if (p == null)
                throw new ArgumentNullException("p");
            _polygonList.Add(p);
        }

        public bool RemovePolygon(Polygon p)
        {
            if (p == null)
                throw new ArgumentNullException("p");
            // Uses Polygon's Equals and removes only the first match. It returns false when
            // nothing matched.
            return _polygonList.Remove(p);
        }

        public bool ContainsPolygon(Polygon p)
        {
            if (p == null)
                throw new ArgumentNullException("p");
            return _polygonList.Contains(p);
        }

        public double[][][][] coordinates
        {
            get
            {
                // Built fresh on each read, in insertion order. An empty list gives an empty outer
                // array, and each entry is whatever that polygon's coordinates returns.
                double[][][][] res = new double[_polygonList.Count][][][];
                for (int i = 0; i < _polygonList.Count; ++i)
                    res[i] = _polygonList[i].coordinates;

                return res;
            }
        }
    }
}
