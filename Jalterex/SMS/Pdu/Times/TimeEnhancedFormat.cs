using System;

namespace Jalterex.SMS.Pdu.Times
{
    /// <summary>
    /// Summary description for TimeEnhancedFormat.
    /// </summary>
    public class TimeEnhancedFormat : Time
    {
        /// <summary>
        /// Create Time of the type enhanced format with time not present
        /// </summary>
        /// <param name="singleShotSM"> single shot Short Message (false) or multi messages for 2 concatenated short messages (true)</param>
        public TimeEnhancedFormat(bool singleShotSM) : base(new byte[] { (singleShotSM) ? (byte)(0x40) : (byte)(0x00), 0, 0, 0, 0, 0, 0 }, VP_field_present_enhanced_format)
        {
        }

        /// <summary>
        /// Create Time of the type enhanced format in seconds
        /// </summary>
        /// <param name="seconds"> byte setting seconds</param>
        /// <param name="singleShotSM"> single shot Short Message (false) or multi messages for 2 concatenated short messages (true)</param>
        public TimeEnhancedFormat(byte seconds, bool singleShotSM) : base(new byte[] { (singleShotSM) ? (byte)(0x42) : (byte)(0x02), seconds, 0, 0, 0, 0, 0 }, VP_field_present_enhanced_format)
        {
        }

        /// <summary>
        /// relative time format
        /// </summary>
        /// <param name="time">byte setting relative time (1 - 255) 1 (five minutes) 143 (12hours) 144 (30minutes) 167 (24 hours) 168(2 days) 196(30 days)</param>
        /// <param name="type">REALATIVE_TYPE_MINUTES_5, REALATIVE_TYPE_MINUTES_30, REALATIVE_TYPE_DAY, REALATIVE_TYPE_WEEK</param>
        /// <param name="singleShotSM"> single shot Short Message (false) multi messages for 2 concatenated short messages (true)</param>
        public TimeEnhancedFormat(byte time, byte type, bool singleShotSM) : base(null, VP_field_present_enhanced_format)
        {
            // Reuses the relative-format encoder so its range checks apply, and copies only its
            // single octet into the second position.
            TimeRelativeFormat t1 = new TimeRelativeFormat(time, type);
            this.setData(new byte[] { (singleShotSM) ? (byte)0x41 : (byte)0x01, t1.getData()[0], 0, 0, 0, 0, 0 });
        }

        /// <summary>
        /// Create Time of the type enhanced format in relative format
        /// </summary>
        /// <param name="relativeFormat">validity period in relative format</param>
        ///<param name="singleShotSM"> single shot Short Message (false) or multi messages for 2 concatenated short messages (true)</param>
        public TimeEnhancedFormat(TimeRelativeFormat relativeFormat, bool singleShotSM) : base(new byte[] { (singleShotSM) ? (byte)(0x41) : (byte)(0x01), relativeFormat.getData()[0], 0, 0, 0, 0, 0 }, VP_field_present_enhanced_format)
        {
        }

        /// <summary>
        /// create Time od the type enhaced format in absolute time format
        /// </summary>
        /// <param name="hours"> Hours 0-23</param>
        /// <param name="minutes">minutes 0-59</param>
        /// <param name="seconds">seconds 0-59</param>
        ///<param name="singleShotSM"> single shot Short Message (false) or multi messages for 2 concatenated short messages (true)</param>
        /// <exception cref="ArgumentOutOfRangeException">- hours > 23;- minutes > 59;- seconds > 59</exception>

        public TimeEnhancedFormat(byte hours, byte minutes, byte seconds, bool singleShotSM) : base(null, VP_field_present_enhanced_format)
        {

            // Each field must fit two decimal digits for the BCD packing below. Octet 0 holds the
            // format indicator in bits 0-2 and, when singleShotSM is true, bit 6 (0x40).
            if ((hours & 0xff) > 23)
            {
                throw new ArgumentOutOfRangeException("illegal hours");
            }
            if ((minutes & 0xff) > 59)
            {
                throw new ArgumentOutOfRangeException("illegal minutes");
            }
            if ((seconds & 0xFF) > 59)
            {
                throw new ArgumentOutOfRangeException("illegal seconds");
            }
            byte message = (singleShotSM) ? (byte)(0x43) : (byte)(0x03);
            // Semi-octet BCD with the units digit in the high nibble, so 12 becomes 0x21 and 34
            // becomes 0x43.
            hours = (byte)(((hours % 10) << 4) + (hours / 10));
            minutes = (byte)(((minutes % 10) << 4) + (minutes / 10));
            seconds = (byte)(((seconds % 10) << 4) + (seconds / 10));
            this.setData(new byte[] { message, hours, minutes, seconds, 0, 0, 0 });
        }

