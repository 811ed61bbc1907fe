/*
 * Represents a JSON array as an ordered list of JsonValue items. The typed Add overloads wrap
 * strings, numbers and booleans in their JsonValue classes before appending. Save writes compact
 * JSON by emitting the brackets and commas itself and letting each element write its own text.
 */
using System.Collections.Generic;
using System.IO;

namespace Jalterex.Json
{
    public sealed class JsonArray : JsonValue
    {
        #region Constructors

        public JsonArray()
        {
        }

        #endregion

        #region Members

        #region Adding

        /// <summary>
        /// Items keep insertion order, and that order is the one Save writes.
        /// </summary>
        public void Add(JsonValue value)
        {
            _list.Add(value);
        }

        public void Add(string value)
        {
            Add(new JsonString(value));
        }

        public void Add(int value)
        {
            Add(new JsonNumber(value));
        }

        public void Add(double value)
        {
            Add(new JsonNumber(value));
        }

        public void Add(bool value)
        {
            Add(new JsonBoolean(value));
        }

        #endregion

        public override void Save(TextWriter writer)
        {
            writer.Write("[");
            int index = 0;
            foreach (JsonValue value in _list)
            {
                // Writes a comma before every element except the first. An empty array produces
                // "[]", and three elements produce "[a,b,c]" with no whitespace.
                if (index > 0)
                    writer.Write(",");
                value.Save(writer);
                index++;
            }
            writer.Write("]");
        }

        #endregion
        private List<JsonValue> _list = new List<JsonValue>();

    }
}
