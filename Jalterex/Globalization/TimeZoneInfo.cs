using System;
using System.Globalization;

namespace Jalterex.Globalization
{
    /// <summary>
    /// A time zone found by its standard name (or id) in the machine's time-zone data, offering
    /// its standard offset and the daylight changes of a year as <see cref="System.TimeZone"/> did.
    /// </summary>
    public class TimeZoneInfo
    {
        private readonly System.TimeZoneInfo _zone;

        /// <exception cref="TimeZoneNotFoundException">No zone of the machine has that name.</exception>
        public TimeZoneInfo(string standardName)
        {
            if (standardName == null)
                throw new ArgumentNullException("standardName");
            // The local zone comes first, since several zones share one standard name.
            if (System.TimeZoneInfo.Local.StandardName == standardName || System.TimeZoneInfo.Local.Id == standardName)
            {
                _zone = System.TimeZoneInfo.Local;
                return;
            }
            foreach (System.TimeZoneInfo zone in System.TimeZoneInfo.GetSystemTimeZones())
            {
                if (zone.Id == standardName || (_zone == null && zone.StandardName == standardName))
                    _zone = zone;
            }
            if (_zone == null)
                throw new TimeZoneNotFoundException(standardName);
        }

        /// <summary>
        /// Offset from UTC outside daylight time.
        /// </summary>
        public TimeSpan StandardUtcOffset
        {
            get { return _zone.BaseUtcOffset; }
        }

        /// <summary>
        /// Start and end (local time) and delta of daylight time in the year; a zero delta when the
        /// zone keeps none. In the southern hemisphere the start falls after the end.
        /// </summary>
        public DaylightTime GetDaylightChanges(int year)
        {
            DateTime start = DateTime.MinValue, end = DateTime.MinValue;
            TimeSpan delta = TimeSpan.Zero;
            foreach (System.TimeZoneInfo.AdjustmentRule rule in _zone.GetAdjustmentRules())
            {
                if (rule.DaylightDelta == TimeSpan.Zero || rule.DateStart.Year > year || rule.DateEnd.Year < year)
                    continue;
                // A rule may span part of a year only, so a transition counts where its rule holds.
                DateTime s = TransitionDate(rule.DaylightTransitionStart, year);
                DateTime e = TransitionDate(rule.DaylightTransitionEnd, year);
                if (s.Date >= rule.DateStart && s.Date <= rule.DateEnd)
                {
                    start = s;
                    delta = rule.DaylightDelta;
                }
                if (e.Date >= rule.DateStart && e.Date <= rule.DateEnd)
                {
                    end = e;
                    delta = rule.DaylightDelta;
                }
            }
            return new DaylightTime(start, end, delta);
        }

        private static DateTime TransitionDate(System.TimeZoneInfo.TransitionTime transition, int year)
        {
            int daysInMonth = DateTime.DaysInMonth(year, transition.Month);
            int day;
            if (transition.IsFixedDateRule)
            {
                day = Math.Min(transition.Day, daysInMonth);
            }
            else
            {
                // The Week-th given weekday of the month; week 5 means the last one.
                int first = (int)new DateTime(year, transition.Month, 1).DayOfWeek;
                day = 1 + ((int)transition.DayOfWeek - first + 7) % 7 + (transition.Week - 1) * 7;
                if (day > daysInMonth)
                    day -= 7;
            }
            return new DateTime(year, transition.Month, day) + transition.TimeOfDay.TimeOfDay;
        }
    }
}
