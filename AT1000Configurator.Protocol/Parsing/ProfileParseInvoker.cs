using System.Collections.Generic;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    /// <summary>
    /// Runs the parser whose ID is each packet's key over that packet. Base and device parsers
    /// are kept apart because both start at ID 1. The parsers add rows, so the profile they fill
    /// starts empty.
    /// </summary>
    internal class ProfileParseInvoker
    {
        /// <summary>
        /// Every day, every time slot, then the closing 0.
        /// </summary>
        private const string AllWeek = "127,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,0";

        private IProfileParser[] _baseParsers = new IProfileParser[]
        {
            new ProfileParserBase(), new ProfileParserGprs(), new ProfileParserGps(), new ProfileParserSms(),
            new ProfileParserOP(), new ProfileParserGPSAqTimeout(), new ProfileParserMovementSensor(),
            new ProfileParserGeofence(), new ProfileParserIO(), new ProfileParserMatrix()
        };

        private IProfileParser[] _deviceParsers = new IProfileParser[]
        {
            new ProfileParserDevice(),
            new ProfileParserDeviceData(2, "sSleep", "0", "Enabled"),
            new ProfileParserDeviceData(3, "sGPS", "1,0,60," + AllWeek,
                "EnableGPS", "EnableCellID", "MinPeriod", "AqWeekTime"),
            new ProfileParserDeviceData(4, "sGPRS", "1,300," + AllWeek + ",10,0",
                "EnableGPRS", "SendPeriod", "SendWeekTime", "RecsInPacket", "EnableSMS24")
        };

        public bool BaseFill(Dictionary<short, IResponsePacket> packets, ProfileSet profile,
            out bool allSuppliedParsed, out Dictionary<string, string> replaced)
        {
            return Fill(_baseParsers, packets, profile, out allSuppliedParsed, out replaced);
        }

        public bool DeviceFill(Dictionary<short, IResponsePacket> packets, ProfileSet profile,
            out bool allSuppliedParsed, out Dictionary<string, string> replaced)
        {
            return Fill(_deviceParsers, packets, profile, out allSuppliedParsed, out replaced);
        }

        /// <summary>
        /// Returns true when every parser filled the profile; allSuppliedParsed tells whether each
        /// did so from the device's own text, and replaced maps every text that was not parsed to
        /// the default used in its place.
        /// </summary>
        private static bool Fill(IProfileParser[] parsers, Dictionary<short, IResponsePacket> packets,
            ProfileSet profile, out bool allSuppliedParsed, out Dictionary<string, string> replaced)
        {
            bool result = true;
            allSuppliedParsed = true;
            replaced = new Dictionary<string, string>();
            foreach (IProfileParser parser in parsers)
            {
                bool suppliedInputParsed;
                string input = packets[parser.ID].Response;
                result &= parser.Fill(input, profile, out suppliedInputParsed);
                if (!suppliedInputParsed)
                {
                    allSuppliedParsed = false;
                    replaced[input] = parser.DefaultValue;
                }
            }
            return result;
        }
    }
}
