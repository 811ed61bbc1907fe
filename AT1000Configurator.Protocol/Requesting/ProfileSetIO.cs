/*
 * Configures SetProfileRequestBase with prefix "PB:sIO:" and column IOevent; the base supplies
 * Request.
 */
using Jalterex.ModuleConfiguration.AT1000;



namespace AT1000Configurator.Protocol.Requesting {
    internal class ProfileSetIO : SetProfileRequestBase, IRequestPacket {

        public ProfileSetIO( ProfileSet profile )

            : base( profile, "PB:sIO:", "IOevent" ) {}

    }

}
