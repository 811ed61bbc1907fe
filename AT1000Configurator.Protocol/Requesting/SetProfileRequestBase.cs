/*
 * Serializes whole profile tables into one request string at construction. It writes the prefix,
 * then every non-key column of every row of each named table in the order given, each value
 * followed by a comma. The last comma is then replaced by the request end token. Subclasses only
 * choose the prefix and the tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Requesting
{
    internal class SetProfileRequestBase : IRequestPacket
    {
        protected string _request;

        public SetProfileRequestBase(ProfileSet profile, string prefix, params string[] tableNames)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(prefix);

            foreach (string tableName in tableNames)
            {
                DataTable table = profile.Tables[tableName];

                foreach (DataRow row in table.Rows)
                {
                    foreach (DataColumn col in table.Columns)
                    {
                        // Primary-key columns are skipped, so only data values reach the request.
                        if (Array.IndexOf<DataColumn>(table.PrimaryKey, col) == -1)
                        {
                            // Booleans are written as 0 or 1.
                            if (col.DataType.Equals(typeof(bool)))
                            {
                                builder.AppendFormat(
                                    Globalization.FormatProvider, "{0},", Convert.ToInt16(row[col]));
                            }
                            else if (col.DataType.Equals(typeof(double)))
                            {
                                // The value is read back from its current-culture text and written
                                // in invariant format, so 1,5 under a comma-decimal culture
                                // becomes 1.5. If the text fails to parse, TryParse sets value to
                                // 0, so an empty cell is written as 0.
                                double value = double.NaN;
                                Double.TryParse(row[col].ToString(),
                                    NumberStyles.Float, CultureInfo.CurrentCulture, out value);
                                builder.AppendFormat(Globalization.FormatProvider, "{0},",
                                    value.ToString(NumberFormatInfo.InvariantInfo));
                            }
                            else
                            {
                                // Any other type is written as the cell value formatted with
                                // FormatProvider.
                                builder.AppendFormat(Globalization.FormatProvider, "{0},", row[col]);
                            }
                        }
                    }
                }
            }

            // Drops the comma after the final value, e.g. a trailing 60, becomes 60. When no value
            // was written, the character removed is the last one of the prefix.
            builder.Remove(builder.Length - 1, 1);

            builder.Append(Constants.RequestPacketEndToken);

            _request = builder.ToString();
        }

        #region IRequestPacket Members

        public string Request
        {
            get
            {
                return _request;
            }
        }

        #endregion
    }
}
