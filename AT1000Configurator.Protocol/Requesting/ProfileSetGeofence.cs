using Jalterex.ModuleConfiguration.AT1000;



namespace AT1000Configurator.Protocol.Requesting {
    internal class ProfileSetGeofence : SetProfileRequestBase, IRequestPacket {

        /// <summary>
        /// Sends the Geofence border size and then the ten GeofencingZone rows under the
        /// PB:sGeofence: prefix.
        /// </summary>
        public ProfileSetGeofence( ProfileSet profile )

            : base( profile, "PB:sGeofence:", "Geofence", "GeofencingZone" ) {}

    }

}
