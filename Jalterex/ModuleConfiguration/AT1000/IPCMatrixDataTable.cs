using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set PCMatrix parameters.
    /// </summary>
    [ConfigurationParameters]
    public interface IPCMatrixDataTable
    {
        /// <summary>
        /// Number of profiles in this data table. Usually number is set to 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// There are some eligible pc matrix codes to use. Currently there are 4 options:
        /// 0 - Default / None
        /// 4 - ignition state on/off
        /// 9 - coordinates latitude, longtitude
        /// 13 - coordinates latitude, longtitude, ignition state on/off
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(900)]
        DataColumn pcMatrixColumn { get; }
    }
}
