using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides a set of data tables stored in a dataset which represent
    /// a configuration set for AT1000 device.
    /// </summary>
    public interface IProfileSet
    {
        /// <summary>
        /// Retrieves a table with geofence configuration.
        /// </summary>
        IGeofenceDataTable Geofence { get; }

        /// <summary>
        /// Retrieves a table with geofencing zone configuration.
        /// </summary>
        IGeofencingZoneDataTable GeofencingZone { get; }

        /// <summary>
        /// Retrieves a table with gprs configuration.
        /// </summary>
        IGprsDataTable Gprs { get; }

        /// <summary>
        /// Retrieves a table with gps configuration.
        /// </summary>
        IGpsDataTable Gps { get; }

        /// <summary>
        /// Retrieves a table with the timeout for waiting on the GPS data stream. Each table
        /// property here is a view of one table in the same dataset, so Tables also lists it.
        /// Parameters is exposed as the concrete ProfileSet.ParametersDataTable, not as an
        /// interface, so callers depend on the generated dataset type. Several tables reuse
        /// configuration IDs across tables, for example 101 in Gprs and ProfileData, so an ID is
        /// unique only within its table.
        /// </summary>
        IGPSAqTimeoutDataTable GPSAqTimeout { get; }

        /// <summary>
        /// Retrieves a table with io events configuration
        /// </summary>
        IIOeventDataTable IOevent { get; }

        /// <summary>
        /// Retrieves a table with movement sensor configuration
        /// </summary>
        IMovementSensorDataTable MovementSensor { get; }

        /// <summary>
        /// Retrieves a table with validation parameters
        /// </summary>
        IOPDataTable OP { get; }

        /// <summary>
        /// Retrieves a table with global parameters
        /// </summary>
        ProfileSet.ParametersDataTable Parameters { get; }

        /// <summary>
        /// Retrieves a table with pc matrix configuration
        /// </summary>
        IPCMatrixDataTable PCMatrix { get; }

        /// <summary>
        /// Retrieves a table with phone number configuration
        /// </summary>
        IPhoneNumberDataTable PhoneNumber { get; }

        /// <summary>
        /// Retrieves a table with profile data
        /// </summary>
        IProfileDataDataTable ProfileData { get; }

        /// <summary>
        /// Retrieves a table with SMS configuration
        /// </summary>
        ISmsDataTable Sms { get; }

        /// <summary>
        /// Retrieves a collection of the data tables in the dataset
        /// </summary>
        DataTableCollection Tables { get; }
    }
}
