using System.IO;

namespace Jalterex.Json
{
    /// <summary>
    /// Represents a boolean JSON value
    /// </summary>
    internal sealed class JsonBoolean : JsonValue
    {
        private bool _value;

        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="value">Boolean value</param>
        public JsonBoolean(bool value)
        {
            _value = value;
        }

        /// <summary>
        /// Writes formatted json string value to writer
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void Save(TextWriter writer)
        {
            // Written bare, without quotes. Boolean.ToString gives "True" or "False", and
            // invariant lowering gives the JSON literal in any culture.
            writer.Write(ToJsonString(_value));
        }

        /// <summary>
        /// lowercase string value of given boolean value
        /// </summary>
        /// <param name="value">Boolean value</param>
        /// <returns>"true" or "false"</returns>
        public static string ToJsonString(bool value)
        {
            //As described here https://tools.ietf.org/html/rfc7159#section-3 value is equal to either true or false
            return value.ToString().ToLowerInvariant();
        }
    }
}
