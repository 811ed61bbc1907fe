using System;
using System.ComponentModel;

namespace Jalterex
{
	/// <summary>
	/// Атрибут множественого описания типа. описание доступно во время и через DescriptionAttribute и через MultipleDescriptionAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = true)]

	public class MultipleDescriptionAttribute : DescriptionAttribute
	{
		/// <summary>
		/// AllowMultiple lets one member carry several descriptions, and each is also found as a
		/// DescriptionAttribute.
		/// </summary>
		public MultipleDescriptionAttribute() : base() { }
		public MultipleDescriptionAttribute(string description) : base(description) { }
	}
}
