using System;

using System.Data;

using System.Collections.Generic;

using System.Globalization;

using System.Text;

using Jalterex.ModuleConfiguration.AT1000;



namespace AT1000Configurator.Protocol.Requesting {

    internal class SetProfileDeviceRequestBase : IRequestPacket {

        /// <summary>
        /// Builds one request line: the prefix, then every non-key column of every row of the named
        /// tables, each followed by a comma.
        /// </summary>
        public SetProfileDeviceRequestBase( ProfileSet profile, int profileN, string prefix, params string[] tableNames ) {

            StringBuilder sb = new StringBuilder();

            sb.Append( prefix );



            DataTable table;

            DataRow row;

            foreach ( string tableName in tableNames ) {

                table = profile.Tables[ tableName ];



                foreach ( DataRow _row in table.Rows ) {

                    row = _row;



                    foreach ( DataColumn column in table.Columns ) {

                        // Primary key columns are skipped so that only setting values reach the
                        // device.
                        if ( Array.IndexOf<DataColumn>( table.PrimaryKey, column ) == -1 ) {

                            if ( column.DataType.Equals( typeof( bool ) ) ) {

                                // Booleans go out as 0 or 1, not as True or False.
                                sb.AppendFormat( Globalization.FormatProvider, "{0},", Convert.ToInt16( row[ column ] ) );

                            }



                            else if ( column.DataType.Equals( typeof( double ) ) ) {

                                double d = double.NaN;

                                // The stored value is read back with the current culture. If
                                // parsing fails, d is left at zero by TryParse, not at NaN.
                                double.TryParse( row[ column ].ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out d );

                                // Written with the invariant culture so the decimal point is
                                // always '.', for example 2,5 becomes 2.5.
                                sb.AppendFormat( Globalization.FormatProvider, "{0},", d.ToString( CultureInfo.InvariantCulture.NumberFormat ) );

                            }



                            else {

                                sb.AppendFormat( Globalization.FormatProvider, "{0},", row[ column ] );

                            }

                        }

                    }

                }

            }



            // Drops the trailing comma. If no column was written this removes the last character
            // of the prefix instead.
            sb.Remove( sb.Length - 1, 1);

            sb.Append( Constants.RequestPacketEndToken );



            this._request = sb.ToString();

        }



        public string Request {

            get { return this._request; }

        }



        protected string _request;

    }

}
