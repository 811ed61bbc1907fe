/*
 * Event data that carries one exception, set at construction and exposed read-only through Error.
 */
using System;

namespace AT1000Configurator.Protocol
{
    public class GpsSerialPortErrorEventArgs : EventArgs
    {
        private Exception _error;

        public GpsSerialPortErrorEventArgs(Exception error)
        {
            _error = error;
        }

        public Exception Error
        {
            get
            {
                return _error;
            }
        }
    }
}
