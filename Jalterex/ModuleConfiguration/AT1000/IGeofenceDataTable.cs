using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set Geofence parameters.
    /// </summary>
    [ConfigurationParameters]
    public interface IGeofenceDataTable
    {
        /// <summary>
        /// Number of profiles in this data table. Usually this number is set to 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Parameter sets the size of the border that takes part in detection of the center of the route. For example: if value of this parameter is set to 500 m, the device will consider center of the route inside the geofence zone, if UECT is in between 500 m from the borders of the geofence zone.
        /// Number in range: 1-65535 m.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(601)]
        DataColumn FrameBorderSizeColumn { get; }
    }
}
