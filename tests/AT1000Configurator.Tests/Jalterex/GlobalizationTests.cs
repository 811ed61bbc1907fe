/*
 * Checks the unit conversion, time-zone and UI-culture helpers through their public calls, one
 * behavior per test. Unit tests build a DisplayUnitsConverter for a measurement system and read
 * converted numbers and labels from it. Zone tests pass zone ids to the library's own TimeZoneInfo
 * and check the results against System.TimeZoneInfo. The culture test changes the thread's UI
 * culture and restores it before returning, because later tests on the same thread would otherwise
 * see it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Jalterex.Configuration;
using Jalterex.Globalization;
using Jalterex.Localization;
using Xunit;
using TimeZoneInfo = Jalterex.Globalization.TimeZoneInfo;

namespace AT1000Configurator.Tests.Jalterex
{
    public class GlobalizationTests
    {
        [Fact]
        public void DisplayUnitsConvertMetricValuesWithTheirLabels()
        {
            DisplayUnitsConverter imperial = new DisplayUnitsConverter(MeasurementSystem.Imperial);

            // 100 km/h times about 0.621371 gives 62.137 mph, and the last argument compares to
            // three decimals.
            Assert.Equal(62.137, imperial.DisplayUnitsFrom("km/h", 100), 3);
            // The reverse direction uses a differently spelled unit name, so the lookup must
            // accept both spellings and any letter case.
            Assert.Equal(100, imperial.FromDisplayUnits(62.137119, "Kmph"), 3);
            Assert.Equal("mph", imperial.DisplayLocalizedUnitsStringFromMetricUnitsString("kmph"));
            Assert.Equal("mi", imperial.DistanceUnits);
            Assert.Equal("gal", imperial.VolumeUnits);
            // The unit label replaces {0}: mpg under Imperial and L/100 km under Metric.
            Assert.Equal("8.1 mpg", imperial.FormatFuelEfficiencyUnits("8.1 {0}"));
            Assert.Equal("12 L/100 km", new DisplayUnitsConverter(MeasurementSystem.Metric).FormatFuelEfficiencyUnits("12 {0}"));
        }

        [Fact]
        public void UnitNamesParseByNameOrDescription()
        {
            Units units;
            // A trailing period and upper case still parse, once by description and once by name.
            Assert.True(UnitsConverter.TryParseUnits("L/100km.", out units));
            Assert.Equal(Units.Lp100km, units);
            Assert.True(UnitsConverter.TryParseUnits("KM", out units));
            Assert.Equal(Units.Km, units);
            Assert.False(UnitsConverter.TryParseUnits("furlong", out units));
            // An unknown unit fails to parse, and the conversion then hands the value back
            // unchanged.
            Assert.Equal(5, new DisplayUnitsConverter(MeasurementSystem.Imperial).DisplayUnitsFrom("furlong", 5));
        }

        [Fact]
        public void SpanIsSplitAtMidnightsOfTheTargetZone()
        {
            // The system zone is written out in full because plain TimeZoneInfo means the
            // library's type in this file; it is used only to check where the pieces end.
            System.TimeZoneInfo prague = System.TimeZoneInfo.FindSystemTimeZoneById("Europe/Prague");
            DateTime from = new DateTime(2026, 7, 10, 12, 0, 0, DateTimeKind.Local);

            List<KeyValuePair<DateTime, DateTime>> days = TimeZoneUtils.SplitToDays(from, from.AddDays(2), new TimeZoneInfo("Europe/Prague"));

            // Two days from the start cross two midnights of the zone, so three pieces are
            // expected.
            Assert.Equal(3, days.Count);
            Assert.Equal(from, days[0].Key);
            Assert.Equal(from.AddDays(2), days[2].Value);
            // Each inner boundary is both the end of one piece and the start of the next, and it
            // reads 00:00 in the zone.
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(days[i].Value, days[i + 1].Key);
                Assert.Equal(TimeSpan.Zero, System.TimeZoneInfo.ConvertTime(days[i].Value, prague).TimeOfDay);
            }
        }

        /// <summary>
        /// January and July fall in opposite seasons in the two hemispheres: Prague gains an hour
        /// in July, Sydney gains one in January, and UTC never moves.
        /// </summary>
        [Theory]
        [InlineData("Europe/Prague", 1, 1)]
        [InlineData("Europe/Prague", 7, 2)]
        [InlineData("Australia/Sydney", 1, 11)]
        [InlineData("Australia/Sydney", 7, 10)]
        [InlineData("UTC", 7, 0)]
        public void UtcOffsetFollowsDaylightTimeOfBothHemispheres(string zone, int month, int hours)
        {
            Assert.Equal(TimeSpan.FromHours(hours), TimeZoneUtils.GetUtcOffset(new TimeZoneInfo(zone), new DateTime(2026, month, 15)));
        }

        [Fact]
        public void UtcOffsetFromUtcTimeIsStandardFromTheAutumnChangeOn()
        {
            TimeZoneInfo prague = new TimeZoneInfo("Europe/Prague");
            // The autumn change happens at 01:00 UTC, so 00:30 UTC still gets summer time and
            // 01:30 UTC gets standard time.
            Assert.Equal(TimeSpan.FromHours(2), TimeZoneUtils.GetUtcOffsetFromUtcTime(prague, new DateTime(2026, 10, 25, 0, 30, 0)));
            Assert.Equal(TimeSpan.FromHours(1), TimeZoneUtils.GetUtcOffsetFromUtcTime(prague, new DateTime(2026, 10, 25, 1, 30, 0)));
        }

        /// <summary>
        /// This empty subclass gives the test a concrete settings type; everything under test is
        /// inherited.
        /// </summary>
        class AppSettings : TAppUICultureSettingsBase
        {
        }

        [Fact]
        public void SettingsKeepVersionAndChooseAnAvailableUICulture()
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-AT");
                AppSettings settings = new AppSettings();
                settings.Version = "1.2.3";

                Assert.Equal("1.2.3", settings.Version);
                // The test expects en to be reported even though the thread asks for de-AT.
                Assert.Equal("en", settings.UICulture);
            }
            finally
            {
                // The culture is restored in finally so that a failing assert cannot leave de-AT
                // behind.
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        [Fact]
        public void ResourceAttributesReadTheResourcesOfTheTypesAssembly()
        {
            // Each attribute looks its key up in the resources of the assembly that holds the
            // given type and exposes the text it finds.
            Assert.Equal("mph", new ResourceDisplayNameAttribute("miph", typeof(Units)).DisplayName);
            Assert.Equal("km", new ResourceCategoryAttribute("Km", typeof(Units)).Category);
            Assert.Equal("mpg", new ResourceDescriptionAttribute("MilesPerGallonAbbreviation", typeof(Units)).Description);
        }
    }
}
