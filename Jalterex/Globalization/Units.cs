using System.ComponentModel;

using Jalterex.Globalization;

namespace Jalterex.Globalization
{
	/// <summary>
	/// Represents a unit type
	/// </summary>
	public enum Units
	{
		/// <summary>
		/// No unit
		/// </summary>
		None,
		/// <summary>
		/// Length unit kilometer
		/// </summary>
		Km,
		/// <summary>
		/// Speed unit kilometer per hour
		/// </summary>
		[Description("km/h")]
		Kmph,
		/// <summary>
		/// Volume unit litre
		/// </summary>
		L,
		/// <summary>
		/// Fuel consumption unit litres per 100 kilometers
		/// </summary>
		[Description("L/100 km")]
		[MultipleDescription("L/100 km")]
		[MultipleDescription("L/100 km.")]
		[MultipleDescription("L/100km")]
		[MultipleDescription("L/100km.")]
		Lp100km,
		/// <summary>
		/// Length unit mile
		/// </summary>
		Mi,
		/// <summary>
		/// Speed unit mile per hour
		/// </summary>
		Mph,
		/// <summary>
		/// Volume unit gallon
		/// </summary>
		Gal,
		/// <summary>
		/// Fuel consumption unit miles per gallon
		/// </summary>
		Mpg
	}
}
