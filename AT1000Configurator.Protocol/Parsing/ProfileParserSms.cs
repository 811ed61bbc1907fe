using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    /// <summary>
    /// Parses the SMS packet: the SMS password, then every remaining field is one authorised phone
    /// number (a PhoneNumber row), in the order ProfileSetSms writes them.
    /// </summary>
    internal class ProfileParserSms : IProfileParser
    {
        /// <summary>
        /// Fields hold no comma; a phone field may be empty, and then gives an empty row.
        /// </summary>
        private static readonly Regex smsRegex =
            new Regex(@"P:sSMS:(?<password>[^,\r]*)(,(?<phone>[^,\r]*))*" +
                    Constants.ResponsePacketEndToken,
                    RegexOptions.Compiled | RegexOptions.CultureInvariant);

        #region IProfileParser Members

        public bool Fill(string input, ProfileSet profile, out bool suppliedInputParsed)
        {
            Match match = smsRegex.Match(input);
            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = smsRegex.Match(input);
            }

            if (match.Success)
            {
                ProfileSet.SmsRow row = profile.Sms.NewSmsRow();
                row.Password = match.Groups["password"].Value;
                profile.Sms.AddSmsRow(row);

                foreach (Capture phone in match.Groups["phone"].Captures)
                {
                    ProfileSet.PhoneNumberRow phoneRow = profile.PhoneNumber.NewPhoneNumberRow();
                    phoneRow.PhoneNo = phone.Value;
                    profile.PhoneNumber.AddPhoneNumberRow(phoneRow);
                }
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                // Password 000000 and no phone numbers.
                return "P:sSMS:000000" + Constants.ResponsePacketEndToken;
            }
        }

        public short ID
        {
            get
            {
                return 4;
            }
        }
        #endregion
    }
}
