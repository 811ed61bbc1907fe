/*
 * Builds the PB:sGpsAData: request from every non-key column of the profile's Gps table.
 */
using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Requesting
{
    internal class ProfileSetGps : SetProfileRequestBase
    {
        public ProfileSetGps(ProfileSet profile) :
            base(profile, "PB:sGpsAData:", "Gps")
        {
        }
    }
}
