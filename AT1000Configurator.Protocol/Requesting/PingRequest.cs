namespace AT1000Configurator.Protocol.Requesting {
    internal class PingRequest : IRequestPacket {

        public string Request {

            get {

                // Sends ".id" with the request end token to ping the device.
                string request = string.Format( Globalization.FormatProvider, ".id{0}", Constants.RequestPacketEndToken );

                return request;

            }

        }

    }

}
