namespace Jalterex.Gps
{
	/// <summary>
	/// Gps location representation
	/// </summary>
	public struct GpsLocation : IGpsLocation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GpsLocation"/> class.
		/// </summary>
		/// <param name="lat">
		/// Latitude
		/// </param>
		/// <param name="lon">
		/// Longitude
		/// </param>
		public GpsLocation(double lat, double lon)
		{
			_lat = lat;
			_long = lon;
			// A struct constructor must assign every field, so altitude starts at 0 here. The
			// three-argument constructor then overwrites it.
			_alt = 0;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GpsLocation"/> class.
		/// </summary>
		/// <param name="lat">
		/// Latitude
		/// </param>
		/// <param name="lon">
		/// Longitude
		/// </param>
		/// <param name="alt">
		/// Altitude
		/// </param>
		public GpsLocation(double lat, double lon, int alt) : this(lat, lon)
		{
			_alt = alt;
		}
		
		private double _lat;
		private double _long;
		private int _alt;
		
		/// <summary>
		/// Gets or sets Latitude.
		/// </summary>
		public double Lat {
			get {
				return _lat;
			}
			// As a struct, every assignment or argument pass copies the location, so setters
			// change only the copy they are called on.
			set {
				_lat = value;
			}
		}
		/// <summary>
		/// Gets or sets Longitude.
		/// </summary>
		public double Long {
			get {
				return _long;
			}
			set {
				_long = value;
			}
		}
		/// <summary>
		/// Gets or sets Altitude.
		/// </summary>
		public int Alt {
			get {
				return _alt;
			}
			set {
				_alt = value;
			}
		}
		

		/// <summary>
		/// Returns a string that represents the <see cref="GpsLocation"/>.
		/// </summary>
		/// <returns>
		/// The string that represents the <see cref="GpsLocation"/>.
		/// </returns>
		public override string ToString()
		{
			// No culture is given, so the decimal separator in this text can differ from machine
			// to machine.
			return string.Format("lat: {0}, long: {1}, alt: {2}", Lat, Long, Alt);
		}
	
	}
}
