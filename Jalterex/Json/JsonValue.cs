using System.IO;

namespace Jalterex.Json
{
	/// <summary>
	/// Base class for all structures defining JSON format.
	/// </summary>
	public abstract class JsonValue
	{
		/// <summary>
		/// Converts JSON value to string.
		/// </summary>
		public override string ToString()
		{
			// ToString goes through Save, so subclasses write their output once and both paths
			// match.
			StringWriter writer = new StringWriter();
			Save( writer );
			return writer.ToString();
		}

		/// <summary>
		/// Saves JSON value via writer.
		/// </summary>
		public abstract void Save( TextWriter writer );
	}
}
