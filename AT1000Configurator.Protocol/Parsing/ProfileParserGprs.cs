/*
 * Parses the sGprs profile packet into one new Gprs row: a one-digit transport flag, four text
 * fields (APN, user name, password, IP) and four numeric settings. Unmatched input is replaced by
 * the default packet, and suppliedInputParsed reports which one was used. A numeric field that
 * fails to parse keeps its column default. Text fields are copied exactly as captured, including
 * empty ones.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class ProfileParserGprs : IProfileParser
    {
        /// <summary>
        /// The text groups are limited to 32, 30, 30 and 16 characters but use '.', so they may
        /// themselves contain commas. The engine backtracks until the four trailing groups are made
        /// of digits only.
        /// </summary>
        private static readonly Regex gprsRegex =
            new Regex(@"P:sGprs:(?<tcpudp>\d),(?<apn>.{0,32}),(?<userName>.{0,30}),(?<password>.{0,30}),(?<ip>.{0,16}),(?<port>\d*),(?<attachtimeout>\d*),(?<sendtimeout>\d*),(?<rwconfigrequestinterval>\d*)\s*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #region IProfileParser Members

        public bool Fill(string input, ProfileSet profile, out bool suppliedInputParsed)
        {
            Match match = gprsRegex.Match(input);
            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = gprsRegex.Match(input);
            }

            if (match.Success)
            {
                ProfileSet.GprsRow row = profile.Gprs.NewGprsRow();
                short tcpUdp;
                if (short.TryParse(match.Groups["tcpudp"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out tcpUdp))
                {
                    row.TcpUdp = tcpUdp;
                }
                row.Apn = match.Groups["apn"].Value;
                row.UserName = match.Groups["userName"].Value;
                row.Password = match.Groups["password"].Value;
                row.Ip = match.Groups["ip"].Value;
                int port;
                if (int.TryParse(match.Groups["port"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out port))
                {
                    row.Port = (ushort)port;
                }

                int attachtimeout;
                // The attach and send timeouts are handled like the port: parsed as int and stored
                // as ushort. An empty group fails TryParse and leaves the default.
                if (int.TryParse(match.Groups["attachtimeout"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out attachtimeout))
                {
                    row.AttachTimeOut = (ushort)attachtimeout;
                }

                int sendtimeout;
                if (int.TryParse(match.Groups["sendtimeout"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out sendtimeout))
                {
                    row.SendTimeOut = (ushort)sendtimeout;
                }

                uint fwconfigrequestinterval;
                // The group named rwconfigrequestinterval fills FWConfigRequestInterval.
                if (uint.TryParse(match.Groups["rwconfigrequestinterval"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider, out fwconfigrequestinterval))
                {
                    row.FWConfigRequestInterval = fwconfigrequestinterval;
                }

                profile.Gprs.AddGprsRow(row);
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Default: transport flag 1, empty APN, user name, password and IP, port 0, both
                // timeouts 60, and interval 2592000.
                return "P:sGprs:1,,,,,0,60,60,2592000" + Constants.ResponsePacketEndToken;
            }
        }

        public short ID
        {
            get
            {
                return 2;
            }
        }
        #endregion
    }
}
