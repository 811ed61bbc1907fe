/*
 * Gathers the serial-port settings and protocol constants that the request builders and response
 * parsers share. The static constructor assigns every readonly field once, and the runtime runs it
 * before any field is first read, including from other classes' static regex initializers that
 * append ResponsePacketEndToken. Requests are written ending in a newline, while responses are
 * recognised by a trailing carriage return, so the two terminators are not interchangeable.
 */
using System.Text;

using System.IO.Ports;



namespace AT1000Configurator.Protocol {
    internal static class Constants {

        static Constants() {

            // Every shown request string ends with this newline, while the response parsers end
            // their patterns with the carriage return below, so a reply only matches once its
            // terminator has arrived.
            Constants.RequestPacketEndToken = '\n'.ToString();

            Constants.ResponsePacketEndToken = '\r'.ToString();

            // Under ASCII, bytes 13 and 10 decode to the two-character string carriage return then
            // line feed.
            Constants.CRLF = Encoding.ASCII.GetString( new byte[] { 13, 10 } );

            Constants.BaseProfileNumber = 1;

            Constants.BaseProfilePacketsCount = 10;

            Constants.BasePackectsNumber = 12;

            Constants.TotalFlashPackectsNumber = 27;

            Constants.DeviceProfilePacketsCount = 4;

            // Three, one fewer than the four of DeviceProfilePacketsCount.
            Constants.DeviceProfilePacketsToBeSentCount = 3;

            Constants.WaitPingTimeout = 3000;

            Constants.ReadProfileTimeout = 3000;

            Constants.AfterPacketSentTimeout = 150;

            Constants.AfterProfileSentTimeout = 200;

            Constants.DeviceFlashingTimeout = 5000;

            Constants.DeviceProcessingTimeout = 3000;

            Constants.WaitImeiTimeout = 2000;

            Constants.WaitVersionTimeout = 2000;

            Constants.WaitLoadProfileTimeout = 2000;

            Constants.DeviceProfilesCount = 5;

            Constants.Encoding = Encoding.ASCII;

            Constants.WriteTimeout = 5000;

            Constants.DataBits = 8;

            // Together with the following assignments this gives 115200 baud, 8 data bits, no
            // parity, one stop bit and RTS/CTS hardware handshaking.
            Constants.BaudRate = 115200;

            Constants.Parity = Parity.None;

            Constants.StopBits = StopBits.One;

            Constants.Handshake = Handshake.RequestToSend;

            Constants.HistoryRecords = 20;

        }



        public static readonly string RequestPacketEndToken;

        public static readonly string ResponsePacketEndToken;

        public static readonly string CRLF;

        public static readonly int BaseProfileNumber;

        public static readonly int BaseProfilePacketsCount;

        public static readonly int BasePackectsNumber;

        public static readonly int TotalFlashPackectsNumber;

        public static readonly int DeviceProfilePacketsCount;

        public static readonly int DeviceProfilePacketsToBeSentCount;

        public static readonly int WaitPingTimeout;

        public static readonly int ReadProfileTimeout;

        public static readonly int AfterPacketSentTimeout;

        public static readonly int AfterProfileSentTimeout;

        public static readonly int DeviceFlashingTimeout;

        public static readonly int DeviceProcessingTimeout;

        public static readonly int WaitImeiTimeout;

        public static readonly int WaitVersionTimeout;

        public static readonly int WaitLoadProfileTimeout;

        public static readonly int DeviceProfilesCount;

        public static readonly Encoding Encoding;

        public static readonly int WriteTimeout;

        public static readonly int DataBits;

        public static readonly int BaudRate;

        public static readonly Parity Parity;

        public static readonly StopBits StopBits;

        public static readonly Handshake Handshake;

        public static readonly int HistoryRecords;

    }

}
