using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set Movement parameters.
    /// </summary>
    [ConfigurationParameters]
    public interface IMovementSensorDataTable
    {
        /// <summary>
        /// Number of profiles in this data table. Usually number is set to 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Is optional for user arbitrary to disable movement sensor in GPS data transfer/send operations, its off by default.
        /// bit0 disableMovementSesor
        /// bit1..7 - reserved
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(501)]
        DataColumn EnabledColumn { get; }

        /// <summary>
        /// This timer gets changed when reaching movement state and from it can be estimated if module is static long enough for the system to enter power saving mode, which is dependent on the movement mask and ignition being off.
        /// Number in range: 0-65535 min.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(504)]
        DataColumn MovStateTimerColumn { get; }

        /// <summary>
        /// Sets which movement sensitivity is used. Movement sensor has 2 back planes which are summed with a mask according to which is changed.
        /// Net.1 + net.2: 0x0001
        /// Net.1:0x0002
        /// Net.2: 0x0004.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(502)]
        DataColumn MSmaskColumn { get; }

        /// <summary>
        /// is the timer after which movement sensor readout is executed
        /// Number in range: 1-65535 s.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(503)]
        DataColumn ScanTimerColumn { get; }

        /// <summary>
        /// Timer switches UECT module in deep sleep state which noticeably cuts current consumption, but GPS and GPRS processes continue to run, if allowed from settings.
        /// Number in range: 1-65535 s.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(505)]
        DataColumn StopStateTimerColumn { get; }
    }
}
