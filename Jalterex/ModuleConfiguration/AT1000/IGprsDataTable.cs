using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set Gprs parameters.
    /// </summary>
    [ConfigurationParameters]
    public interface IGprsDataTable
    {
        /// <summary>
        /// Access Point Name - used for Ozeki SMS Client to access packed data over IP protocol.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(102)]
        DataColumn ApnColumn { get; }

        /// <summary>
        /// Request timeout
        /// Hexadecimal number: 0x00 - 0xFF s
        /// <note type="note">Function has not been tested completely</note>
        /// <note type="note">Error from CgNet if value greater than 0x27 [0..0x27]</note>
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(107)]
        DataColumn AttachTimeOutColumn { get; }

        /// <summary>
        /// Number of profiles in this data table. Usually number is set to 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Information in this parameter indicates packet request time interval. Requests are being run in separate thread but this frequency is limited by (n * 200ms + CgAT1KrcvPeriod), where n is Number of Profiles * Number of items in profile.
        /// Packet request time interval in hex
        /// range: 0x0001 - 0xFFFF s
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(109)]
        DataColumn FWConfigRequestIntervalColumn { get; }

        /// <summary>
        /// Is a Server IP for ozeki SMS client for communication.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(105)]
        DataColumn IpColumn { get; }

        /// <summary>
        /// For Ozeki SMS Client to access packed data over IP protocol.
        /// <note type="note">Used together with username parameter as set of parameters.</note>
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(104)]
        DataColumn PasswordColumn { get; }

        /// <summary>
        /// Is a Server port for ozeki SMS client for communication.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(106)]
        DataColumn PortColumn { get; }

        /// <summary>
        /// Request timeout
        /// Hexadecimal number: 0x00 - 0xFF s
        /// <note type="note">Function has not been tested completely</note>
        /// <note type="note">Error from CgNet if value greater than 0x27 [0..0x27]</note>
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(108)]
        DataColumn SendTimeOutColumn { get; }

        /// <summary>
        /// Parameter used to choose communication protocol for Ozeki communication:
        /// 1: GPRS over TCP
        /// 2: GPRS over UDP
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(101)]
        DataColumn TcpUdpColumn { get; }

        /// <summary>
        /// For Ozeki SMS Client to access packed data over IP protocol.
        /// <note type="note">Used together with password parameter as set of parameters.</note>
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(103)]
        DataColumn UserNameColumn { get; }
    }
}
