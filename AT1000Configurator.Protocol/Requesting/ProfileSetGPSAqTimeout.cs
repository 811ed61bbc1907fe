/*
 * Configures SetProfileRequestBase with prefix "PB:uiGPSAqTimeout:" and column GPSAqTimeout; the
 * base supplies Request.
 */
using Jalterex.ModuleConfiguration.AT1000;



namespace AT1000Configurator.Protocol.Requesting {
    internal class ProfileSetGPSAqTimeout : SetProfileRequestBase, IRequestPacket {

        public ProfileSetGPSAqTimeout( ProfileSet profile )

            : base( profile, "PB:uiGPSAqTimeout:", "GPSAqTimeout" ) {}

    }

}
