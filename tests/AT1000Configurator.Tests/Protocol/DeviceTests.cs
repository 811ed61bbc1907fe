/*
 * Runs the profile and battery jobs of GpsSerialPort end to end and checks the events they raise.
 * PortEvents wraps a port, and events.Port starts a job. Wait<T> with an event name blocks until
 * that event arrives and returns its arguments, and after disposal Left holds the events that came
 * but were not waited for. MainFormDriver.StandIn hands a callback a port whose device answers
 * follow the given options: a different firmware, answers arriving in parts, or a muted command.
 * The write test sends a changed profile and then validates it, which reads the flash back.
 */
using System;
using System.Data;
using System.Linq;
using AT1000Configurator.Common;
using AT1000Configurator.Protocol;
using Jalterex.ModuleConfiguration.AT1000;
using Xunit;

namespace AT1000Configurator.Tests.Protocol
{
    /// <summary>
    /// The device jobs of GpsSerialPort, run against the device stand-in.
    /// </summary>
    public class DeviceTests
    {
        [Fact]
        public void ReadFromFlashGivesAValidProfileAndTheBatteryLevel()
        {
            // Disposing ends the listening, so each using block covers one job.
            using (PortEvents events = new PortEvents())
            {
                ProfileSet profile = new ProfileSet();
                // The read fills the profile passed in rather than making a new one.
                events.Port.ReadProfile(profile, PortEvents.SoftwareVersion);

                Assert.Equal(ProfileReceivedResult.Ok, events.Wait<ProfileReceivedEventArgs>("ProfileReceived").Result);
                // The same object is kept as the last profile read.
                Assert.Same(profile, events.Port.LastProfileReadFromFlash);
                Assert.True(ProfileValidator.IsProfileValid(profile));
                // The battery level arrives after the profile.
                events.Wait<BatteryLevelEventArgs>("BatteryLevelRecived");
            }
        }

        [Fact]
        public void AReadEndsOnceWithNoErrorWhenAnswersComeInPartsOrNotAtAllOrGoUnheard()
        {
            // The battery level event is named here and is never waited for.
            PortEvents events = new PortEvents(null, "BatteryLevelRecived");
            using (events)
            {
                events.Port.ReadProfile(new ProfileSet(), PortEvents.SoftwareVersion);
                Assert.Equal(ProfileReceivedResult.Ok, events.Wait<ProfileReceivedEventArgs>("ProfileReceived").Result);
            }
            // No Error came, and ProfileReceived was raised only once, since the one that was
            // waited for is not left over.
            Assert.Empty(events.Left.Intersect(new[] { "Error", "ProfileReceived" }));

            App.MainFormDriver.StandIn("--firmware 1.3", port =>
            {
                // The device reports firmware 1.3, and MisVersion is named here and not waited
                // for.
                using (events = new PortEvents(port, "MisVersion"))
                {
                    events.Port.ReadProfile(new ProfileSet(), PortEvents.SoftwareVersion);
                    // A firmware mismatch ends the read as NotReceived rather than with Error.
                    Assert.Equal(ProfileReceivedResult.NotReceived, events.Wait<ProfileReceivedEventArgs>("ProfileReceived").Result);
                }
                Assert.DoesNotContain("Error", events.Left);
            });

            App.MainFormDriver.StandIn("--split 100", port =>
            {
                // Answers come in parts, and the read must still end Ok.
                using (events = new PortEvents(port))
                {
                    events.Port.ReadProfile(new ProfileSet(), PortEvents.SoftwareVersion);
                    Assert.Equal(ProfileReceivedResult.Ok, events.Wait<ProfileReceivedEventArgs>("ProfileReceived").Result);
                    Assert.Equal(100, events.Wait<BatteryLevelEventArgs>("BatteryLevelRecived").Level);
                }
            });

            App.MainFormDriver.StandIn("--mute PB:load_profile1", port =>
            {
                // The device stays silent to the command named in the option.
                using (events = new PortEvents(port))
                {
                    events.Port.ReadProfile(new ProfileSet(), PortEvents.SoftwareVersion);
                    // An unanswered load gives ProfileNotLoaded with code 0 and then a single
                    // NotReceived result.
                    Assert.Equal(0, events.Wait<ProfileNotLoadedEventArgs>("ProfileNotLoaded").ErrorCode);
                    Assert.Equal(ProfileReceivedResult.NotReceived, events.Wait<ProfileReceivedEventArgs>("ProfileReceived").Result);
                }
                Assert.Empty(events.Left.Intersect(new[] { "Error", "ProfileReceived" }));
                // Validating on the same port must also end NotReceived without Error;
                // ProfileNotLoaded is named here and not waited for.
                using (events = new PortEvents(port, "ProfileNotLoaded"))
                {
                    events.Port.ValidateSent(PortEvents.SoftwareVersion);
                    Assert.Equal(ProfileReceivedResult.NotReceived, events.Wait<ProfileReceivedEventArgs>("ProfileValidated").Result);
                }
                Assert.DoesNotContain("Error", events.Left);
            });
        }

