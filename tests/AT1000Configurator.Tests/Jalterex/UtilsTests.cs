/*
 * Covers small utilities: logging through log4net, JSON text, the GeoJSON classes, URL and string
 * helpers and rounded time spans. It also covers attribute lookup over interfaces, generic
 * converters, a case-aware string collection and reading version mappings with XmlSerializer. Each
 * test builds its inputs inline and checks the results. The logging test resets log4net in finally
 * so that its in-memory appender does not stay attached for later tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Jalterex;
using Jalterex.Collections;
using Jalterex.GeoJSON;
using Jalterex.Gps;
using Jalterex.Json;
using Jalterex.ModuleConfiguration;
using Jalterex.Utils;
using Jalterex.VersionMapping;
using log4net.Appender;
using Xunit;
using LogManager = Jalterex.Logging.LogManager;

namespace AT1000Configurator.Tests.Jalterex
{
    public class UtilsTests
    {
        [Fact]
        public void LoggersWriteThroughLog4net()
        {
            // The appender keeps logged events in memory so that their rendered text can be
            // compared.
            MemoryAppender appender = new MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(appender);
            try
            {
                // Loggers are obtained by name and by type, and the format arguments are filled in
                // before the message is stored.
                LogManager.GetLogger("Protocol.SerialPort").InfoFormat("port {0} opened", "/dev/ttyUSB0");
                LogManager.GetLogger(typeof(UtilsTests)).Error("failed", new InvalidOperationException());

                Assert.Equal(new[] { "port /dev/ttyUSB0 opened", "failed" }, appender.GetEvents().Select(e => e.RenderedMessage));
                // Exists finds a logger already created and gives null for an unknown name.
                Assert.NotNull(LogManager.Exists("Protocol.SerialPort"));
                Assert.Null(LogManager.Exists("No.Such.Logger"));
            }
            finally
            {
                LogManager.ResetConfiguration();
            }
        }

        [Fact]
        public void JsonTextIsValid()
        {
            JsonObject o = new JsonObject();
            // The value mixes a comma, a slash, quotes, CR, LF and a control character to exercise
            // each escape.
            o.Add("name", "a,b/\"c\"\r\n\u0001");
            o.Add("n", 1.5);
            JsonArray a = new JsonArray();
            a.Add(true);
            a.Add(2);
            o.Add("list", a);

            Assert.Equal("{\"name\":\"a,b\\/\\\"c\\\"\\r\\n\\u0001\",\"n\":1.5,\"list\":[true,2]}", o.ToString());
            // Adding a key that is already present throws.
            Assert.Throws<ArgumentException>(() => o.Add("n", 2));
        }

        [Fact]
        public void GeoJsonGraphHoldsCoordinatesInLongitudeLatitudeOrder()
        {
            // The ring closes by repeating its first point, and locations are given latitude
            // first.
            LinearRing ring = new LinearRing(new List<IGpsLocation> { new GpsLocation(50, 14), new GpsLocation(50, 15), new GpsLocation(49, 15), new GpsLocation(50, 14) });
            Feature feature = new Feature(new Polygon(ring), new Dictionary<string, string> { { "name", "zone" } });
            FeatureCollection collection = new FeatureCollection();
            collection.AddFeature(feature);
            collection.AddFeature(new Feature(new Point(49.2, 16.6), new Dictionary<string, string>()));

            double[][][] rings = ((IPolygon)collection.features[0].geometry).coordinates;
            // The third point (49, 15) is stored as [15, 49], longitude first.
            Assert.Equal(new[] { 15.0, 49.0 }, rings[0][2]);
            // Point also takes latitude then longitude, and stores them reversed.
            Assert.Equal(new[] { 16.6, 49.2 }, ((IPoint)collection.features[1].geometry).coordinates);
            Assert.Equal("FeatureCollection", collection.type);
        }

        [Fact]
        public void UrlsAreSplitAndRebuilt()
        {
            Assert.Equal("server", StringUtils.ParseServerFromUrl("https://server:8443/app/api"));
            Assert.Equal(8443, StringUtils.ParsePortFromUrl("https://server:8443/app/api"));
            // The path comes back without its leading slash.
            Assert.Equal("app/api", StringUtils.ParseVirtualUrl("https://server:8443/app/api"));
            // The port is written even when it is the scheme's default.
            Assert.Equal("http://server:80/app", StringUtils.BuildFullUrl("server", "http", 80, "app"));
            Assert.Equal("https://server:9000/app", StringUtils.ReplacePortInUrl("https://server:8443/app", 9000));
            // Only the host's port changes; the colon in the query is left alone.
            Assert.Equal("http://cam:81/v?range=0:8000", StringUtils.ReplacePortInUrl("http://cam:80/v?range=0:8000", 81));
            // The format is days.hours:minutes, and the 30 seconds are dropped, not rounded up.
            Assert.Equal("1.2:05", StringUtils.StringFromTimeSpan(new TimeSpan(1, 2, 5, 30)));
            Assert.Equal("a_b", StringUtils.ReplaceInvalidFileNameChars("a/b", '_'));
        }

        [Fact]
        public void RoundedTimeSpansOfEqualValueAreEqual()
        {
            // 1234.4 ms and 1233.6 ms both round to 1234 ms, so they are equal, while 1235 ms is
            // not.
            RoundedTimeSpan a = new RoundedTimeSpan(TimeSpan.FromMilliseconds(1234.4), 3);
            RoundedTimeSpan b = new RoundedTimeSpan(TimeSpan.FromMilliseconds(1233.6), 3);

            Assert.Equal(TimeSpan.FromMilliseconds(1234), a.TimeSpan);
            Assert.True(a.Equals(b));
            Assert.False(a.Equals(new RoundedTimeSpan(TimeSpan.FromMilliseconds(1235), 3)));
        }

        /// <summary>
        /// The attribute sits only on the interface, not on the class that implements it.
        /// </summary>
        [ConfigurationParameters]
        interface IParameters
        {
        }

        class Parameters : IParameters
        {
        }

        [Fact]
        public void AttributesAreGatheredFromInterfaces()
        {
            // With inheritance on, attributes of implemented interfaces count; with it off, the
            // class alone has none.
            Assert.Single(AttributeUtils.GetCustomAttributes<ConfigurationParametersAttribute>(typeof(Parameters), true));
            Assert.Empty(AttributeUtils.GetCustomAttributes<ConfigurationParametersAttribute>(typeof(Parameters), false));
        }

        [Fact]
        public void ConvertersAndCollectionsKeepTheirTypes()
        {
            Assert.Equal(new List<string> { "a", "b" }, GenericConverter.ConvertCollection<object, string>(new object[] { "a", "b" }));
            // Convert casts rather than converts, so a boxed double cannot become a string.
            Assert.Throws<InvalidCastException>(() => GenericConverter.Convert<object, string>(1.0));
            // Enums are matched by numeric value, so Outside maps to the DayOfWeek with the same
            // number, Tuesday.
            Assert.Equal(DayOfWeek.Tuesday, GenericConverter.EnumToEnum<DayOfWeek, PointFenceRelation>(PointFenceRelation.Outside));
            // GenericEnumerable wraps a non-generic list as a typed sequence.
            Assert.Equal(new[] { 1, 2 }, new GenericEnumerable<int>(new ArrayList { 1, 2 }).ToArray());

            // With true, matching ignores case, but stored entries keep their spelling.
            StringCollectionInvariantCulture names = new StringCollectionInvariantCulture(true);
            names.AddRange(new[] { "COM1", "com2", "com1" });
            Assert.True(names.Contains("COM2"));
            // The first match wins: com1 finds COM1 at index 0.
            Assert.Equal(0, names.IndexOf("com1"));
            // Remove takes out the first case-insensitive match, com2.
            names.Remove("COM2");
            Assert.False(names.Contains("com2"));
            // Entries that differ only in case are both kept.
            Assert.Equal(new[] { "COM1", "com1" }, names.Cast<string>());
            Assert.False(new StringCollectionInvariantCulture(false).Contains("x"));
        }

        [Fact]
        public void VersionMappingIsReadByXmlSerializer()
        {
            // The elements are in the namespace the test expects the type to be bound to, and the
            // mapping value is only read back as text.
            const string xml = "<VersionMapping xmlns='http://www.jalterex.example/VersionToUrl.xsd'>" +
                "<Mappings Group='firmware'><Mapping Version='1.2' Value='http://localhost/fw12' /></Mappings></VersionMapping>";

            VersionMapping map = (VersionMapping)new XmlSerializer(typeof(VersionMapping)).Deserialize(new StringReader(xml));

            Assert.Equal("firmware", map.Mappings[0].Group);
            Assert.Equal("1.2", map.Mappings[0].Mapping[0].Version);
            Assert.Equal("http://localhost/fw12", map.Mappings[0].Mapping[0].Value);
        }
    }
}
