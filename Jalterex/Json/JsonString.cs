using System.Collections.Generic;
using System.IO;

namespace Jalterex.Json
{
    /// <summary>
    /// Represents a string JSON value
    /// </summary>
    internal sealed class JsonString : JsonValue
    {
        private string _value;

        /// <summary>
        /// Public constructor
        /// </summary>
        public JsonString(string value)
        {
            _value = value;
        }

        /// <summary>
        /// Writes formatted json string value to writer
        /// </summary>
        /// <param name="writer">Writer</param>
        public override void Save(TextWriter writer)
        {
            writer.Write(ToJsonString(_value));
        }

        /// <summary>
        /// Changes string to JSON format replacing special chars with escape chars
        /// </summary>
        /// <param name="value">Original string</param>
        /// <returns>string in JSON format</returns>
        public static string ToJsonString(string value)
        {
            // A null value throws here.
            char[] chrs = value.ToCharArray();
            List<string> parts = new List<string>();

            // using chars to handle UTF-16 (surrogate pairs)
            foreach (char chr in chrs)
            {
                // Control characters below 0x20 other than those listed are written as \u00XX.
                // Slash, quote and backslash get a backslash. Surrogate halves pass through
                // unchanged, which keeps pairs intact.
                if (chr == (char)0x08)
                    parts.Add("\\b");
                else if (chr == '\t')
                    parts.Add("\\t");
                else if (chr == '\n')
                    parts.Add("\\n");
                else if (chr == (char)0x0C)
                    parts.Add("\\f");
                else if (chr == '\r')
                    parts.Add("\\r");
                else if (chr == '\"')
                    parts.Add("\\" + chr);
                else if (chr == (char)47) //Whack /
                    parts.Add("\\" + chr);
                else if (chr == (char)92) //Backslash \
                    parts.Add("\\" + chr);
                else if (chr > (char)0x1F)
                    parts.Add(chr.ToString());
                else
                    parts.Add("\\u" + ((int)chr).ToString("X4"));
            }
            return "\"" + string.Join("", parts.ToArray()) + "\"";
        }
    }
}
