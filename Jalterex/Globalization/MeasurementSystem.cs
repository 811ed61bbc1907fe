namespace Jalterex.Globalization
{
	/// <summary>
	/// Represents supported unit systems
	/// </summary>
	public enum MeasurementSystem
	{
		/// <summary>
		/// Metric unit system - kilo base
		/// </summary>
		Metric = 1,
		/// <summary>
		/// Imperial unit system - mile base
		/// </summary>
		Imperial
	}
}
