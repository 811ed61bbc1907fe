/*
 * Regexes that mark the start and end lines of base and device profiles in received text.
 */
using System.Text.RegularExpressions;



namespace AT1000Configurator.Protocol {
    internal class ProfileConstants {

        /// <summary>
        /// Start lines need exactly one digit, then optional whitespace and a carriage return.
        /// </summary>
        public static readonly Regex BaseProfileStartPacketRegex = new Regex( "P:profile_base:\\d\\s*" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant );

        public static readonly Regex DeviceProfileStartPacketRegex = new Regex( "P:profile_device:\\d\\s*" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant );

        /// <summary>
        /// The trailing :* permits zero colons, so any text containing the name matches, with no
        /// terminator needed.
        /// </summary>
        public static readonly Regex BaseProfileEndPacketRegex = new Regex( "P:sPCMatrix:*", RegexOptions.Compiled | RegexOptions.CultureInvariant );

        public static readonly Regex DeviceProfileEndPacketRegex = new Regex( "P:sGPRS:*", RegexOptions.Compiled | RegexOptions.CultureInvariant );

    }

}
