/*
 * Models a GeoJSON "Box" geometry as two Point corners and serialises them through coordinates as
 * two positions, minimum first. The corners are stored exactly as given, without being compared or
 * reordered. Null corners are rejected by both constructors and both Add methods, and the default
 * constructor starts both corners at Point(0, 0).
 */
using System;

using Jalterex.Gps;

namespace Jalterex.GeoJSON
{
    public class Box : GeoJsonObj, IGeometryObj
    {
        private Point _minPoint = null;
        private Point _maxPoint = null;

        public Box()
            : base()
        {
            this._minPoint = new Point(0, 0);
            this._maxPoint = new Point(0, 0);
        }

        public Box(Point minPoint, Point maxPoint)
            : base()
        {
            if (minPoint == null)
            {
                throw new ArgumentNullException("minPoint");
            }
            if (maxPoint == null)
            {
                throw new ArgumentNullException("maxPoint");
            }
            this._minPoint = minPoint;
            this._maxPoint = maxPoint;
        }

        /// <summary>
        /// Each location is wrapped in a new Point, so a null location throws ArgumentNullException
        /// from Point's constructor with parameter name "location".
        /// </summary>
        public Box(IGpsLocation minPointLocation, IGpsLocation maxPointLocation)
            : this(new Point(minPointLocation), new Point(maxPointLocation))
        {
        }

        public override string type
        {
            get
            {
                return "Box";
            }
        }

        public double[][] coordinates
        {
            get
            {
                // Replaces a null corner with a default Point before reading it, so the returned
                // array never has to dereference a null corner.
                if (this._minPoint == null)
                {
                    this._minPoint = new Point();
                }
                if (this._maxPoint == null)
                {
                    this._maxPoint = new Point();
                }

                // Each inner array comes from Point.coordinates, so both positions use
                // longitude-then-latitude order.
                return new Double[][] { this._minPoint.coordinates, this._maxPoint.coordinates };
            }
        }

        public void AddMinPoint(Point p)
        {
            if (p == null)
            {
                throw new ArgumentNullException("p");
            }
            this._minPoint = p;
        }

        public Point GetMinPoint()
        {
            return this._minPoint;
        }

        public void AddMaxPoint(Point p)
        {
            if (p == null)
            {
                throw new ArgumentNullException("p");
            }
            this._maxPoint = p;
        }

        public Point GetMaxPoint()
        {
            return this._maxPoint;
        }

    }
}
