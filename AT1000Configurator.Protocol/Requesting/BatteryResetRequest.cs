/*
 * Produces the fixed command ".cl_pwr" terminated by the newline request end token.
 */
namespace AT1000Configurator.Protocol.Requesting {
    internal class BatteryResetRequest : IRequestPacket {

        public string Request {

            get {

                return string.Format( Globalization.FormatProvider, ".cl_pwr{0}", Constants.RequestPacketEndToken );

            }

        }

    }

}
