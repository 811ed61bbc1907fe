/*
 * Builds the battery-level query: the text .battery_left followed by the request end token,
 * rebuilt on each read.
 */
namespace AT1000Configurator.Protocol.Requesting
{
    internal class BatteryLevelRequest : IRequestPacket
    {
        #region IRequestPacket Members

        public string Request
        {
            get
            {
                return string.Format(Globalization.FormatProvider, ".battery_left{0}",
                    Constants.RequestPacketEndToken);
            }
        }
        #endregion
    }
}
