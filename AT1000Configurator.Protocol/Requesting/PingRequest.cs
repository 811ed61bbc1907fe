/*
 * Produces the fixed command ".id" terminated by the newline request end token.
 */
namespace AT1000Configurator.Protocol.Requesting {
    internal class PingRequest : IRequestPacket {

        public string Request {

            get {

                return string.Format( Globalization.FormatProvider, ".id{0}", Constants.RequestPacketEndToken );

            }

        }

    }

}
