using System;
using System.Data;
using System.Globalization;

namespace AT1000Configurator.Common
{
    /// <summary>
    /// A week schedule: the days it applies to, [0] Monday to [6] Sunday, and one "Bit" row per
    /// ten minutes of the day (144 rows) telling whether that slot is on.
    /// </summary>
    public class WeekTime
    {
        public const int SlotMinutes = 10;

        private bool[] _weekDays = new bool[7];
        private DataTable _timeDataTable = new DataTable("WeekTime");

        public WeekTime()
        {
            _timeDataTable.Columns.Add("Bit", typeof(bool)).AllowDBNull = false;
            _timeDataTable.Columns.Add("Time", typeof(string));
            for (int minute = 0; minute < 24 * 60; minute += SlotMinutes)
            {
                _timeDataTable.Rows.Add(false, string.Format(CultureInfo.InvariantCulture,
                    "{0:hh\\:mm} - {1:hh\\:mm}", TimeSpan.FromMinutes(minute),
                    TimeSpan.FromMinutes((minute + SlotMinutes) % (24 * 60))));
            }
        }

        public bool[] WeekDays
        {
            get { return _weekDays; }
        }

        public DataTable TimeDataTable
        {
            get { return _timeDataTable; }
        }

        public void SetWeekDay(int index, bool value)
        {
            _weekDays[index] = value;
        }
    }
}
