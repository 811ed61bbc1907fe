/*
 * Parses the uiGPSAqTimeout profile packet into one new GPSAqTimeout row. When the input does not
 * match, the built-in default packet is parsed instead, and suppliedInputParsed tells the caller
 * which one was used. Fill returns true whenever a row was added.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class ProfileParserGPSAqTimeout : IProfileParser
    {
        private static readonly Regex gpsAqTimeoutRegex =
            new Regex(@"P:uiGPSAqTimeout:(?<timeout>\d+)\s*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #region IProfileParser Members

        public bool Fill(string input, ProfileSet profile, out bool suppliedInputParsed)
        {
            Match match = gpsAqTimeoutRegex.Match(input);
            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = gpsAqTimeoutRegex.Match(input);
            }

            if (match.Success)
            {
                ProfileSet.GPSAqTimeoutRow row = profile.GPSAqTimeout.NewGPSAqTimeoutRow();

                uint timeout;
                // The \d+ group can still exceed uint, e.g. 4294967296. TryParse then fails, and
                // Timeout keeps the row's column default while the row is still added.
                if (UInt32.TryParse(match.Groups["timeout"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out timeout))
                {
                    row.Timeout = timeout;
                }

                profile.GPSAqTimeout.AddGPSAqTimeoutRow(row);
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Default packet with a timeout of 60, run through the same regex when the
                // caller's input fails to match.
                return "P:uiGPSAqTimeout:60" + Constants.ResponsePacketEndToken;
            }
        }

        public short ID
        {
            get
            {
                return 6;
            }
        }
        #endregion
    }
}
