using System;
using System.IO;
#if SILVERLIGHT
using System.Windows;
#else
#endif

namespace Jalterex.Json
{
    /// <summary>
    /// JSON primitive
    /// </summary>
    public sealed class JsonPrimitive : JsonValue
    {
        /// <summary>
        /// Wrapped JsonValue
        /// </summary>
        private JsonValue _wrappee = null;
        
        /// <summary>
        /// Create an instance of JsonPrimitive wrapping a string
        /// </summary>
        /// <param name="value"></param>
        public JsonPrimitive(string value)
        {
            _wrappee = new JsonString(value);
        }

        /// <summary>
        /// Create an instance of JsonPrimitive wrapping a Int32 number
        /// </summary>
        /// <param name="value"></param>
        public JsonPrimitive(int value)
        {
            _wrappee = new JsonNumber(value);
        }

        /// <summary>
        /// Create an instance of JsonPrimitive wrapping a double number
        /// </summary>
        /// <param name="value"></param>
        public JsonPrimitive(double value)
        {
            _wrappee = new JsonNumber(value);
        }

        /// <summary>
        /// Create an instance of JsonPrimitive wrapping a bool
        /// </summary>
        /// <param name="value"></param>
        public JsonPrimitive(bool value)
        {
            _wrappee = new JsonBoolean(value);
        }

        public override void Save(TextWriter writer)
        {
            _wrappee.Save(writer);
        }
    }
}
