using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Parsing
{
    /// <summary>
    /// Parses one data packet of a device profile, "P:&lt;name&gt;:" and the values of the given
    /// ProfileData columns in the order SetDeviceProfileDataBuilder writes them, into the last
    /// ProfileData row (the one the header packet added).
    /// </summary>
    internal class ProfileParserDeviceData : IProfileParser
    {
        /// <summary>
        /// A week time (a text column) is 20 comma-separated numbers, so each field has a fixed
        /// count of numbers.
        /// </summary>
        private const string NumberField = @"\d+";
        private const string WeekTimeField = @"\d+(,\d+){19}";

        private short _id;
        private string _name;
        private string _defaultValue;
        private string[] _columnNames;

        public ProfileParserDeviceData(short id, string name, string defaultValue, params string[] columnNames)
        {
            _id = id;
            _name = name;
            _defaultValue = defaultValue;
            _columnNames = columnNames;
        }

        #region IProfileParser Members

        public bool Fill(string input, ProfileSet profile, out bool suppliedInputParsed)
        {
            DataTable table = profile.ProfileData;
            StringBuilder pattern = new StringBuilder("P:" + _name + ":");
            for (int i = 0; i < _columnNames.Length; i++)
            {
                pattern.AppendFormat("{0}(?<f{1}>{2})", i == 0 ? "" : ",", i,
                    table.Columns[_columnNames[i]].DataType == typeof(string) ? WeekTimeField : NumberField);
            }
            Regex regex = new Regex(pattern + @"\s*" + Constants.ResponsePacketEndToken,
                RegexOptions.CultureInvariant);

            Match match = regex.Match(input);
            suppliedInputParsed = match.Success;
            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = regex.Match(input);
            }

            if (match.Success)
            {
                DataRow row = table.Rows[table.Rows.Count - 1];
                for (int i = 0; i < _columnNames.Length; i++)
                {
                    try
                    {
                        row[_columnNames[i]] = Convert.ChangeType(match.Groups["f" + i].Value,
                            table.Columns[_columnNames[i]].DataType, Globalization.FormatProvider);
                    }
                    catch (OverflowException)
                    {
                        // A value too large for its column keeps the column's current value.
                    }
                }
                return true;
            }
            return false;
        }

        public string DefaultValue
        {
            get
            {
                return string.Format("P:{0}:{1}{2}", _name, _defaultValue, Constants.ResponsePacketEndToken);
            }
        }

        public short ID
        {
            get
            {
                return _id;
            }
        }
        #endregion
    }
}
