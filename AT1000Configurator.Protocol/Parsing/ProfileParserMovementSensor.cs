/*
 * Parses the sMS profile packet into one MovementSensor row with an enabled flag, a mask and three
 * timers. Input that does not match is replaced by the default packet, and suppliedInputParsed
 * tells the caller which was used. Fill returns true whenever a row was added. A field that fails
 * to parse keeps its column default.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class ProfileParserMovementSensor : IProfileParser
    {
        private static readonly Regex msRegex =
            new Regex(@"P:sMS:(?<enabled>\d),(?<msmask>\d+),(?<scantimer>\d+),(?<movstatetimer>\d+),(?<stopstatetimer>\d+)\s*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #region IProfileParser Members

        public bool Fill(string input, ProfileSet profile, out bool suppliedInputParsed)
        {
            Match match = msRegex.Match(input);
            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = msRegex.Match(input);
            }

            if (match.Success)
            {
                ProfileSet.MovementSensorRow row = profile.MovementSensor.NewMovementSensorRow();

                ushort enabled;
                // enabled is a single digit, so it always fits UInt16 and parses.
                if (UInt16.TryParse(match.Groups["enabled"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out enabled))
                {
                    row.Enabled = enabled;
                }

                uint msmask;
                // \d+ can exceed uint, e.g. 5000000000. TryParse then fails, and that field keeps
                // its default while the rest of the row is still filled and added.
                if (UInt32.TryParse(match.Groups["msmask"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out msmask))
                {
                    row.MSmask = msmask;
                }

                uint scantimer;
                if (UInt32.TryParse(match.Groups["scantimer"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out scantimer))
                {
                    row.ScanTimer = scantimer;
                }

                uint movstatetimer;
                if (UInt32.TryParse(match.Groups["movstatetimer"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out movstatetimer))
                {
                    row.MovStateTimer = movstatetimer;
                }

                uint stopstatetimer;
                if (UInt32.TryParse(match.Groups["stopstatetimer"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out stopstatetimer))
                {
                    row.StopStateTimer = stopstatetimer;
                }

                profile.MovementSensor.AddMovementSensorRow(row);
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Default: disabled, mask 3600000, scan timer 30000, and the moving and stopped
                // timers 10000 each.
                return "P:sMS:0,3600000,30000,10000,10000" + Constants.ResponsePacketEndToken;
            }
        }

        public short ID
        {
            get
            {
                return 7;
            }
        }
        #endregion
    }
}
