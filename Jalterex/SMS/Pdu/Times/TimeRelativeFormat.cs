/*
 * Encodes an SMS relative validity period as a single byte split into ranges. Bytes 0–143 count
 * five-minute steps, 144–167 add half-hours beyond twelve hours, 168–196 count days, and 197–255
 * count weeks. The (time, type) constructor maps a count of units into that byte,
 * getTimeForMinutes picks the smallest unit that covers a duration, and getTotalMinutes, the
 * component getters and getTime decode the byte back.
 */
using System;

namespace Jalterex.SMS.Pdu.Times
{
    /// <summary>
    /// Summary description for TimeRelativeFormat.
    /// </summary>
    public class TimeRelativeFormat : Time
    {

        /// <summary>
        /// relative time 5 min intervals up to 12 hours
        /// </summary>
        public const byte REALATIVE_TYPE_MINUTES_5 = 1;
        /// <summary>
        /// relative time 30 min intervals up to 24 hours
        /// </summary>
        public const byte REALATIVE_TYPE_MINUTES_30 = 2;
        /// <summary>
        /// relative time 24 h intervals up to 30 days
        /// </summary>
        public const byte REALATIVE_TYPE_DAY = 3;
        /// <summary>
        /// relative time 7 days intervals up to 392 days
        /// </summary>
        public const byte REALATIVE_TYPE_WEEK = 4;
        /// <summary>
        /// create TimeRelative
        /// </summary>
        /// <param name="time">1-255 time</param>
        /// <param name="type">time type REALATIVE_TYPE_MINUTES_5, REALATIVE_TYPE_MINUTES_30, REALATIVE_TYPE_DAY, REALATIVE_TYPE_WEEK</param>
        /// <exception cref="ArgumentOutOfRangeException"> type == REALATIVE_TYPE_MINUTES_5 and time > 143, type == REALATIVE_TYPE_MINUTES_30 and time > 47, type == REALATIVE_TYPE_DAY and time > 28 or type == REALATIVE_TYPE_WEEK and time > 58</exception>
        public TimeRelativeFormat(byte time, byte type) : base(null, VP_field_present_relative_format)
        {

            // A type outside the four constants matches no branch and leaves oData null when it
            // reaches setData.
            byte[] oData = null;
            if (type == REALATIVE_TYPE_MINUTES_5)
            {
                // The value is stored as the raw byte, which decodes as (time + 1) * 5 minutes, so
                // time 11 means 60 minutes and time 0 means 5 minutes.
                if ((time & 0xff) > 143)
                {
                    throw new ArgumentOutOfRangeException(" type == REALATIVE_TYPE_MINUTES_5 and time > 143 ");
                }
                oData = new byte[] { time };
            }
            else if (type == REALATIVE_TYPE_MINUTES_30)
            {

                if ((time & 0xff) > 47)
                {
                    throw new ArgumentOutOfRangeException(" type == REALATIVE_TYPE_MINUTES_30 and time > 23 ");
                }
                // Counts of 24–47 half-hours fall into the upper range. For example, 24 becomes
                // byte 143, which decodes to 720 minutes, and 47 becomes byte 166, which decodes
                // to 1410 minutes.
                if (time > 23)
                {
                    oData = new byte[] { (byte)(time + 119) };
                }
                else if (time == 0)
                {
                    oData = new byte[] { time };
                }
                else
                {
                    // Maps small counts into the five-minute range: 1 half-hour becomes byte 5,
                    // and (5 + 1) * 5 = 30 minutes.
                    oData = new byte[] { (byte)((time * 6) - 1) };
                }
            }
            else if (type == REALATIVE_TYPE_DAY)
            {
                if ((time & 0xff) > 28)
                {
                    throw new ArgumentOutOfRangeException(" type == REALATIVE_TYPE_DAY and time > 28 ");
                }
                // Day counts start at byte 166, so 1 day becomes byte 167, which decodes to 1440
                // minutes, and 28 days becomes byte 194.
                oData = new byte[] { (byte)((time & 0xff) + 166) };
            }
            else if (type == REALATIVE_TYPE_WEEK)
            {
                if ((time & 0xff) > 58)
                {
                    throw new ArgumentOutOfRangeException(" type == REALATIVE_TYPE_WEEK and time > 58 ");
                }
                // From 5 weeks on, the week range is used, so 5 becomes byte 197, or 50400
                // minutes. Counts of 1–4 weeks are written as 7, 14, 21 or 28 days in the day
                // range, so 4 becomes byte 194.
                if (time > 4)
                {
                    oData = new byte[] { (byte)(time + 192) };
                }
                else
                {
                    oData = new byte[] { (byte)(((time & 0xff) * 7) + 166) };
                }
            }
            setData(oData);
        }

