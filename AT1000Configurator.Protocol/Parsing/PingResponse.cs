using System.Text.RegularExpressions;

namespace AT1000Configurator.Protocol.Parsing
{
    /// <summary>
    /// Recognises the reply to the ".id" ping.
    /// </summary>
    internal class PingResponse : IResponsePacket
    {

        /// <summary>
        /// Matches "ID:AT1000" directly followed by the end token, anywhere in the input.
        /// </summary>
        private static readonly Regex pingRegex =
            new Regex(@"ID:AT1000" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match _match;

        public PingResponse(string input)
        {
            _match = pingRegex.Match(input);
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
