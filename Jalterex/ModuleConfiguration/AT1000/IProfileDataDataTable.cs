using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set ProfileData parameters.
    /// </summary>
    [ConfigurationParameters]
    public interface IProfileDataDataTable
    {
        /// <summary>
        /// Select period of time including day of the week,the data are generated and sent to the server using GPRS.
        /// Conditions: 1) if value of this parameter is * * -1 - acquisition week time is disabled;
        /// 2) Valid values of this parameter are: *,1,2,3,4,5,6,7;
        /// 3) if value of this parameter is 1,2,3,4,5,6,7 - acquisition week time is enabled. Acquisition week time equals SendWeekTime.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(204)]
        DataColumn AqWeekTimeColumn { get; }

        /// <summary>
        /// Number of profiles in this data table. Usually number is set to 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Information in this parameter is indicating if cell id informations are shown in packet data sent to GPRS server or not.
        /// disabled - A
        /// enabled >=1.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(202)]
        DataColumn EnableCellIDColumn { get; }

        /// <summary>
        /// Indicates if data sending (to the server) according to selected profile is enabled (value = 1) or disabled (value = 0).
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(101)]
        DataColumn EnabledColumn { get; }

        /// <summary>
        /// Parameter forming packets in acquisition period. These packets are being sent to the server using GPRS.
        /// disabled - A
        /// enabled - 1.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(301)]
        DataColumn EnableGPRSColumn { get; }

        /// <summary>
        /// Information in this parameter indicates if gps coordinates are auguired or not.
        /// disabled - 0
        /// enabled - 1.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(201)]
        DataColumn EnableGPSColumn { get; }

        /// <summary>
        /// In this parameter it is possible to disable/enable data sending from acquisition to send period in GPRS server.
        /// 0x0 - Data sending from acquisition to send period disabled
        /// 0x1 - Data sending from acquisition to send period enabled
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(305)]
        DataColumn EnableSMS24Column { get; }

        /// <summary>
        /// Id of the profile. Unique number starting from 0.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        System.Data.DataColumn IdColumn { get; }

        /// <summary>
        /// In this parameter we set how often we acquire data from gps receiver or cell id from base station.
        /// Time interval in hex
        /// range: 1 - 65535 s.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(203)]
        DataColumn MinPeriodColumn { get; }

        /// <summary>
        /// Number of successfully acquired gps records to be formed into one packet.
        /// Number in range: 1 - 4000.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(304)]
        DataColumn RecsInPacketColumn { get; }

        /// <summary>
        /// Packet flushing time interval.
        /// Time interval in hex
        /// range: 1 - 242640 s.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(302)]
        DataColumn SendPeriodColumn { get; }

        /// <summary>
        /// Set period of time including day of the week,the data are generated and sent to the server using GPRS.
        /// Conditions: 1) if value of this parameter is * * -1 - acquisition week time is disabled; 2) Valid values of this parameter are: *,1,2,3,4,5,6,7; 3) if value of this parameter is 1,2,3,4,5,6,7 - acquisition week time is enabled. Acquisition week time equals SendWeekTime.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(303)]
        DataColumn SendWeekTimeColumn { get; }
    }
}
