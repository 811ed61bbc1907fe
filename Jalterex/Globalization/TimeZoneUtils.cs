/*
 * Splits a local-time interval into pieces that each fall within one calendar day of a target time
 * zone, and returns the pieces as local-time pairs. Offsets come from GetUtcOffset, which checks a
 * wall time against the zone's daylight period for that year. GetUtcOffsetFromUtcTime first turns
 * a UTC instant into that zone's wall time. The local zone is built from the standard name of the
 * current system zone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Jalterex.Globalization
{
    public static class TimeZoneUtils
    {
        public static List<KeyValuePair<DateTime, DateTime>> SplitToDays(DateTime currentDateFrom, DateTime currentDateTo, TimeZoneInfo targetTimeZone)
        {
            TimeZoneInfo currTimeZone = new TimeZoneInfo(TimeZone.CurrentTimeZone.StandardName);
            List<KeyValuePair<DateTime, DateTime>> ti = new List<KeyValuePair<DateTime, DateTime>>();

            // Target offset minus local offset at the start; adding it moves a local wall time
            // onto the target zone's clock. Example: local UTC+1 and target UTC+3, without
            // daylight time, give 2 h, so 10:00 local becomes 12:00.
            TimeSpan targetUTCToOwnUtcOffsetDifference = (GetUtcOffsetFromUtcTime(targetTimeZone, currentDateFrom.ToUniversalTime()) - GetUtcOffset(currTimeZone, currentDateFrom));
            DateTime currentDateFromOwnTime = currentDateFrom + targetUTCToOwnUtcOffsetDifference;
            DateTime currentDateToOwnTime = currentDateTo +
                (GetUtcOffsetFromUtcTime(targetTimeZone, currentDateTo.ToUniversalTime()) - GetUtcOffset(currTimeZone, currentDateTo));
            DateTime tempDateFrom = currentDateFromOwnTime;
            // The first piece ends at the next target midnight, or at the end when both fall on
            // the same target date. An end not after the start gives an empty list.
            DateTime tempDateTo = currentDateToOwnTime.Date > currentDateFromOwnTime.Date ?
                                 currentDateFromOwnTime.Date.AddDays(1) : currentDateToOwnTime;
            while (tempDateFrom < tempDateTo && tempDateTo <= currentDateToOwnTime)
            {
                // Each bound goes from target wall time to UTC and then to local time. In the
                // example, 12:00 and the next midnight become 10:00 and 22:00 local, and the next
                // piece runs from 22:00 to 10:00.
                ti.Add(new KeyValuePair<DateTime, DateTime>(
                       tempDateFrom - GetUtcOffset(targetTimeZone, tempDateFrom) + GetUtcOffset(currTimeZone, tempDateFrom - targetUTCToOwnUtcOffsetDifference),
                       tempDateTo - GetUtcOffset(targetTimeZone, tempDateTo) + GetUtcOffset(currTimeZone, tempDateTo - targetUTCToOwnUtcOffsetDifference)));
                tempDateFrom = tempDateTo;
                // Middle pieces span whole days and the last is cut at the end; once a piece
                // reaches the end, the loop test fails.
                tempDateTo = tempDateTo.AddDays(1) <= currentDateToOwnTime ? tempDateTo.AddDays(1) : currentDateToOwnTime;
            }
            return ti;

        }

        public static TimeSpan GetUtcOffsetFromUtcTime(TimeZoneInfo timeZone, DateTime utcDateTime)
        {
            // The daylight check runs against the zone's local wall time, not against UTC. The
            // offset found at standard time gives that wall time, so the hour after the autumn
            // change, which standard time still puts before the daylight end, reads as standard.
            return GetUtcOffset(timeZone, utcDateTime + GetUtcOffset(timeZone, utcDateTime + timeZone.StandardUtcOffset));
        }

        public static TimeSpan GetUtcOffset(TimeZoneInfo timeZone, DateTime targetDateTime)
        {
            DaylightTime dt = timeZone.GetDaylightChanges(targetDateTime.Year);
            if (dt.Delta != TimeSpan.Zero)
            {
                // Start before End: daylight time covers Start through End inclusive.
                if (dt.Start < dt.End)
                {
                    if (targetDateTime < dt.Start || targetDateTime > dt.End)
                        return timeZone.StandardUtcOffset;
                    else
                        return timeZone.StandardUtcOffset + dt.Delta;

                }
                else
                {
                    // Start after End, as in zones whose daylight period spans the new year:
                    // standard time holds only strictly between End and Start.
                    if (targetDateTime < dt.Start && targetDateTime > dt.End)
                        return timeZone.StandardUtcOffset;
                    else
                        return timeZone.StandardUtcOffset + dt.Delta;
                }
            }
            else
            {
                return timeZone.StandardUtcOffset;
            }
        }
    }
}
