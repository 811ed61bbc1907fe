using System.Globalization;
using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    /// <summary>
    /// Parses the first packet of a device profile, "P:profile_device:&lt;N&gt;", and adds the
    /// ProfileData row with Id N that the packets after it fill.
    /// </summary>
    internal class ProfileParserDevice : IProfileParser
    {
        private static readonly Regex deviceRegex =
            new Regex(@"P:profile_device:(?<number>\d)\s*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #region IProfileParser Members

        public bool Fill(string input, ProfileSet profile, out bool suppliedInputParsed)
        {
            Match match = deviceRegex.Match(input);
            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = deviceRegex.Match(input);
            }

            if (match.Success)
            {
                int number = int.Parse(match.Groups["number"].Value, NumberStyles.Integer,
                    Globalization.FormatProvider);
                // A number already read keeps its row, and the packets after this one fill the
                // last row of the table.
                if (profile.ProfileData.Rows.Find(number) == null)
                {
                    ProfileSet.ProfileDataRow row = profile.ProfileData.NewProfileDataRow();
                    row.Id = number;
                    profile.ProfileData.AddProfileDataRow(row);
                }
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                return "P:profile_device:1" + Constants.ResponsePacketEndToken;
            }
        }

        public short ID
        {
            get
            {
                return 1;
            }
        }
        #endregion
    }
}
