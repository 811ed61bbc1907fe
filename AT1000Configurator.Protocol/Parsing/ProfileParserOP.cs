/*
 * Parses the sOP profile packet, 200 comma-separated unsigned integers, into OP rows. The OP table
 * is cleared before filling, so it holds only the rows of the latest packet. Unmatched input is
 * replaced by a default of 200 zeros, and suppliedInputParsed reports which one was used.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class ProfileParserOP : IProfileParser
    {
        private static readonly Regex OPRegex =
            new Regex(@"P:sOP:(?<data>(\d+[,]?){200})\s*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #region IProfileParser Members

        public bool Fill(string input, ProfileSet profile, out bool suppliedInputParsed)
        {
            Match match = OPRegex.Match(input);
            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = OPRegex.Match(input);
            }

            if (match.Success)
            {
                profile.OP.Clear();
                // A trailing comma, which the regex allows, is trimmed so it adds no row.
                string[] values = match.Groups["data"].Value.TrimEnd(',').Split(new char[] { ',' });
                for (int i = 0; i < values.Length; i++)
                {
                    ProfileSet.OPRow row = profile.OP.NewOPRow();
                    uint validGPRS_OP;
                    // A value beyond uint's range fails TryParse, and the row keeps its column
                    // default. The row is still added, so the row count equals the field count.
                    if (UInt32.TryParse(values[i], NumberStyles.Integer,
                    Globalization.FormatProvider, out validGPRS_OP))
                    {
                        row.ValidGPRS_OP = validGPRS_OP;
                    }

                    profile.OP.AddOPRow(row);
                }
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Builds "0," 200 times, and Remove then drops the final comma, giving 200 zeros
                // separated by commas.
                string dummyOP = string.Empty;
                for (int i = 0; i < 200; i++)
                {
                    dummyOP += "0,";
                }
                return string.Format("P:sOP:{0}{1}", dummyOP.Remove(dummyOP.Length - 1, 1), Constants.ResponsePacketEndToken);
            }
        }

        public short ID
        {
            get
            {
                return 5;
            }
        }

        #endregion
    }
}
