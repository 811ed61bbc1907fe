/*
 * Configures SetProfileRequestBase with prefix "PB:sGprs:" and column Gprs; the base supplies
 * Request.
 */
using Jalterex.ModuleConfiguration.AT1000;



namespace AT1000Configurator.Protocol.Requesting {
    internal class ProfileSetGprs : SetProfileRequestBase, IRequestPacket {

        public ProfileSetGprs( ProfileSet profile )

            : base( profile, "PB:sGprs:", "Gprs" ) {}

    }

}
