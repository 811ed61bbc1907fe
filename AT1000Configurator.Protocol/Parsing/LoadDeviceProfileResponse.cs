/*
 * Recognizes the reply confirming that a device profile was loaded. The regex runs once over the
 * input at construction, IsValid reports the match and Response is always empty.
 */
using System.Text.RegularExpressions;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class LoadDeviceProfileResponse : IResponsePacket
    {

        /// <summary>
        /// The unescaped dot after profile_device matches any single character, for example the
        /// digit in profile_device2 loaded. Whitespace may come before the end token.
        /// </summary>
        private static readonly Regex deviceLoadRegex =
            new Regex(@"P:profile_device. loaded\s*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match _match;

        public LoadDeviceProfileResponse(string input)
        {
            _match = deviceLoadRegex.Match(input);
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
