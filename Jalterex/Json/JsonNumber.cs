/*
 * Holds a number as JSON text, formatted once at construction; Save writes that text unchanged.
 */
using System.Globalization;
using System.IO;

namespace Jalterex.Json
{
	internal sealed class JsonNumber : JsonValue
	{
		static JsonNumber()
		{
			JsonNumberFormatInfo = new NumberFormatInfo();
			JsonNumberFormatInfo.NumberDecimalSeparator = ".";
		}
		
	    public static readonly NumberFormatInfo JsonNumberFormatInfo;
	    private string _stringValue;
	    
	    public JsonNumber (int value)
	    {
	        _stringValue = value.ToString();
	    }
	    
	    public JsonNumber (double value)
	    {
	        // The shared format fixes the decimal separator as ".", so 1.5 is written 1.5 under
	        // any culture.
	        _stringValue = value.ToString(JsonNumberFormatInfo);
	    }

		public override void Save (TextWriter writer)
	    {
	        writer.Write(_stringValue);
	    }
	}
}
