/*
 * Round-trips a ProfileSet through an XML file and checks version handling and Copy. BuildProfile
 * puts at least one row into each of the 13 tables. Some columns are set through typed row
 * properties and some through the untyped indexer, where the DataRow converts the value to the
 * column type. The file is written with its schema and read back by ProfileSetLoader.LoadFromFile
 * against an expected version, and a file of a different major version is refused. Each test gets
 * its own temporary file, which Dispose deletes.
 */
using System;
using System.Data;
using System.IO;
using Jalterex;
using Jalterex.ModuleConfiguration.AT1000;
using Xunit;

namespace AT1000Configurator.Tests.Jalterex
{
    public class ProfileSetTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a fresh GUID-named file.
        /// </summary>
        readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            // File.Delete does nothing when the file was never written.
            File.Delete(_file);
        }

        // A row in every table, as the parsers and MainForm fill them.
        static ProfileSet BuildProfile(string version)
        {
            ProfileSet profile = new ProfileSet();
            // MainForm stamps a System.Version into the string column.
            profile.Parameters.Rows.Add(new object[] { new Version(version) });
            ProfileSet.GprsRow gprs = profile.Gprs.NewGprsRow();
            gprs.Apn = "internet";
            gprs.Port = 8080;
            profile.Gprs.AddGprsRow(gprs);
            ProfileSet.GpsRow gps = profile.Gps.NewGpsRow();
            gps.Ip = "10.0.0.1";
            profile.Gps.AddGpsRow(gps);
            profile.Sms.AddSmsRow(profile.Sms.NewSmsRow());
            profile.PhoneNumber.Rows.Add(new object[] { "+38640123456" });
            ProfileSet.OPRow op = profile.OP.NewOPRow();
            op.ValidGPRS_OP = 29341;
            profile.OP.AddOPRow(op);
            ProfileSet.GPSAqTimeoutRow timeout = profile.GPSAqTimeout.NewGPSAqTimeoutRow();
            timeout.Timeout = 90;
            profile.GPSAqTimeout.AddGPSAqTimeoutRow(timeout);
            ProfileSet.MovementSensorRow sensor = profile.MovementSensor.NewMovementSensorRow();
            sensor.StopStateTimer = 5;
            profile.MovementSensor.AddMovementSensorRow(sensor);
            // A string goes into a numeric column here, and the load test reads it back as ushort
            // 1.
            profile.MovementSensor.Rows[0]["Enabled"] = "1";
            ProfileSet.GeofenceRow geofence = profile.Geofence.NewGeofenceRow();
            geofence.FrameBorderSize = 250;
            profile.Geofence.AddGeofenceRow(geofence);
            ProfileSet.GeofencingZoneRow zone = profile.GeofencingZone.NewGeofencingZoneRow();
            zone.X = 46.05f;
            zone.C = 1.5f;
            profile.GeofencingZone.AddGeofencingZoneRow(zone);
            ProfileSet.IOeventRow io = profile.IOevent.NewIOeventRow();
            io.Level = -3;
            profile.IOevent.AddIOeventRow(io);
            profile.IOevent.Rows[0]["Select"] = "1";
            ProfileSet.PCMatrixRow matrix = profile.PCMatrix.NewPCMatrixRow();
            profile.PCMatrix.AddPCMatrixRow(matrix);
            // Column 0 is pcMatrix, which the load test reads back by name.
            profile.PCMatrix.Rows[0][0] = "9";
            // Two rows, with MinPeriod 30 and 31, let the test check Id numbering and the second
            // row's Enabled.
            for (int i = 0; i < 2; i++)
            {
                ProfileSet.ProfileDataRow data = profile.ProfileData.NewProfileDataRow();
                data.SendWeekTime = "1,2 8:00 17:00";
                data.MinPeriod = (uint)(30 + i);
                profile.ProfileData.AddProfileDataRow(data);
            }
            // An int goes into a byte column and is read back as byte 1.
            profile.ProfileData.Rows[1]["Enabled"] = 1;
            return profile;
        }

        [Fact]
        public void SavedProfileLoadsBackWithEqualValues()
        {
            ProfileSet saved = BuildProfile("1.3.2.0");
            // The schema is written with the data so that column types survive the round trip.
            saved.WriteXml(_file, XmlWriteMode.WriteSchema);

            ProfileSet loaded = (ProfileSet)ProfileSetLoader.LoadFromFile(_file, new Version(1, 3, 2, 0));

            // Parameters, Gprs, Gps, Sms, PhoneNumber, OP, GPSAqTimeout, MovementSensor, Geofence,
            // GeofencingZone, IOevent, PCMatrix and ProfileData make 13 tables.
            Assert.Equal(13, loaded.Tables.Count);
            foreach (DataTable table in saved.Tables)
            {
                DataTable other = loaded.Tables[table.TableName];
                Assert.Equal(table.Rows.Count, other.Rows.Count);
                // Every table must be non-empty, or the row comparison would pass without checking
                // anything.
                Assert.True(table.Rows.Count > 0, table.TableName);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    Assert.Equal(table.Rows[i].ItemArray, other.Rows[i].ItemArray);
                }
            }
            // The System.Version stamped by BuildProfile comes back as its text.
            Assert.Equal("1.3.2.0", loaded.Parameters.Rows[0]["Version"]);
            Assert.Equal((ushort)1, loaded.MovementSensor.Rows[0]["Enabled"]);
            // 46.05f widened to double is not exactly 46.05, so the comparison stops at five
            // decimals.
            Assert.Equal(46.05f, (double)loaded.GeofencingZone.Rows[0]["X"], 5);
            Assert.Equal("9", loaded.PCMatrix.Rows[0]["pcMatrix"]);
            Assert.Equal((byte)1, loaded.ProfileData.Rows[1]["Enabled"]);
            // Ids are numbered from 0 in the order the rows were added.
            Assert.Equal(new object[] { 0, 1 }, new[] { loaded.ProfileData.Rows[0]["Id"], loaded.ProfileData.Rows[1]["Id"] });
            // Columns left alone keep their defaults, and every non-key column goes out in order.
            Assert.Equal(new object[] { (short)1, "internet", "", "", "", (ushort)8080, (ushort)60, (ushort)60, 2592000u },
                loaded.Gprs.Rows[0].ItemArray);
        }

        [Fact]
        public void FileOfAnotherMajorVersionIsRefused()
        {
            // The file has major version 2, while the loader expects 1.
            BuildProfile("2.3.2.0").WriteXml(_file, XmlWriteMode.WriteSchema);

            Assert.Throws<VersionMismatchException>(() => ProfileSetLoader.LoadFromFile(_file, new Version(1, 3, 2, 0)));
        }

        [Fact]
        public void CopyIsAProfileSetWithLiveTypedTables()
        {
            ProfileSet original = BuildProfile("1.3.2.0");

            // Edits go to the copy only, so the original must keep one Gps row and a Level of -3.
            ProfileSet copy = (ProfileSet)original.Copy();
            ProfileSet.GpsRow row = copy.Gps.NewGpsRow();
            row.Port = 4000;
            copy.Gps.AddGpsRow(row);
            ((ProfileSet.IOeventRow)copy.IOevent.Rows[0]).Level = 7;

            // The typed property and the interface must return the very table held in Tables, or
            // edits made through one would not show in the other.
            Assert.Same(copy.Tables["Gps"], copy.Gps);
            Assert.Same(copy.Tables["Gps"], ((IProfileSet)copy).Gps);
            Assert.Equal(2, copy.Tables["Gps"].Rows.Count);
            // The Level of 7 set through the typed row shows through the untyped indexer.
            Assert.Equal(7, copy.Tables["IOevent"].Rows[0]["Level"]);
            Assert.Equal(1, original.Gps.Count);
            Assert.Equal(-3, ((ProfileSet.IOeventRow)original.IOevent.Rows[0]).Level);
        }
    }
}
