namespace AT1000Configurator.Protocol.Requesting {
    internal class DebugOffRequest : IRequestPacket {

        public string Request {

            get {

                // Sends ".debug_off" to stop the device debug output; no reply is awaited.
                return string.Format( Globalization.FormatProvider, ".debug_off{0}", Constants.RequestPacketEndToken );

            }

        }

    }

}