        [Fact]
        public void WriteToFlashThenValidateReadsBackWhatWasSent()
        {
            ProfileSet profile = DefaultProfileBuilder.BuildManufacturerProfile(2);
            // Ticks make each run's values unique, so a profile left in flash by an earlier run
            // cannot pass for this one.
            string stamp = DateTime.Now.Ticks.ToString();
            profile.Gprs.Rows[0]["Apn"] = "apn" + stamp;
            profile.GeofencingZone.Rows[3]["X"] = 45.8125;
            // Row 170 must exist, so the manufacturer profile holds at least 171 OP rows.
            profile.OP.Rows[170]["ValidGPRS_OP"] = 21901;
            profile.PhoneNumber.Rows.Add("+38591" + stamp.Substring(stamp.Length - 7));
            profile.PCMatrix.Rows[0]["pcMatrix"] = "4;9";
            profile.PCMatrix.Rows[1]["pcMatrix"] = "5";
            profile.ProfileData.Rows[2]["MinPeriod"] = 1234;
            // This SendWeekTime holds twenty numbers.
            profile.ProfileData.Rows[4]["SendWeekTime"] = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,0";

            using (PortEvents events = new PortEvents())
            {
                events.Port.SendProfile(profile, PortEvents.SoftwareVersion);
                Assert.True(events.Wait<ProfileSentEventArgs>("ProfileSent").SendAll);
                // The test pins which of the four matrix sends the port recorded as confirmed.
                Assert.Equal(new bool[] { true, false, true, true }, events.Port.GetMatrixConfirms);
            }
            using (PortEvents events = new PortEvents())
            {
                events.Port.ValidateSent(PortEvents.SoftwareVersion);
                Assert.Equal(ProfileReceivedResult.Ok, events.Wait<ProfileReceivedEventArgs>("ProfileValidated").Result);
            }

            // Both PortEvents are disposed by now, so the read-back is taken from
            // GpsSerialPort.Instance.
            ProfileSet readBack = GpsSerialPort.Instance.LastProfileReadFromFlash;
            foreach (DataTable table in profile.Tables)
            {
                // Parameters is left out, and every other table must match row by row and column
                // by column.
                if (table.TableName == "Parameters")
                {
                    continue;
                }
                DataTable other = readBack.Tables[table.TableName];
                Assert.Equal(table.Rows.Count, other.Rows.Count);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        // Doubles need only match within 1e-4, and other values are compared as
                        // text so that differing column types still match.
                        if (table.Rows[i][c] is double)
                        {
                            Assert.InRange((double)other.Rows[i][c], (double)table.Rows[i][c] - 1e-4, (double)table.Rows[i][c] + 1e-4);
                        }
                        else
                        {
                            Assert.Equal(table.Rows[i][c].ToString(), other.Rows[i][c].ToString());
                        }
                    }
                }
            }
        }

        [Fact]
        public void BatteryResetIsConfirmedAndTheLevelFollows()
        {
            using (PortEvents events = new PortEvents())
            {
                events.Port.ResetBatteryCounter();
                // The reset is confirmed first, and the level that follows reads 100.
                events.Wait<EventArgs>("BatteryCounterResetConfirmRecived");
                Assert.Equal(100, events.Wait<BatteryLevelEventArgs>("BatteryLevelRecived").Level);
            }
        }
    }
}
