using System;

namespace Jalterex.Globalization
{
	/// <summary>
	/// Delegate to provide conversion between two units.
	/// </summary>
	/// <param name="source">Source value</param>
	/// <returns>Converted value</returns>
	public delegate double UnitsConverterDelegate(double source);
}
