/*
 * Builds the PB:sPCMatrix: request from every row of the profile's PCMatrix table, joined by
 * commas.
 */
using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Requesting
{
    internal class ProfileSetPCMatrix : SetProfileRequestBase
    {
        public ProfileSetPCMatrix(ProfileSet profile) :
            base(profile, "PB:sPCMatrix:", "PCMatrix")
        {
        }
    }
}
