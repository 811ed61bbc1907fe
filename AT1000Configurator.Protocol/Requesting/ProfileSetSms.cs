/*
 * Builds the PB:sSMS: request from the Sms table's rows, followed by the PhoneNumber table's rows.
 */
using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Requesting
{
    internal class ProfileSetSms : SetProfileRequestBase
    {

        public ProfileSetSms(ProfileSet profile) :
            base(profile, "PB:sSMS:", "Sms", "PhoneNumber")
        {
        }
    }
}
