using System.Text.RegularExpressions;

namespace AT1000Configurator.Protocol.Parsing
{
    /// <summary>
    /// Reads the device's verdict on the four PC matrix entries, the line
    /// "PCMatrix:&lt;c1&gt;,&lt;c2&gt;,&lt;c3&gt;,&lt;c4&gt;" sent after the sPCMatrix acknowledgement, where 1 is
    /// accepted and 0 refused.
    /// </summary>
    internal class PCMatrixProcessedConfirmation
    {
        /// <summary>
        /// "PCMatrix:" must not follow a word character, so a "P:sPCMatrix:" packet does not match.
        /// </summary>
        private static readonly Regex confirmationRegex =
            new Regex(@"(?<!\w)PCMatrix:(?<confirm>[01])(,(?<confirm>[01])){3}\s*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match _match;

        public PCMatrixProcessedConfirmation(string input)
        {
            _match = confirmationRegex.Match(input);
        }

        /// <summary>
        /// One flag per entry; when no verdict line was received, every entry counts as accepted.
        /// </summary>
        public bool[] GetResult()
        {
            bool[] result = new bool[] { true, true, true, true };
            if (_match.Success)
            {
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = _match.Groups["confirm"].Captures[i].Value == "1";
                }
            }
            return result;
        }
    }
}
