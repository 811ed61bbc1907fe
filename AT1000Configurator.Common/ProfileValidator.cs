using System;
using System.Data;
using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Common
{
    /// <summary>
    /// Tells whether a profile holds every row that the editors, the parsers and the writers index:
    /// one row of each single-row table, 4 PC matrix entries, 10 geofencing zones, 15 IO events,
    /// 200 operators and the 5 device profiles in Id order 1 to 5, each with two week times of at
    /// least 19 bytes. The Parameters table is not checked, because a profile read from the
    /// device has none.
    /// </summary>
    public static class ProfileValidator
    {
        public static bool IsProfileValid(ProfileSet profile)
        {
            if (profile == null)
            {
                return false;
            }
            DataTable[] singleRowTables = new DataTable[] { profile.Gprs, profile.Gps, profile.Sms,
                profile.GPSAqTimeout, profile.MovementSensor, profile.Geofence };
            foreach (DataTable table in singleRowTables)
            {
                if (table.Rows.Count != 1)
                {
                    return false;
                }
            }
            if (profile.PCMatrix.Rows.Count != 4 || profile.GeofencingZone.Rows.Count != 10 ||
                profile.IOevent.Rows.Count != 15 || profile.OP.Rows.Count != 200 ||
                profile.ProfileData.Rows.Count != 5)
            {
                return false;
            }
            for (int i = 0; i < profile.ProfileData.Rows.Count; i++)
            {
                DataRow row = profile.ProfileData.Rows[i];
                if (Convert.ToInt32(row["Id"]) != i + 1 || !IsWeekTime(row["AqWeekTime"]) ||
                    !IsWeekTime(row["SendWeekTime"]))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool IsWeekTime(object value)
        {
            string[] fields = value.ToString().Split(',');
            byte b;
            for (int i = 0; i < 19; i++)
            {
                if (i >= fields.Length || !byte.TryParse(fields[i], out b))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
