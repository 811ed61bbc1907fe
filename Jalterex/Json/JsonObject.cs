using System.Collections.Generic;
using System.IO;

namespace Jalterex.Json {
    /// <summary>
    /// Writes a JSON object of name/value pairs. Pairs are kept in a dictionary keyed by
    /// name, so adding a name that is already present throws from Dictionary.Add.
    /// </summary>
    public sealed class JsonObject : JsonValue {

        Dictionary<string, JsonValue> _paireDict = new Dictionary<string, JsonValue>();

        public void Add(string name, JsonValue value) {
            _paireDict.Add(name, value);
        }

        public void Add(string name, string value) {
            Add(name, new JsonString(value));
        }

        public void Add(string name, int value) {
            Add(name, new JsonNumber(value));
        }

        public void Add(string name, double value) {
            Add(name, new JsonNumber(value));
        }

        public void Add(string name, bool value) {
            Add(name, new JsonBoolean(value));
        }

        public override void Save(TextWriter writer) {
            bool isFirst = true;

            // begin
            writer.Write("{");

            // iterate elements
            foreach (var pair in _paireDict) {
                // splitter ','
                if (!isFirst) {
                    // The comma goes before every pair except the first, so no comma trails the
                    // last one. An empty object is written as "{}".
                    writer.Write(",");
                }

                // pair.key
                new JsonString(pair.Key).Save(writer);

                // splitter ':'
                writer.Write(":");

                // pair.var
                pair.Value.Save(writer);

                isFirst = false;
            }

            // end
            writer.Write("}");
        }

    }
}
