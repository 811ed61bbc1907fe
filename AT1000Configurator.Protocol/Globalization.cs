/*
 * Shares the invariant culture so protocol numbers format the same under any locale.
 */
using System;

using System.Globalization;



namespace AT1000Configurator.Protocol {

    internal class Globalization {

        public static readonly IFormatProvider FormatProvider = CultureInfo.InvariantCulture;

    }

}
