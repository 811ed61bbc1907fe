/*
 * Parses the sGeofence profile packet into one Geofence row holding the frame border size, plus
 * ten GeofencingZone rows of five values each. Input that fails the regex is replaced by a default
 * packet with border 1000 and ten zones of zeros, and suppliedInputParsed reports which was used.
 * A field that fails to parse keeps its column default instead of rejecting the packet.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class ProfileParserGeofence : IProfileParser
    {
        /// <summary>
        /// Requires exactly ten groups, each led by a comma: one integer, then four decimals with
        /// an optional sign. Every part inside a group is optional, so any field may be empty.
        /// </summary>
        private static readonly Regex geofenceRegex =
            new Regex(@"P:sGeofence:(?<frameBorderSize>\d*)(?<frames>(,\d*,[-+]?\d*\.?\d*,[-+]?\d*\.?\d*,[-+]?\d*\.?\d*,[-+]?\d*\.?\d*){10})\s*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #region IProfileParser Members

        public bool Fill(string input, ProfileSet profile, out bool suppliedInputParsed)
        {
            Match match = geofenceRegex.Match(input);
            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = geofenceRegex.Match(input);
            }

            if (match.Success)
            {
                ProfileSet.GeofenceRow row = profile.Geofence.NewGeofenceRow();
                uint frameBorderSize;
                // An empty border size, which \d* allows, fails TryParse and leaves
                // FrameBorderSize at its default.
                if (UInt32.TryParse(match.Groups["frameBorderSize"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out frameBorderSize))
                {
                    row.FrameBorderSize = frameBorderSize;
                }

                profile.Geofence.AddGeofenceRow(row);
                // The frames start with a comma, which is skipped; empty fields are kept in their
                // slots and leave the column default.
                string[] values = match.Groups["frames"].Value.Substring(1).Split(new char[] { ',' });
                // Ten groups give 50 values, so i takes 0, 5, ... 45 and values[i + 4] stays in
                // range. For example, 3,1.5,2.5,10,0 gives configuration 3, X 1.5, Y 2.5, R 10 and
                // C 0.
                for (int i = 0; i < values.Length; i = i + 5)
                {
                    ProfileSet.GeofencingZoneRow zoneRow = profile.GeofencingZone.NewGeofencingZoneRow();
                    UInt32 configuration = 0;
                    if (UInt32.TryParse(values[i], NumberStyles.Integer,
                    Globalization.FormatProvider, out configuration))
                    {
                        zoneRow.ZoneConfiguration = configuration;
                    }

                    float x;
                    if (float.TryParse(values[i + 1], NumberStyles.Float,
                    Globalization.FormatProvider, out x))
                    {
                        zoneRow.X = x;
                    }

                    float y;
                    if (float.TryParse(values[i + 2], NumberStyles.Float,
                    Globalization.FormatProvider, out y))
                    {
                        zoneRow.Y = y;
                    }

                    float r;
                    if (float.TryParse(values[i + 3], NumberStyles.Float,
                    Globalization.FormatProvider, out r))
                    {
                        zoneRow.R = r;
                    }

                    float c;
                    if (float.TryParse(values[i + 4], NumberStyles.Float,
                    Globalization.FormatProvider, out c))
                    {
                        zoneRow.C = c;
                    }

                    profile.GeofencingZone.AddGeofencingZoneRow(zoneRow);
                }
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Builds exactly ten zone groups to match the regex's {10} repetition. With any
                // other count the default would not match, and Fill would return false.
                string dummyGeofences = string.Empty;
                for (int i = 0; i < 10; i++)
                {
                    dummyGeofences += ",0,0.000000,0.000000,0.000000,0.000000";
                }
                return string.Format("P:sGeofence:1000{0}{1}", dummyGeofences, Constants.ResponsePacketEndToken);
            }
        }

        public short ID
        {
            get
            {
                return 8;
            }
        }
        #endregion
    }
}
