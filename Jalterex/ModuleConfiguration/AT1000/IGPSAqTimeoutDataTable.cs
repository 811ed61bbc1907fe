using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set Timeout parameter.
    /// </summary>
    [ConfigurationParameters]
    public interface IGPSAqTimeoutDataTable
    {
        /// <summary>
        /// Number of profiles in this data table. Usually this number is set to 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Sets the timeout how long it UECT has to wait for data stream from Gps module.
        /// If during this time no data is received UECT indicates it as malfunction.
        /// Number in range: 1-3600 s
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(401)]
        DataColumn TimeoutColumn { get; }
    }
}
