/*
 * An immutable event argument that pairs a week-time string with a send-mode flag, the same two
 * values PostBackWeekTime takes. Both are set once in the constructor and are read-only afterward.
 */
using System;

namespace AT1000Configurator.Configuration
{
    public class WeekTimeEventArgs : EventArgs
    {
        private bool _sendMode;
        private string _weekTime;

        public WeekTimeEventArgs(bool sendMode, string weekTime)
        {
            this._sendMode = sendMode;
            this._weekTime = weekTime;
        }

        public bool SendMode
        {
            get
            {
                return this._sendMode;
            }
        }

        public string WeekTime
        {
            get
            {
                return this._weekTime;
            }
        }
    }
}
