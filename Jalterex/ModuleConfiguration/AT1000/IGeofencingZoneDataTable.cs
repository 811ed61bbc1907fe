using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set Geofencing zones.
    /// </summary>
    [ConfigurationParameters]
    public interface IGeofencingZoneDataTable
    {
        /// <summary>
        /// Indicates number of configured profiles.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Information in this parameter indicates if data sending (to the server) according to selected profile is enabled (value = 1) or disabled (value = 0) when the device is in this geofencing zone.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(614)]
        DataColumn CColumn { get; }

        /// <summary>
        /// Parameter contains information about gps coordinate corresponding to the y-dimension.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(612)]
        DataColumn YColumn { get; }

        /// <summary>
        /// Parameter contains information about gps coordinate corresponding to the radius.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(613)]
        DataColumn RColumn { get; }

        /// <summary>
        /// Parameter contains information about gps coordinate corresponding to the x-dimension.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(611)]
        DataColumn XColumn { get; }

        /// <summary>
        /// Here is the information representing geofencing zone shape (rectangle - "0" ,circle - "1") and binary codec informing about selected events to be generated when user , using the device, is (enters or exit) in this geofencing zone.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(610)]
        DataColumn ZoneConfigurationColumn { get; }
    }
}
