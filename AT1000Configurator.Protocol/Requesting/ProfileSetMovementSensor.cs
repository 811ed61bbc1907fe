/*
 * Configures SetProfileRequestBase with prefix "PB:sMS:" and column MovementSensor; the base
 * supplies Request.
 */
using Jalterex.ModuleConfiguration.AT1000;



namespace AT1000Configurator.Protocol.Requesting {
    internal class ProfileSetMovementSensor : SetProfileRequestBase, IRequestPacket {

        public ProfileSetMovementSensor( ProfileSet profile ) 

            : base( profile, "PB:sMS:", "MovementSensor" ) { }

    }

}
