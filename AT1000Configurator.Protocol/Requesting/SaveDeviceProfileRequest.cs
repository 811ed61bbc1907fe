/*
 * Produces the fixed command "PD:save_profile" ending in the newline request terminator; it holds
 * no state.
 */
namespace AT1000Configurator.Protocol.Requesting {
    internal class SaveDeviceProfileRequest : IRequestPacket {

        public SaveDeviceProfileRequest() {}



        public string Request {

            get {

                return string.Format( Globalization.FormatProvider, "PD:save_profile{0}", Constants.RequestPacketEndToken );

            }

        }

    }

}
