using System;
using System.Globalization;

namespace AT1000Configurator.Configuration
{
    class Globalization
    {
        /// <summary>
        /// Assigned once, by the static constructor, before first use.
        /// </summary>
        public static readonly IFormatProvider FormatProvider;

        public Globalization()
        {
        }

        static Globalization()
        {
            // Treat all values as invariant to avoid localization set to auto format issues
            FormatProvider = CultureInfo.InvariantCulture;
        }
    }
}
