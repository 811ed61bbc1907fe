/*
 * Encodes and decodes an SMS PDU absolute-format time as seven bytes: year, month, day, hour,
 * minute, second and time zone. Each byte holds two decimal digits, the units in the high nibble
 * and the tens in the low nibble. Constructors either keep raw bytes, reuse another instance's
 * getData() bytes, or pass field values to initialize. initialize validates the values, swaps the
 * digits and stores them with setData. The getters reverse that swap. The zone counts
 * quarter-hours, and its sign sits in bit 3 of the last byte.
 */
using System;

namespace Jalterex.SMS.Pdu.Times
{
    public class TimeAbsoluteFormat : Time
    {
        public TimeAbsoluteFormat(TimeAbsoluteFormat absoluteFormat)
            : base(absoluteFormat.getData(), VP_field_present_absolute_format)
        {

        }

        public TimeAbsoluteFormat(DateTime date)
            : base(null, VP_field_present_absolute_format)
        {
            // With a Utc DateTime the offset is zero; otherwise the local zone's offset applies.
            // Example: +120 minutes gives 8 quarters, and -300 minutes gives -20, stored as byte
            // 236 through sbyte.
            DateTimeOffset d = new DateTimeOffset(date);
            initialize(
                (byte)(d.Year % 100), (byte)d.Month, (byte)d.Day,
                (byte)d.Hour, (byte)d.Minute, (byte)d.Second, (byte)(sbyte)(d.Offset.TotalMinutes / 15) );
        }

        public TimeAbsoluteFormat(byte year, byte month, byte day, byte hour, byte minute, byte second, byte timezone)
            : base(null, VP_field_present_absolute_format)
        {
            initialize(year, month, day, hour, minute, second, timezone);
        }

        /// <summary>
        /// Raw bytes are handed to the base class without any range check.
        /// </summary>
        public TimeAbsoluteFormat(byte[] data)
            : base(data, VP_field_present_absolute_format)
        {
        }

        protected void initialize(byte year, byte month, byte day, byte hour, byte minute, byte second, byte timezone)
        {
            // Keeps two year digits, so 124 becomes 24.
            year = (byte)((year & 0xff) % 100);
            if (day > 31 || day < 1)
            {
                throw new ArgumentOutOfRangeException("illeagal day");
            }
            if (month > 12 || month < 1)
            {
                throw new ArgumentOutOfRangeException("illeagal month");
            }
            if (hour > 23 || hour < 0) {
                throw new ArgumentOutOfRangeException("illeagal hour");
            }
            if (minute > 59 || minute < 0)
            {
                throw new ArgumentOutOfRangeException("illeagal minute");
            }
            if (second > 59 || second < 0) {
                throw new ArgumentOutOfRangeException("illeagal second");
            }
            // Reads the byte as signed, so 236 is -20 and passes. The limit of ±48 quarters is ±12
            // hours.
            if ((sbyte)timezone < -48 || (sbyte)timezone > 48)
            {
                throw new ArgumentOutOfRangeException("illeagal time zone");
            }

            // For a negative zone this gives 0x08, the sign flag; otherwise it gives 0.
            sbyte zoneSign = (sbyte)((timezone & 0x80) >> 4);
            // A negative zone is multiplied by 255, which is -1 in byte arithmetic, giving its
            // absolute value. Example: 236 * 255 wraps to 20.
            timezone *= (byte)(zoneSign == 0 ? 1 : -1);

            byte[] data = { year, month, day, hour, minute, second, timezone };
            for (int i = 0; i < data.Length; i++)
            {
                // Swaps the digits: month 12 becomes 0x21, and a zone of 20 becomes 0x02.
                data[i] = (byte)((data[i] % 10 << 4) + data[i] / 10);
            }
            // The sign flag goes into the tens nibble. Because the tens digit is at most 4, the
            // flag never collides with it: a zone of -20 ends as 0x0A.
            data[data.Length - 1] += (byte)zoneSign;

            setData(data);
        }

        /**
	     * Returns the year from this instance
	     * 
	     * @return year (without century)
	     */
        public byte getYear()
        {
            // Reverses the digit swap: 0x21 gives 2 + 1 * 10 = 12.
            return (byte)(((data[0] & 0xf0) >> 4) + (data[0] & 0x0f) * 10);
        }

        /**
         * Returns the month from this instance
         * 
         * @return month (1..12)
         */
        public byte getMonth()
        {
            return (byte)(((data[1] & 0xf0) >> 4) + (data[1] & 0x0f) * 10);
        }

        /**
         * Returns the day from this instance
         * 
         * @return day (1..31)
         */
        public byte getDay()
        {
            return (byte)(((data[2] & 0xf0) >> 4) + (data[2] & 0x0f) * 10);
        }

        /**
         * Returns the hour from this instance
         * 
         * @return hour (0..23)
         */
        public byte getHour()
        {
            return (byte)(((data[3] & 0xf0) >> 4) + (data[3] & 0x0f) * 10);
        }

        /**
         * Returns the minute from this instance
         * 
         * @return minute (0..59)
         */
        public byte getMinute()
        {
            return (byte)(((data[4] & 0xf0) >> 4) + (data[4] & 0x0f) * 10);
        }

        /**
         * Returns the second from this instance
         * 
         * @return second (0..59)
         */
        public byte getSecond()
        {
            return (byte)(((data[5] & 0xf0) >> 4) + (data[5] & 0x0f) * 10);
        }

        /**
         * Returns this time zone offset in quarters from GMT in the ranga (-15*48...15*48)min
         * 
         * @return zone offset in quarters (-48...48)
         */
        public byte getZoneOffsetQuarters()
        {
            byte data = this.data[6];
            // Takes out the sign flag before decoding. For 0x0A this leaves 0x02, which decodes to
            // 20.
            byte zoneSign = (byte)(data & 0x08);
            data -= zoneSign;
            // The negative product wraps into a byte, so -20 is returned as 236. Callers cast to
            // sbyte to get the sign back, as ToString does.
            return (byte)((((data & 0xf0) >> 4) + (data & 0x0f) * 10) * (zoneSign == 0 ? 1 : -1));
        }

        public override string ToString()
        {
            String res = "absolute format : ";
            res += "year : " + getYear();
            res += "; month : " + getMonth();
            res += "; day : " + getDay();
            res += "; hour : " + getHour();
            res += "; minute : " + getMinute();
            res += "; second : " + getSecond();
            res += "; time zone : 15 min * " + (sbyte)getZoneOffsetQuarters() + ".";
            return res;
        }

        public override Time copy()
        {
            // The copy is built from this instance's getData() bytes through the copy constructor.
            return new TimeAbsoluteFormat(this);
        }

    }
}
