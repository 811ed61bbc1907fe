namespace AT1000Configurator.Common
{
    /// <summary>
    /// Converts a WeekTime to the device bytes and back: tb holds the weekdays, bit 0 Monday to
    /// bit 6 Sunday; the 18 bytes after it hold the 144 time slots, slot i in bit (i % 8) of
    /// byte i / 8.
    /// </summary>
    public static class WeeklyParamsConverter
    {
        public static WeekTime Bytes2WeekTime(byte tb, byte[] dx)
        {
            WeekTime weekTime = new WeekTime();
            for (int i = 0; i < weekTime.WeekDays.Length; i++)
            {
                weekTime.SetWeekDay(i, (tb & (1 << i)) != 0);
            }
            for (int i = 0; i < weekTime.TimeDataTable.Rows.Count; i++)
            {
                weekTime.TimeDataTable.Rows[i]["Bit"] = (dx[i / 8] & (1 << (i % 8))) != 0;
            }
            return weekTime;
        }

        /// <summary>
        /// Returns 19 bytes: tb, then the 18 slot bytes.
        /// </summary>
        public static byte[] WeekTime2Bytes(WeekTime weekTime)
        {
            byte[] result = new byte[1 + weekTime.TimeDataTable.Rows.Count / 8];
            for (int i = 0; i < weekTime.WeekDays.Length; i++)
            {
                if (weekTime.WeekDays[i])
                {
                    result[0] |= (byte)(1 << i);
                }
            }
            for (int i = 0; i < weekTime.TimeDataTable.Rows.Count; i++)
            {
                if ((bool)weekTime.TimeDataTable.Rows[i]["Bit"])
                {
                    result[1 + i / 8] |= (byte)(1 << (i % 8));
                }
            }
            return result;
        }
    }
}
