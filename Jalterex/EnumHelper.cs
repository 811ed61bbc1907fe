using System;
using System.ComponentModel;
using System.Reflection;

namespace Jalterex
{
	/// <summary>
	/// Enum parsing that also accepts the Description and MultipleDescription texts of the values.
	/// </summary>
	public static class EnumHelper
	{
		/// <summary>
		/// Finds the value of <paramref name="enumType"/> whose name or any description equals
		/// <paramref name="text"/>, ignoring case.
		/// </summary>
		/// <returns>true if a value was found; otherwise false and <paramref name="value"/> is null.</returns>
		public static bool TryParseEnumValueOf(string text, Type enumType, out object value)
		{
			value = null;
			if (text == null || enumType == null || !enumType.IsEnum)
			{
				return false;
			}
			foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				bool found = string.Equals(field.Name, text, StringComparison.OrdinalIgnoreCase);
				// MultipleDescriptionAttribute derives from DescriptionAttribute, so both are listed.
				foreach (DescriptionAttribute description in field.GetCustomAttributes(typeof(DescriptionAttribute), false))
				{
					found = found || string.Equals(description.Description, text, StringComparison.OrdinalIgnoreCase);
				}
				if (found)
				{
					value = field.GetValue(null);
					return true;
				}
			}
			return false;
		}
	}
}
