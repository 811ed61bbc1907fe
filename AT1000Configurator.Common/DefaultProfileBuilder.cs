/*
 * Builds new ProfileSet objects: an empty one, and a filled one whose tables hold exactly the row
 * counts ProfileValidator checks, so editors and writers can index it at once.
 * BuildManufacturerProfile adds the single-row tables first, then the fixed-size lists, then the
 * five device profiles. It ends by accepting all changes, so the new profile starts unmodified.
 * The chosen number only selects the acquisition and send periods from two parallel arrays.
 */
using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Common
{
    /// <summary>
    /// Builds the profiles the program starts from: an empty one, and the three manufacturer
    /// profiles of the Defaults menu, which differ in how often device profile 1 acquires and
    /// sends positions.
    /// </summary>
    public static class DefaultProfileBuilder
    {
        /// <summary>
        /// Acquisition and send periods in seconds of manufacturer profiles 1, 2 and 3.
        /// </summary>
        private static readonly uint[] MinPeriods = new uint[] { 30, 60, 300 };
        /// <summary>
        /// Indexed in step with MinPeriods by number - 1; for number 2 the device profiles acquire
        /// every 60 s and send every 900 s.
        /// </summary>
        private static readonly uint[] SendPeriods = new uint[] { 300, 900, 3600 };

        /// <summary>
        /// Every day, every time slot (see WeeklyParamsConverter), then the closing 0.
        /// </summary>
        private const string AllWeek = "127,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,0";

        /// <summary>
        /// A profile without rows, which ProfileValidator refuses.
        /// </summary>
        public static ProfileSet BuildEmptyProfile()
        {
            return new ProfileSet();
        }

        /// <summary>
        /// number is 1, 2 or 3.
        /// </summary>
        public static ProfileSet BuildManufacturerProfile(byte number)
        {
            ProfileSet profile = new ProfileSet();

            // Each single-row table gets its row through New...Row and then Add...Row; a row that
            // is created but not added is not in Rows, so it would not count toward the one-row
            // rule.
            ProfileSet.GprsRow gprs = profile.Gprs.NewGprsRow();
            gprs.TcpUdp = 1;
            gprs.Apn = "internet";
            gprs.UserName = string.Empty;
            gprs.Password = string.Empty;
            gprs.Ip = string.Empty;
            gprs.Port = 0;
            gprs.AttachTimeOut = 60;
            gprs.SendTimeOut = 60;
            gprs.FWConfigRequestInterval = 2592000;
            profile.Gprs.AddGprsRow(gprs);

            ProfileSet.GpsRow gps = profile.Gps.NewGpsRow();
            gps.Ip = string.Empty;
            gps.Port = 0;
            gps.UpdatePeriod = 60;
            profile.Gps.AddGpsRow(gps);

            ProfileSet.SmsRow sms = profile.Sms.NewSmsRow();
            sms.Password = "000000";
            profile.Sms.AddSmsRow(sms);

            ProfileSet.GPSAqTimeoutRow aqTimeout = profile.GPSAqTimeout.NewGPSAqTimeoutRow();
            aqTimeout.Timeout = 60;
            profile.GPSAqTimeout.AddGPSAqTimeoutRow(aqTimeout);

            ProfileSet.MovementSensorRow movementSensor = profile.MovementSensor.NewMovementSensorRow();
            movementSensor.Enabled = 0;
            movementSensor.MSmask = 3600000;
            movementSensor.ScanTimer = 30000;
            movementSensor.MovStateTimer = 10000;
            movementSensor.StopStateTimer = 10000;
            profile.MovementSensor.AddMovementSensorRow(movementSensor);

            ProfileSet.GeofenceRow geofence = profile.Geofence.NewGeofenceRow();
            geofence.FrameBorderSize = 1000;
            profile.Geofence.AddGeofenceRow(geofence);

            // The ten zone rows are all zeroed.
            for (int i = 0; i < 10; i++)
            {
                ProfileSet.GeofencingZoneRow zone = profile.GeofencingZone.NewGeofencingZoneRow();
                zone.ZoneConfiguration = 0;
                zone.X = 0;
                zone.Y = 0;
                zone.R = 0;
                zone.C = 0;
                profile.GeofencingZone.AddGeofencingZoneRow(zone);
            }

            // The fifteen IO event rows have AvgCounter 10 and every other field 0.
            for (int i = 0; i < 15; i++)
            {
                ProfileSet.IOeventRow ioEvent = profile.IOevent.NewIOeventRow();
                ioEvent.Select = 0;
                ioEvent.Level = 0;
                ioEvent.Delta = 0;
                ioEvent.AvgCounter = 10;
                ioEvent.Priority = 0;
                profile.IOevent.AddIOeventRow(ioEvent);
            }

            // The two hundred operator rows all have ValidGPRS_OP 0.
            for (int i = 0; i < 200; i++)
            {
                ProfileSet.OPRow op = profile.OP.NewOPRow();
                op.ValidGPRS_OP = 0;
                profile.OP.AddOPRow(op);
            }

            for (int i = 0; i < 4; i++)
            {
                ProfileSet.PCMatrixRow matrix = profile.PCMatrix.NewPCMatrixRow();
                matrix.pcMatrix = "0";
                profile.PCMatrix.AddPCMatrixRow(matrix);
            }

            // Device profile 1 runs at the periods of the chosen number; 2 to 5 are off.
            for (int id = 1; id <= 5; id++)
            {
                ProfileSet.ProfileDataRow device = profile.ProfileData.NewProfileDataRow();
                // Ids are added in order 1 to 5, the order ProfileValidator requires. Every row
                // gets the same periods and full-week schedules, so only Enabled tells them apart.
                device.Id = id;
                device.Enabled = (byte)(id == 1 ? 1 : 0);
                device.EnableGPS = 1;
                device.EnableCellID = 0;
                // number is a byte, so 0 gives index -1, and 4 or more gives an index past the
                // three-element arrays; both throw IndexOutOfRangeException.
                device.MinPeriod = MinPeriods[number - 1];
                device.AqWeekTime = AllWeek;
                device.EnableGPRS = 1;
                device.SendPeriod = SendPeriods[number - 1];
                device.SendWeekTime = AllWeek;
                device.RecsInPacket = 10;
                device.EnableSMS24 = 0;
                profile.ProfileData.AddProfileDataRow(device);
            }

            // AcceptChanges marks every added row as unchanged, so HasChanges is false on the
            // returned profile until it is edited.
            profile.AcceptChanges();
            return profile;
        }
    }
}
