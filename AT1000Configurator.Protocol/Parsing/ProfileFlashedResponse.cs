/*
 * Recognizes the reply confirming that the base profile was saved. The input is matched once at
 * construction, IsValid reports the result and Response is always empty.
 */
using System.Text.RegularExpressions;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class ProfileFlashedResponse : IResponsePacket
    {

        /// <summary>
        /// The final dot is an unescaped regex dot, so any character is accepted there. No
        /// whitespace is allowed before the end token.
        /// </summary>
        private static readonly Regex ProfileFlashedRegex =
            new Regex("" +
                "P:profile_base successfully saved." + Constants.ResponsePacketEndToken,
                RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match _match;

        public ProfileFlashedResponse(string input)
        {
            _match = ProfileFlashedRegex.Match(input);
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
                return string.Empty;
            }
        }

        #endregion
    }
}
