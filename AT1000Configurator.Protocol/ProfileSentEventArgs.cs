/*
 * Event data reporting whether the base profile and the device profile were sent, fixed at
 * construction.
 */
using System;

namespace AT1000Configurator.Protocol
{
    public class ProfileSentEventArgs : EventArgs
    {
        private bool _baseSent;
        private bool _deviceSent;

        public ProfileSentEventArgs(bool baseSent, bool deviceSent)
        {
            _baseSent = baseSent;
            _deviceSent = deviceSent;
        }
        public bool BaseSent
        {
            get
            {
                return _baseSent;
            }
        }

        /// <summary>
        /// Returns the deviceSent constructor argument.
        /// </summary>
        public bool Device1Sent
        {
            get
            {
                return _deviceSent;
            }
        }

        /// <summary>
        /// True only when both were sent. For example, base sent but device not gives false.
        /// </summary>
        public bool SendAll
        {
            get
            {
                return _baseSent && _deviceSent;
            }
        }
    }
}
