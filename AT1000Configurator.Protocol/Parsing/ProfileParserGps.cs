/*
 * Parses the sGpsAData profile packet into one new Gps row with an IP text field, a port and an
 * update period. When the input does not match, the default packet is used instead.
 * suppliedInputParsed reports whether the caller's input was used, and a numeric field that fails
 * to parse keeps its column default.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class ProfileParserGps : IProfileParser
    {
        /// <summary>
        /// The IP group holds up to 16 characters and may be empty. Port and period are digit runs
        /// that may also be empty.
        /// </summary>
        private static readonly Regex gpsRegex =
            new Regex(@"P:sGpsAData:(?<ip>.{0,16})?,(?<port>\d*),(?<updatePeriod>\d*)\s*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #region IProfileParser Members

        public bool Fill(string input, ProfileSet profile, out bool suppliedInputParsed)
        {
            Match match = gpsRegex.Match(input);
            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = gpsRegex.Match(input);
            }

            if (match.Success)
            {
                ProfileSet.GpsRow row = profile.Gps.NewGpsRow();
                row.Ip = match.Groups["ip"].Value;
                UInt16 port;
                // UInt16 parsing rejects values above 65535, e.g. port 70000, which leaves Port at
                // its default.
                if (UInt16.TryParse(match.Groups["port"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out port))
                {
                    row.Port = port;
                }
                UInt16 updatePeriod;
                if (UInt16.TryParse(match.Groups["updatePeriod"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out updatePeriod))
                {
                    row.UpdatePeriod = updatePeriod;
                }

                profile.Gps.AddGpsRow(row);
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Default: empty IP, port 0 and update period 60.
                return "P:sGpsAData:,0,60" + Constants.ResponsePacketEndToken;
            }
        }

        public short ID
        {
            get
            {
                return 3;
            }
        }
        #endregion
    }
}
