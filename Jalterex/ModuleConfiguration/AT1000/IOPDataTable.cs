using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set Validation parameters.
    /// </summary>
    [ConfigurationParameters]
    public interface IOPDataTable
    {
        /// <summary>
        /// Number of profiles in this data table. Usually this number is set to 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// In this parameter GPS and GPRS operators can be selected.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(200)]
        DataColumn ValidGPRS_OPColumn { get; }
    }
}
