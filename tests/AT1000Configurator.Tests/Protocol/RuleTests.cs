/*
 * Exercises the protocol rules directly on built profiles, byte arrays and packet strings, with
 * one test driving the serial port singleton through PortEvents. The profile tests start from the
 * manufacturer profile, break one thing and expect validation to fail. The parser test feeds
 * hand-written response lines to ProfileParseInvoker and to single-packet parsers, then checks
 * both the fill flags and the filled table rows. The logging test attaches a memory appender for
 * its run and resets log4net afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using AT1000Configurator.Common;
using AT1000Configurator.Protocol;
using AT1000Configurator.Protocol.Parsing;
using Jalterex.ModuleConfiguration.AT1000;
using Xunit;

namespace AT1000Configurator.Tests.Protocol
{
    /// <summary>
    /// The rules the device jobs rest on: which profiles may be used, the week-time bytes, and the
    /// parsers' fallback to their defaults.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void ProfileValidatorRefusesProfilesWithMissingOrBrokenRows()
        {
            Assert.True(ProfileValidator.IsProfileValid(DefaultProfileBuilder.BuildManufacturerProfile(1)));
            Assert.False(ProfileValidator.IsProfileValid(null));
            Assert.False(ProfileValidator.IsProfileValid(DefaultProfileBuilder.BuildEmptyProfile()));

            // Each case below rebuilds the profile, because the previous case changed it in place.
            ProfileSet profile = DefaultProfileBuilder.BuildManufacturerProfile(1);
            profile.OP.Rows.RemoveAt(0);
            Assert.False(ProfileValidator.IsProfileValid(profile));

            // A device profile that failed to load shifts the later ones.
            profile = DefaultProfileBuilder.BuildManufacturerProfile(1);
            profile.ProfileData.Rows.RemoveAt(1);
            Assert.False(ProfileValidator.IsProfileValid(profile));

            profile = DefaultProfileBuilder.BuildManufacturerProfile(1);
            // All rows are still present here, but this week time holds three values instead of a
            // full week time, so one malformed cell alone must make the profile invalid.
            profile.ProfileData.Rows[3]["AqWeekTime"] = "127,255,0";
            Assert.False(ProfileValidator.IsProfileValid(profile));
        }

        [Fact]
        public void WeekTimeBytesRoundTrip()
        {
            // One day byte followed by 18 slot bytes: 18 × 8 = 144 bits, one per ten-minute slot
            // of the day, so rows 0 to 143.
            byte[] bytes = new byte[19];
            bytes[0] = 0x41; // Monday and Sunday
            bytes[1] = 0x01; // 00:00 - 00:10
            bytes[18] = 0x80; // 23:50 - 00:00
            // Bytes2WeekTime takes the day byte and the slot bytes separately, hence bytes 1 to 18
            // are copied into dx.
            byte[] dx = new byte[18];
            System.Array.Copy(bytes, 1, dx, 0, 18);

            WeekTime weekTime = WeeklyParamsConverter.Bytes2WeekTime(bytes[0], dx);

            Assert.Equal(new bool[] { true, false, false, false, false, false, true }, weekTime.WeekDays);
            // 0x01 in the first slot byte sets bit 0, which is row 0; 0x80 in the last slot byte
            // sets bit 7 of byte 17, which is row 17 × 8 + 7 = 143.
            Assert.True((bool)weekTime.TimeDataTable.Rows[0]["Bit"]);
            Assert.Equal("23:50 - 00:00", weekTime.TimeDataTable.Rows[143]["Time"]);
            Assert.True((bool)weekTime.TimeDataTable.Rows[143]["Bit"]);
            // Converting back must give all 19 bytes unchanged, the day byte included.
            Assert.Equal(bytes, WeeklyParamsConverter.WeekTime2Bytes(weekTime));
        }

        [Fact]
        public void APortThatCannotOpenIsLoggedWithItsCause()
        {
            log4net.Appender.MemoryAppender appender = new log4net.Appender.MemoryAppender();
            // Configure sends all log4net output to the memory appender, so the port's log lines
            // can be searched after the run.
            log4net.Config.BasicConfigurator.Configure(appender);
            try
            {
                using (PortEvents events = new PortEvents("/dev/ttyUSB-none"))
                {
                    events.Port.GetBatteryLevel();
                    Assert.False(events.Wait<DeviceFoundEventArgs>("DeviceFound").Found);
                }
                // Leaving the using block first waits in Dispose until the port is neither busy
                // nor open, so the failed open has ended before the log is searched; First fails
                // the test when no such message was logged.
                log4net.Core.LoggingEvent opening = appender.GetEvents().First(e => e.RenderedMessage.StartsWith("While opening port"));
                Assert.NotNull(opening.ExceptionObject);
            }
            finally
            {
                // Reset in finally so the memory appender is not left attached when an assertion
                // fails.
                log4net.LogManager.ResetConfiguration();
            }
        }

        [Fact]
        public void APacketKeepsItsValuesInTheirSlotsOrIsReplacedByTheParsersDefault()
        {
            Dictionary<short, IResponsePacket> packets = new Dictionary<short, IResponsePacket>();
            packets[1] = new ProfileResponse("P:profile_device:3\r");
            packets[2] = new ProfileResponse("P:sSleep:1\r");
            packets[3] = new ProfileResponse("P:sGPS:1,0,x\r");
            packets[4] = new ProfileResponse("P:sGPRS:1,300,127,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,0,10,1\r");
            ProfileSet profile = new ProfileSet();
            bool allSuppliedParsed;
            Dictionary<string, string> replaced;

            // One unparsable packet does not fail the whole fill: DeviceFill still returns true,
            // clears allSuppliedParsed and lists that packet, keyed by its raw text, in replaced.
            Assert.True(new ProfileParseInvoker().DeviceFill(packets, profile, out allSuppliedParsed, out replaced));

            Assert.False(allSuppliedParsed);
            Assert.Equal(new[] { "P:sGPS:1,0,x\r" }, replaced.Keys);
            Assert.Equal("3", profile.ProfileData.Rows[0]["Id"].ToString());
            Assert.Equal("1", profile.ProfileData.Rows[0]["Enabled"].ToString());
            Assert.Equal("60", profile.ProfileData.Rows[0]["MinPeriod"].ToString());
            Assert.Equal("1", profile.ProfileData.Rows[0]["EnableSMS24"].ToString());

            // What the regexes accept keeps each value in its slot: an empty geofence field, a
            // trailing comma after the last IO event or operator.
            profile = new ProfileSet();
            // The first zone is 1, empty, 14.5, 500, 0 and nine zones of five zeros follow, giving
            // ten rows; Y = 14.5 and R = 500 show the empty second field did not shift the later
            // values.
            string zones = ",1,,14.5,500,0" + string.Concat(Enumerable.Repeat(",0,0,0,0,0", 9));
            Assert.True(new ProfileParserGeofence().Fill("P:sGeofence:1000" + zones + "\r", profile, out allSuppliedParsed));
            Assert.True(allSuppliedParsed);
            Assert.Equal(10, profile.GeofencingZone.Rows.Count);
            Assert.Equal(14.5, (double)profile.GeofencingZone.Rows[0]["Y"]);
            Assert.Equal(500, (double)profile.GeofencingZone.Rows[0]["R"]);
            // Fifteen events of five fields, each followed by a comma, so the string ends in a
            // trailing comma that must not add a sixteenth row.
            string io = string.Concat(Enumerable.Repeat("0,0,0,10,0,", 15));
            Assert.True(new ProfileParserIO().Fill("P:sIO:" + io + "\r", profile, out allSuppliedParsed));
            Assert.True(allSuppliedParsed);
            Assert.Equal(15, profile.IOevent.Rows.Count);
            // Two hundred operator codes with the same trailing comma must give exactly 200 rows.
            Assert.True(new ProfileParserOP().Fill("P:sOP:" + string.Concat(Enumerable.Repeat("26201,", 200)) + "\r", profile, out allSuppliedParsed));
            Assert.True(allSuppliedParsed);
            Assert.Equal(200, profile.OP.Rows.Count);
        }
    }
}
