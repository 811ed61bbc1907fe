/*
 * Builds a PD:load_profile request with the profile number appended directly. For example, profile
 * 2 gives PD:load_profile2 followed by the request end token.
 */
namespace AT1000Configurator.Protocol.Requesting
{
    internal class LoadDeviceProfileRequest : IRequestPacket
    {

        private int _profile;

        public LoadDeviceProfileRequest(int profile)
        {
            _profile = profile;
        }
        #region IRequestPacket Members

        public string Request
        {
            get
            {

                return string.Format(Globalization.FormatProvider, "PD:load_profile{0}{1}",
                    _profile.ToString(), Constants.RequestPacketEndToken);
            }
        }

        #endregion
    }
}
