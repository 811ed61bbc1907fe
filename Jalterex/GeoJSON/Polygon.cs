/*
 * Keeps a polygon as an ordered list of linear rings, started empty, with one ring, or with a copy
 * of a given collection. The add, remove and contains methods reject a null ring before they touch
 * the list. The coordinates getter builds a jagged array by asking each ring for its own
 * coordinates. The setter clears the list and rebuilds it, making one LinearRing per inner array
 * and one Point per coordinate pair.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.GeoJSON
{
    public class Polygon : GeoJsonObj, IPolygon
    {
        #region  Members

        /// <summary>
        /// Every constructor assigns this list, so it is never null afterwards, and rings keep the
        /// order in which they were added.
        /// </summary>
        private List<ILinearRing> _linearRingList;
        #endregion

        #region Constructors

        public Polygon()
        {
            _linearRingList = new List<ILinearRing>(); // create array
        }

        public Polygon(ILinearRing ring)
        {
            if (ring == null)
                throw new ArgumentNullException("ring");

            _linearRingList = new List<ILinearRing>(new ILinearRing[] {ring}); // add first element of type
        }

        public Polygon(ICollection<ILinearRing> rings)
        {
            if (rings == null)
                throw new ArgumentNullException("rings");

            // The list takes its own copy of the element references, so adding to or removing from
            // the caller's collection later does not change this polygon.
            _linearRingList = new List<ILinearRing>(rings); // copy collection
        }
        #endregion

        #region IPolygon Members

        public void AddLinearRing(ILinearRing ring)
        {
            if (ring == null)
                throw new ArgumentNullException("ring");

            _linearRingList.Add(ring);
        }

        public bool RemoveLinearRing(ILinearRing ring)
        {
            if (ring == null)
                throw new ArgumentNullException("ring");

            // Only the first matching ring is removed. Returns false if the ring is absent.
            return _linearRingList.Remove(ring);
        }


        public bool ContainsLinearRing(ILinearRing ring)
        {
            if (ring == null)
                throw new ArgumentNullException("ring");

            return _linearRingList.Contains(ring);
        }

        public double[][][] coordinates
        {
            get
            {
                // The outer array has one slot per ring. For example, two rings give an array of
                // length 2, and each slot holds that ring's own coordinates array.
                double[][][] d= new double[_linearRingList.Count][][];
                for (int i=0; i< _linearRingList.Count; i++)
                {
                    d[i]=_linearRingList[i].coordinates;
                    }
                return d;
            }
			set
			{
				// Replaces the rings already held.
				_linearRingList.Clear();
				foreach (double[][] l in value)
				{
					LinearRing r= new LinearRing();
					foreach(double[] p in l)
					{
						// Each pair needs at least two elements, and any extra elements are
						// ignored. The second value is passed first, so [30, 10] becomes new
						// Point(10, 30).
						r.AddPoint( new Point(p[1], p[0])) ;
					}
					_linearRingList.Add(r);
				}
			}
        }
        #endregion

        /// <summary>
        /// Возвращает тип геометрического объекта.
        /// </summary>
        public override string type
        {
            get { return "Polygon"; }
        }
    }
}
