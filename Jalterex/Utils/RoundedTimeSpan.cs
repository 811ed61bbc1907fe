/*
 * Holds a TimeSpan rounded to a chosen number of fractional-second digits. It converts implicitly
 * to TimeSpan and compares and hashes by the rounded value.
 */
using System;

namespace Jalterex.Utils
{
    public struct RoundedTimeSpan
    {
        /// <summary>
        /// A tick is 100 ns, so seconds carry seven decimal digits; a higher precision is clamped
        /// to this.
        /// </summary>
        private const int SecondFractionsLength = 7;
        private TimeSpan _roundedTimeSpan;

        public RoundedTimeSpan(TimeSpan timeSpan, int precision)
        {
            if (precision < 0)
                throw new ArgumentException("Must be equal or greater than 0", "precision");

            precision = Math.Min(precision, SecondFractionsLength);
            int m = (int) Math.Pow(10, SecondFractionsLength - precision);
            // Example: with precision 3, m is 10000 ticks. 12345600 ticks divide to 1234.56, which
            // rounds to 1235, giving 12350000 ticks (1.235 s). Math.Round rounds exact halves to
            // even.
            _roundedTimeSpan = new TimeSpan((long) Math.Round((1.0*timeSpan.Ticks)/m)*m);
        }

        public TimeSpan TimeSpan
        {
            get { return _roundedTimeSpan; }
        }

        public static implicit operator TimeSpan(RoundedTimeSpan rhs)
        {
            return rhs.TimeSpan;
        }

        public override bool Equals(object obj)
        {
            // Equal when the other is a RoundedTimeSpan with the same rounded value.
            return obj is RoundedTimeSpan && _roundedTimeSpan.Equals(((RoundedTimeSpan)obj)._roundedTimeSpan);
        }

        public override int GetHashCode()
        {
            return _roundedTimeSpan.GetHashCode();
        }

        public override string ToString()
        {
            return _roundedTimeSpan.ToString();
        }
    }
}
