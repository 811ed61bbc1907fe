/*
 * Builds the fixed startup request .device_startup followed by the request end token each time
 * Request is read.
 */
namespace AT1000Configurator.Protocol.Requesting
{
    internal class StartupRequest : IRequestPacket
    {

        #region IRequestPacket Members

        public string Request
        {
            get
            {
                return string.Format(Globalization.FormatProvider, ".device_startup{0}", Constants.RequestPacketEndToken);
            }
        }

        #endregion
    }
}
