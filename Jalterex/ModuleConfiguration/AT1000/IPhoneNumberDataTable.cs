using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set PhoneNumber parameters.
    /// </summary>
    [ConfigurationParameters]
    public interface IPhoneNumberDataTable
    {
        /// <summary>
        /// Number of profiles in this data table. Usually this number is set to 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Sets the phone number used to communicate with Server.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(160)]
        DataColumn PhoneNoColumn { get; }
    }
}
