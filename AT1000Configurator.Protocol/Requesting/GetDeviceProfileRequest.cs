/*
 * Builds the fixed request text PD:get_profile followed by the request end token each time Request
 * is read.
 */
namespace AT1000Configurator.Protocol.Requesting
{
    internal class GetDeviceProfileRequest : IRequestPacket
    {

        #region IRequestPacket Members

        public string Request
        {
            get
            {
                return string.Format(Globalization.FormatProvider, "PD:get_profile{0}", Constants.RequestPacketEndToken);
            }
        }

        #endregion
    }
}
