using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set SMS parameters.
    /// </summary>
    [ConfigurationParameters]
    public interface ISmsDataTable
    {
        /// <summary>
        /// Number of profiles in this data table. Usually this number is set to 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Sets a security code from 000000 to 999999.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(151)]
        DataColumn PasswordColumn { get; }
    }
}
