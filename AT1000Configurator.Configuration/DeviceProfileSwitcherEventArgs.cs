/*
 * Event data that carries one active profile number, fixed when the arguments are created and read
 * back through ActiveProfile.
 */
using System;

namespace AT1000Configurator.Configuration
{
    public class DeviceProfileSwitcherEventArgs : EventArgs
    {
        int _activeProfile;

        public DeviceProfileSwitcherEventArgs(int activeProfile)
        {
            _activeProfile = activeProfile;
        }

        public int ActiveProfile
        {
            get { return _activeProfile; }
        }
    }
}
