/*
 * Models a circle geometry as a center point and a radius, reporting Circle as its GeoJSON type
 * name.
 */
namespace Jalterex.GeoJSON
{
	#region Circle
	// logical interface for GeoJSON Circle Geometry
	public interface ICircle
	{
		Point Center { get; set; }
		double Radius { get; set; }
	}	

	public class Circle : GeoJsonObj, ICircle, IGeometryObj
	{
		Point center;
		double radius;
		
		public Circle()
		{
			// This constructor gives a new Point rather than a null center, and the radius stays
			// 0.
			center = new Point();
		}

		public Circle(Point center, double radius)
		{
			this.center = center;
			this.radius = radius;
		}

		public override string type
		{
			get { return "Circle"; } 
		}

		public Point Center
		{
			get { return center; }
			set { center = value; }
		}

		public double Radius
		{
			get { return radius; }
			set { radius = value; }
		}
	}
	#endregion
	
}
