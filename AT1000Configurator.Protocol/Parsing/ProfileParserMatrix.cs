/*
 * Parses the sPCMatrix profile packet into PCMatrix rows, one per comma-separated field. When the
 * input does not match, it falls back to the default packet of four empty fields. Rows are
 * appended to whatever PCMatrix already holds.
 */
using System;
using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class ProfileParserMatrix : IProfileParser
    {
        private static readonly Regex matrixRegex =
            new Regex(@"P:sPCMatrix:(?<matrix>([^,]{0,50}[,]?){4})\s*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #region IProfileParser Members

        public bool Fill(string input, ProfileSet profile, out bool suppliedInputParsed)
        {
            Match match = matrixRegex.Match(input);
            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = matrixRegex.Match(input);
            }

            if (match.Success)
            {
                // Fields are split on commas without trimming. For example, a,b,, gives rows a, b
                // and two empty strings, and a,b,c,d, gives five rows, the last one empty.
                string[] values = match.Groups["matrix"].Value.Split(new char[] { ',' });
                for (int i = 0; i < values.Length; i++)
                {
                    ProfileSet.PCMatrixRow row = profile.PCMatrix.NewPCMatrixRow();
                    row.pcMatrix = values[i];
                    profile.PCMatrix.AddPCMatrixRow(row);
                }
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                return "P:sPCMatrix:,,," + Constants.ResponsePacketEndToken;
            }
        }

        public short ID
        {
            get
            {
                return 10;
            }
        }
        #endregion
    }
}
