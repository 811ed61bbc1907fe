using System;

namespace Jalterex.SMS.Pdu.Times
{
    /// <summary>
    /// Summary description for TimeNotPresent.
    /// </summary>
    public class TimeNotPresent : Time
    {
        /// <summary> Create Time where time period not present</summary>
        public TimeNotPresent() : base(null, VP_field_not_present) { }

        public override String ToString()
        {
            return "validity period not present";
        }

        /// <summary>
        /// There is no state to copy, so a fresh instance is equivalent.
        /// </summary>
        public override Time copy()
        {
            return new TimeNotPresent();
        }
    }
}
