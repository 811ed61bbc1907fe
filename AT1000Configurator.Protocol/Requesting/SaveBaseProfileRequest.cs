/*
 * Builds the fixed request PB:save_profile plus the request end token. The parameterless
 * constructor does nothing, so instances carry no state.
 */
namespace AT1000Configurator.Protocol.Requesting
{
    internal class SaveBaseProfileRequest : IRequestPacket
    {

        public SaveBaseProfileRequest()
        { }

        #region IRequestPacket Members

        public string Request
        {
            get
            {
                return string.Format(Globalization.FormatProvider, "PB:save_profile{0}",
                    Constants.RequestPacketEndToken);
            }
        }

        #endregion
    }
}
