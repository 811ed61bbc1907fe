/*
 * Event data carrying one integer battery level, set at construction and exposed read-only through
 * Level.
 */
using System;

namespace AT1000Configurator.Protocol
{
    public class BatteryLevelEventArgs : EventArgs
    {
        private int _level;
        public BatteryLevelEventArgs(int level)
        {
            _level = level;
        }
        public int Level
        {
            get
            {
                return _level;
            }
        }
    }
}
