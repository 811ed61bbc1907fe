using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Requesting
{
    /// <summary>
    /// Builds the three packets of one device profile, from the ProfileData row whose Id is the
    /// device number: sleep, GPS acquisition and GPRS sending, in the order the device reads them
    /// back.
    /// </summary>
    internal class SetDeviceProfileDataBuilder
    {
        private IRequestPacket[] _packets;

        public SetDeviceProfileDataBuilder(ProfileSet profile, int deviceNumber)
        {
            _packets = new IRequestPacket[]
            {
                new SetProfileDeviceRequestBase(profile, deviceNumber, "PD:sSleep:", "Enabled"),
                new SetProfileDeviceRequestBase(profile, deviceNumber, "PD:sGPS:",
                    "EnableGPS", "EnableCellID", "MinPeriod", "AqWeekTime"),
                new SetProfileDeviceRequestBase(profile, deviceNumber, "PD:sGPRS:",
                    "EnableGPRS", "SendPeriod", "SendWeekTime", "RecsInPacket", "EnableSMS24")
            };
        }

        public IRequestPacket[] Packets
        {
            get
            {
                return _packets;
            }
        }
    }
}
