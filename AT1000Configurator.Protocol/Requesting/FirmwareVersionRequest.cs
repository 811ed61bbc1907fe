/*
 * Produces the fixed command ".tst_device_info" terminated by the newline request end token.
 */
namespace AT1000Configurator.Protocol.Requesting {
    internal class FirmwareVersionRequest : IRequestPacket {

        public string Request {

            get {

                return string.Format( Globalization.FormatProvider, ".tst_device_info{0}", Constants.RequestPacketEndToken );

            }

        }

    }

}
