/*
 * Recognizes a processed acknowledgement packet. The input is matched once at construction and
 * kept whole. IsValid reports the match, and Response returns the full input even when it did not
 * match.
 */
using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class ProfileProcessedConfirmation : IResponsePacket
    {
        /// <summary>
        /// \w+ accepts a single word of letters, digits or underscores, followed by exactly one
        /// whitespace character before processed.
        /// </summary>
        private static readonly Regex ProcessedRegex =
            new Regex(@"P:\w+\sprocessed" + Constants.ResponsePacketEndToken,
                RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match _match;
        private string _response;

        public ProfileProcessedConfirmation(string input)
        {
            _match = ProcessedRegex.Match(input);
            _response = input;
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
                return _response;
            }
        }

        #endregion
    }
}
