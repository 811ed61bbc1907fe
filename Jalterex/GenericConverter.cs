using System;
using System.Globalization;
using System.Collections.Generic;

namespace Jalterex
{
	/// <summary>
	/// Generic converter for converting input type to output type.
	/// </summary>
	public static class GenericConverter 
	{
		/// <summary>
		/// Converts input type to output type.
		/// </summary>
		/// <typeparam name="TInput">
		/// The input type.
		/// </typeparam>
		/// <typeparam name="TOutput">
		/// The output type.
		/// </typeparam>
		/// <param name="input">
		/// The input value.
		/// </param>
		/// <returns>
		/// Casted value.
		/// </returns>
		/// <exception cref="InvalidCastException">
		/// if input value is invalid.
		/// </exception>
		public static TOutput Convert<TInput, TOutput>(TInput input)
			where TInput : class
			where TOutput : class
		{
			// A null input returns null. A non-null input that is not a TOutput throws rather than
			// returning null, so a null result always means the input was null.
			TOutput result = default(TOutput);
			if (input != null) {
				result = input as TOutput;
				if (result == null) {
					throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture, 
						"From type {0} to {1}", input.GetType(), typeof(TOutput)));
				}	
			}
			return result;
		}

		/// <summary>
		/// Converts input <see cref="ICollection{T}"/> to output <see cref="List{T}"/>.
		/// </summary>
		/// <param name="inCol">
		/// The <see cref="List{T}"/> instance that we convert from.
		/// </param>
		/// <typeparam name="TInput">
		/// The input type.
		/// </typeparam>
		/// <typeparam name="TOutput">
		/// The output type.
		/// </typeparam>
		/// <returns>
		/// New <see cref="List{T}"/>
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// If intput list is null.
		/// </exception>
		/// <exception cref="InvalidCastException">
		/// If input values could not be casted to output values.
		/// </exception>
		public static List<TOutput> ConvertCollection<TInput, TOutput>(ICollection<TInput> inCol)
			where TInput : class 
			where TOutput : class
		{
			if (inCol == null) {
				throw new ArgumentNullException("inCol");
			}
			
			// Capacity is preset to the input count. Null elements pass through as null entries,
			// and the first element that cannot be cast throws, so no partial list is returned.
			List<TOutput> outList = new List<TOutput>(inCol.Count);
			TOutput result = default(TOutput);
			foreach (TInput current in inCol) {
				result = Convert<TInput, TOutput>(current);
				outList.Add(result);
			}
			return outList;
		}
		
		/// <summary>
		/// Converts object to enumeration value
		/// </summary>
		/// <param name="value">
		/// The object value
		/// </param>
		/// <typeparam name="TEnum">
		/// Enumeration value of returned value.
		/// </typeparam>
		/// <returns>
		/// Converted value
		/// </returns>
		/// <exception cref="ArgumentException">
		/// If enumeration <see cref="Type"/> not implemented.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// If input value is null.
		/// </exception>
		public static TEnum ToEnum<TEnum>(object value)
		{
			if (value == null) {
				throw new ArgumentNullException("value");
			}
			
			// Enum.ToObject throws ArgumentException when TEnum is not an enum. Numbers with no
			// named member are still accepted, e.g. 99 yields (TEnum)99.
			object enumValue = Enum.ToObject(typeof(TEnum), value);

			return (TEnum)enumValue;
		}

		/// <summary>
		/// Convert enumeration type A to enumeration type B
		/// </summary>
		/// <param name="value">
		/// The enum type A value.
		/// </param>
		/// <typeparam name="TEnumOutput">
		/// The enum type B.
		/// </typeparam>
		/// <typeparam name="TEnumInput">
		/// The enum type A.
		/// </typeparam>
		/// <exception cref="ArgumentException">
		/// If <see cref="TEnumInput"/> is not enumeration type, 
		/// if <see cref="TEnumOutput"/> is not enumeration type
		/// </exception>
		/// <returns>
		/// Converted <see cref="TEnumInput"/> value to <see cref="TEnumOutput"/> value.
		/// </returns>
		public static TEnumOutput EnumToEnum<TEnumOutput, TEnumInput>(TEnumInput value)
		{
			Type typeIn = typeof(TEnumInput);
			Type typeOut = typeof(TEnumOutput);
			
			if (!typeIn.IsEnum) {
				throw new ArgumentException("value is not enumeration type");
			}
			
			if (!typeOut.IsEnum) {
				throw new ArgumentException("Result is not enumeration type");
			}
			// Mapping goes by underlying numeric value, not by name. An input member with value 2
			// becomes whichever output member has value 2, or an unnamed value.
			return (TEnumOutput)Enum.ToObject(typeOut, value);
		}
	}
}