        /// <summary>
        /// create Time
        /// </summary>
        /// <param name="data">data</param>
        public TimeEnhancedFormat(byte[] data) : base(data, VP_field_present_enhanced_format)
        {
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="time">time to copy from</param>
        public TimeEnhancedFormat(TimeEnhancedFormat time) : base(time.getData(), VP_field_present_enhanced_format)
        {

        }

        /// <summary>
        /// return true if validity period is present or false if validity period not present
        /// </summary>
        /// <returns></returns>
        public bool isPresent()
        {
            // Only the low two bits are tested, so indicators 1 to 3 count as present and the
            // single-shot bit is ignored.
            return ((data[0] & 0x03) != 0);
        }
        /// <summary>
        /// return seconds in timeperiod value
        /// </summary>
        /// <returns></returns>
        public int getTotalSeconds()
        {

            // Bits 0-2 select the format: 0 none, 1 relative (REALATIVE_TYPE_MINUTES_5 also equals
            // 1), 2 seconds, 3 absolute. Any other value yields 0.
            int type = (data[0] & 0x07);
            switch (type)
            {
                case TimeRelativeFormat.REALATIVE_TYPE_MINUTES_5: //rerative
                    return (new TimeRelativeFormat(new byte[] { data[1] })).getTotalMinutes() * 60;

                // The raw octet, so from 0 to 255 seconds.
                case 2: //seconds
                    return (data[1] & 0xff);

                // Undoes the swapped BCD, so 0x21, 0x43, 0x65 gives 12*3600 + 34*60 + 56 = 45296
                // seconds.
                case 3: //absoluteformat
                    return ((((data[1] & 0xf0) >> 4) + (data[1] & 0x0f) * 10) * 3600) + ((((data[2] & 0xf0) >> 4) + (data[2] & 0x0f) * 10) * 60) + (((data[3] & 0xf0) >> 4) + (data[3] & 0x0f) * 10);
            }

            return 0;
        }

        public byte getHours()
        {
            // Total hours are not wrapped at 24, and the byte cast keeps only the low eight bits.
            return (byte)(getTotalSeconds() / (3600));
        }

        public byte getMinutes()
        {
            return (byte)((getTotalSeconds() / (60)) % 60);
        }

        public byte getSeconds()
        {
            return (byte)(getTotalSeconds() % 60);
        }

        public string toString()
        {
            byte[] oData = this.getData();
            string strSingleShot;
            // Bit 6 is the single-shot flag set by the constructors.
            if ((oData[0] & 0x40) != 0)
                strSingleShot = " single shot : true";
            else
                strSingleShot = " single shot : false";

                 String result = "EnhancedFormat : ";
            // Same indicator as in getTotalSeconds; values 4 to 7 produce only the prefix and the
            // flag text.
            int t = oData[0] & 0x07;
            switch (t)
            {
                case 0:
                    result += "No Validity Period specified";
                    break;
                case 1:
                    result += (new TimeRelativeFormat(new byte[] { oData[1] })).getTime();
                    break;
                case 2:
                    result += "seconds : " + (oData[1] & 0xff);
                    break;
                case 3:
                    result += "hours : " + (((oData[1] & 0xf0) >> 4) + (oData[1] & 0x0f) * 10) + "minutes : " + (((oData[2] & 0xf0) >> 4) + (oData[2] & 0x0f) * 10) + "seconds : " + (((oData[3] & 0xf0) >> 4) + (oData[3] & 0x0f) * 10);
                    break;
            }
            return result + strSingleShot;
        }

        public override Time copy()
        {
            return new TimeEnhancedFormat(this);
        }
    }
}
