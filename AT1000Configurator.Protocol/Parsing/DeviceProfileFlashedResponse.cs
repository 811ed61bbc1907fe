using System.Text.RegularExpressions;

namespace AT1000Configurator.Protocol.Parsing
{
    /// <summary>
    /// Recognises the reply confirming that the loaded device profile was saved.
    /// </summary>
    internal class DeviceProfileFlashedResponse : IResponsePacket
    {

        /// <summary>
        /// The profile number is optional and the unescaped dots match any character; the end token must follow directly.
        /// </summary>
        private static readonly Regex deviceFlashedRegex =
            new Regex(@"P:profile_device.? successfully saved." +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match _match;

        public DeviceProfileFlashedResponse(string input)
        {
            _match = deviceFlashedRegex.Match(input);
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
                // Carries no payload; only IsValid matters.
                return "";
            }
        }

        #endregion
    }
}
