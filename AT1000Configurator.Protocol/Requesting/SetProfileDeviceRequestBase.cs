/*
 * Builds and caches a comma-separated request line from selected columns of one ProfileData row,
 * formatting every value with invariant culture so the text does not depend on the locale.
 */
using System;

using System.Data;

using System.Collections.Generic;

using System.Globalization;

using System.Text;

using Jalterex.ModuleConfiguration.AT1000;



namespace AT1000Configurator.Protocol.Requesting {

    internal class SetProfileDeviceRequestBase : IRequestPacket {

        /// <summary>
        /// Builds one request line: the prefix, then the named ProfileData columns of the row of
        /// device profileN (its Id), each followed by a comma.
        /// </summary>
        public SetProfileDeviceRequestBase( ProfileSet profile, int profileN, string prefix, params string[] columnNames ) {

            StringBuilder sb = new StringBuilder();

            sb.Append( prefix );



            DataTable table = profile.ProfileData;

            // Find searches by primary key, so ProfileData needs one; with no row for profileN it
            // returns null and the first column read throws.
            DataRow row = table.Rows.Find( profileN );

            foreach ( string columnName in columnNames ) {

                DataColumn column = table.Columns[ columnName ];

                // Booleans go out as 1 or 0.
                if ( column.DataType.Equals( typeof( bool ) ) ) {

                    sb.AppendFormat( Globalization.FormatProvider, "{0},", Convert.ToInt16( row[ column ] ) );

                }



                else if ( column.DataType.Equals( typeof( double ) ) ) {

                    double d = double.NaN;

                    // The value is re-parsed from its current-culture text, then written in
                    // invariant format, so 2.5 shown as "2,5" under a German locale still becomes
                    // "2.5"; if parsing fails, d becomes 0.
                    double.TryParse( row[ column ].ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out d );

                    sb.AppendFormat( Globalization.FormatProvider, "{0},", d.ToString( CultureInfo.InvariantCulture.NumberFormat ) );

                }



                else {

                    sb.AppendFormat( Globalization.FormatProvider, "{0},", row[ column ] );

                }

            }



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
