using System.Text.RegularExpressions;

namespace AT1000Configurator.Protocol.Parsing
{
    /// <summary>
    /// Recognises the reply confirming that the battery counter was reset.
    /// </summary>
    internal class BatteryResetResponse : IResponsePacket
    {

        /// <summary>
        /// Matches the confirmation directly followed by the end token, anywhere in the input.
        /// </summary>
        private static readonly Regex batteryResetRegex =
            new Regex(@"Battery counter cleared" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match _match;

        public BatteryResetResponse(string input)
        {
            _match = batteryResetRegex.Match(input);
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
