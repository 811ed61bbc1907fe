namespace AT1000Configurator.Protocol.Requesting {
    internal class IMEIRequest : IRequestPacket {

        public string Request {

            get {

                // Sends ".imei" to request the IMEI; the device answers "IMEI:" and 15 digits.
                return string.Format( Globalization.FormatProvider, ".imei{0}", Constants.RequestPacketEndToken );

            }

        }

    }

}
