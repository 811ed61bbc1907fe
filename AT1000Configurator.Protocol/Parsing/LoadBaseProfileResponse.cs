/*
 * Recognises the base-profile confirmation by matching a regex against the whole received text;
 * IsValid reports the match, and Response is always empty.
 */
using System.Text.RegularExpressions;

namespace AT1000Configurator.Protocol.Parsing
{
    /// <summary>
    /// Recognises the reply confirming that a base profile was loaded.
    /// </summary>
    internal class LoadBaseProfileResponse : IResponsePacket
    {

        /// <summary>
        /// The unescaped dot takes any one character after profile_base; whitespace may come before
        /// the end token, which must follow.
        /// </summary>
        private static readonly Regex baseLoadRegex =
            new Regex(@"P:profile_base. loaded\s*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match _match;

        public LoadBaseProfileResponse(string input)
        {
            _match = baseLoadRegex.Match(input);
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
