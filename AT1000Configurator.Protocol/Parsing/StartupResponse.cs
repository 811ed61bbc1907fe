/*
 * Recognizes the device's startup notice. The input is matched once at construction, IsValid gives
 * the result and Response is always empty.
 */
using System.Text.RegularExpressions;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class StartupResponse : IResponsePacket
    {

        /// <summary>
        /// No P: prefix or anchor is required, so device_startup plus the end token is found even
        /// inside surrounding text.
        /// </summary>
        private static readonly Regex StartupRegex =
            new Regex("" +
                "device_startup" +Constants.ResponsePacketEndToken,
                RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match _match;

        public StartupResponse(string input)
        {
            _match = StartupRegex.Match(input);
        }
        #region IResponsePacket Members

        public bool IsValid
        {
            get
            {
                return _match.Success;
            }
        }

        public string Response
        {
            get
            {
                return "";
            }
        }

        #endregion
    }
}