        /// <summary>
        /// returns TimeRelativeFormat
        /// </summary>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public static TimeRelativeFormat getTimeForMinutes(int minutes)
        {
            // Values below 1 are clamped to 1, which encodes to byte 0, or 5 minutes.
            if (minutes < 1)
            {
                minutes = 1;
            }
            // Each test rounds minutes up to whole units. The five-minute range covers up to 715
            // minutes, the half-hour range up to 1380, the day range up to 27 days, and the week
            // range up to 57 weeks.
            if (((minutes / 5) + (((minutes % 5) == 0) ? 0 : 1)) < 144)
            {
                // The 1 is subtracted because byte 0 already means one five-minute step. For
                // example, 61 minutes rounds up to 13 steps, becomes byte 12 and decodes to 65
                // minutes.
                return new TimeRelativeFormat(((byte)((minutes / 5) + (((minutes % 5) == 0) ? 0 : 1) - 1)), REALATIVE_TYPE_MINUTES_5);
            }
            if (((minutes / 30) + (((minutes % 30) == 0) ? 0 : 1)) < 47)
            {
                // For example, 720 minutes gives 24 half-hours, which becomes byte 143 and decodes
                // back to exactly 720.
                return new TimeRelativeFormat(((byte)((minutes / 30) + (((minutes % 30) == 0) ? 0 : 1))), REALATIVE_TYPE_MINUTES_30);
            }
            if (((minutes / 1440) + (((minutes % 1440) == 0) ? 0 : 1)) < 28)
            {
                // For example, 1500 minutes rounds up to 2 days, which becomes byte 168 and
                // decodes to 2880 minutes.
                return new TimeRelativeFormat(((byte)((minutes / 1440) + (((minutes % 1440) == 0) ? 0 : 1))), REALATIVE_TYPE_DAY);
            }
            if (((minutes / 10080) + (((minutes % 10080) == 0) ? 0 : 1)) < 58)
            {
                return new TimeRelativeFormat(((byte)((minutes / 10080) + (((minutes % 10080) == 0) ? 0 : 1))), REALATIVE_TYPE_WEEK);
            }
            // Durations beyond 57 weeks are capped at 57 weeks, which is byte 249.
            return new TimeRelativeFormat(((byte)57), REALATIVE_TYPE_WEEK);
        }

        /// <summary>
        /// create TimeRelativeFormat
        /// </summary>
        /// <param name="data">data array must be int size 1</param>
        public TimeRelativeFormat(byte[] data) : base(data, VP_field_present_relative_format)
        {
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="data"></param>
        public TimeRelativeFormat(TimeRelativeFormat data) : base(data.getData(), VP_field_present_relative_format)
        {
        }

        public override string ToString()
        {
            return "Relative format : " + this.getTime();
        }

        /// <returns> return total minutes for relative time</returns>
        public int getTotalMinutes()
        {
            // Decodes each range back to minutes. For example, byte 143 gives 720, 150 gives 930,
            // 167 gives 1440 and 200 gives 80640.
            int time = data[0] & 0xff;
            if (time < 144)
            {
                return ((time + 1) * 5);
            }
            if (time < 168)
            {
                return (720 + ((time - 143) * 30));
            }
            if (time < 197)
            {
                return (1440 * (time - 166));
            }
            else
            {
                return (10080 * (time - 192));
            }
        }

        public byte getYears()
        {
            // Years here are 365 days, or 525600 minutes.
            return (byte)(getTotalMinutes() / (525600));
        }

        public byte getMonths()
        {
            // Months are taken as 30 days, or 43200 minutes, wrapped modulo 12.
            return (byte)((getTotalMinutes() / (43200)) % 12);
        }

        public byte getDays()
        {
            // Each getter divides the same total independently. For 35 days, this returns 5 while
            // getMonths returns 1.
            return (byte)((getTotalMinutes() / (1440)) % 30);
        }

        public byte getHours()
        {
            return (byte)((getTotalMinutes() / 60) % 24);
        }

        public byte getMinutes()
        {
            return (byte)(getTotalMinutes() % 60);
        }

        public string getTime()
        {
            int t = getData()[0] & 0x00FF;
            if (t < 144)
            {
                // For example, t = 11 gives "hours : 1 minutes : 0" because (11 + 1) / 12 = 1 and
                // (11 + 1) % 12 = 0.
                return "hours : " + ((t + 1) / 12) + " minutes : " + ((t + 1) % 12) * 5;
            }
            if (t < 168)
            {
                // Each step past 143 adds 30 minutes, so t = 144 reads 12 hours 30 minutes and t =
                // 145 reads 13 hours 0 minutes.
                return "hours : " + (12 + ((t - 143) / 2)) + " minutes : " + ((t - 143) % 2) * 30;
            }
            if (t < 197)
            {
                return "days : " + (t - 166);
            }
            return "weeks : " + (t - 192);

        }

        public override Time copy()
        {
            // Copies through the copy constructor, which rebuilds the instance from getData().
            return new TimeRelativeFormat(this);
        }
    }
}
