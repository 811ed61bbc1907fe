/*
 * Produces the fixed command "PB:get_profile" terminated by the newline request end token.
 */
namespace AT1000Configurator.Protocol.Requesting {
    internal class GetBaseProfileRequest : IRequestPacket {

        public string Request {

            get {

                return string.Format( Globalization.FormatProvider, "PB:get_profile{0}", Constants.RequestPacketEndToken );

            }

        }

    }

}
