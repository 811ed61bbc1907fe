using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set Gps parameters.
    /// </summary>
    [ConfigurationParameters]
    public interface IGpsDataTable
    {
        /// <summary>
        /// Number of profiles in this data table. Usually number is set to 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gps Server IP address to whom device will connect.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(131)]
        DataColumn IpColumn { get; }

        /// <summary>
        /// Gps server port number
        /// Number 0 to 65535
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(132)]
        DataColumn PortColumn { get; }

        /// <summary>
        /// Gps update periond in parameter config mode (in seconds)
        /// Number 0 to 300
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(133)]
        DataColumn UpdatePeriodColumn { get; }
    }
}
