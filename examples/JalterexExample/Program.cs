/*
 * Runs a short console demo of the library. It measures the distance between two GPS points and
 * tests a point against a four-corner fence. It converts a speed to imperial units, then parses
 * and prints an SMS-DELIVER TPDU built from hex. Last it prints a small JSON object holding the
 * distance.
 */
using System;
using System.Collections.Generic;
using Jalterex.Globalization;
using Jalterex.Gps;
using Jalterex.Json;
using Jalterex.SMS.Pdu;

namespace JalterexExample
{
    /// <summary>
    /// Calls a few jobs of the Jalterex library and prints their results.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            IGpsLocation prague = new GpsLocation(50.0755, 14.4378), brno = new GpsLocation(49.1951, 16.6068);
            Console.WriteLine("Prague - Brno: {0:0.0} km", GpsUtil.Distance(prague, brno));

            List<IGpsLocation> fence = new List<IGpsLocation> { new GpsLocation(50, 14), new GpsLocation(50, 15), new GpsLocation(49, 15), new GpsLocation(49, 14) };
            Console.WriteLine("Point 49.5/15.0 and the fence: {0}", GpsUtil.InsidePolygon(fence, new GpsLocation(49.5, 15), 0.5));

            DisplayUnitsConverter imperial = new DisplayUnitsConverter(MeasurementSystem.Imperial);
            Console.WriteLine("100 km/h = {0:0.0} {1}", imperial.DisplayUnitsFrom("km/h", 100), imperial.SpeedUnits);

            // An SMS-DELIVER TPDU as a modem hands it over, the SMS centre address split off.
            byte[] tpdu = Hex("040B911346610089F60000208062917314080CC8F71D14969741F977FD07");
            // The second hex string and 0x91 are the SMS centre address and its type, given apart
            // from the TPDU.
            Console.WriteLine(new SmsDeliver(tpdu, Hex("1326040000F0"), 0x91));

            JsonObject json = new JsonObject();
            json.Add("from", "Prague, CZ");
            // The distance is rounded to one decimal before it goes into the JSON, so for example
            // 12.345 is stored as 12.3.
            json.Add("km", Math.Round(GpsUtil.Distance(prague, brno), 1));
            Console.WriteLine(json);
        }

        /// <summary>
        /// Each byte comes from two hex digits, so "0A1F" gives { 10, 31 }. Length / 2 rounds down,
        /// which drops an odd trailing digit, and a non-hex pair makes Convert.ToByte throw.
        /// </summary>
        private static byte[] Hex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            return bytes;
        }
    }
}
