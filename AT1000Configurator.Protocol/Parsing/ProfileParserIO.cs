/*
 * Parses the sIO profile line into fifteen IOevent rows of a ProfileSet. Fill tries the device's
 * text first and, if the regex rejects it, substitutes DefaultValue, whose text always matches;
 * suppliedInputParsed tells the caller which source was used. Existing IOevent rows are cleared
 * first, so each call replaces the table contents.
 */
using System;

using System.Collections.Generic;

using System.Globalization;


using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;



namespace AT1000Configurator.Protocol.Parsing {
    internal class ProfileParserIO : IProfileParser {

        public bool Fill( string input, ProfileSet profile, out bool suppliedInputParsed ) {

            Match match = IORegex.Match( input );

            suppliedInputParsed = match.Success;



            if ( !suppliedInputParsed ) {

                input = this.DefaultValue;

                match = IORegex.Match( input );

            }



            if ( match.Success ) {

                //Fill IO event:

                profile.IOevent.Clear();

                // Event k uses elements 5k to 5k+4, so the third event reads indices 10 to 14.
                string[] data = match.Groups[ "data" ].Value.TrimEnd( ',' ).Split( new char[] { ',' } );



                // Each event has five fields: select, level, delta, average counter and priority.
                // The regex ensures exactly 15 events, so 75 values once a trailing comma is trimmed.
                for ( int i = 0; i < data.Length; i += 5 ) {

                    // Each group of five values becomes one new row; a value that fails TryParse,
                    // such as 300 for a byte field, leaves that column as NewIOeventRow created
                    // it.
                    ProfileSet.IOeventRow row = profile.IOevent.NewIOeventRow();



                    byte select;

                    if ( byte.TryParse( data[ i ], NumberStyles.Integer, Globalization.FormatProvider, out select ) ) {

                        row.Select = select;

                    }



                    int level;

                    if ( int.TryParse( data[ i + 1 ], NumberStyles.Integer, Globalization.FormatProvider, out level ) ) {

                        row.Level = level;

                    }



                    int delta;

                    if ( int.TryParse( data[ i + 2 ], NumberStyles.Integer, Globalization.FormatProvider, out delta ) ) {

                        row.Delta = delta;

                    }



                    int avgCounter;

                    if ( int.TryParse( data[ i + 3 ], NumberStyles.Integer, Globalization.FormatProvider, out avgCounter ) ) {

                        row.AvgCounter = avgCounter;

                    }



                    byte priority;

                    if ( byte.TryParse( data[ i + 4 ], NumberStyles.Integer, Globalization.FormatProvider, out priority ) ) {

                        row.Priority = priority;

                    }



                    profile.IOevent.AddIOeventRow( row );

                }



                return true;

            }

            else {

                return false;

            }

        }



        public string DefaultValue {

            get {

                string value = string.Empty;

                // Fifteen copies of "0,0,0,10,0," with the final comma removed give fifteen
                // events, each with average counter 10 and every other field 0, which matches
                // IORegex.
                for ( int i = 0; i < 15; i++ ) {

                    value += "0,0,0,10,0,";

                }

                return string.Format( "P:sIO:{0}{1}", value.Remove( value.Length - 1, 1 ), Constants.ResponsePacketEndToken );

            }

        }



        public short ID {

            get{ return 9; }

        }



        /// <summary>
        /// Each event is five digit runs, with an optional comma between events; the line must end
        /// in optional whitespace and a carriage return.
        /// </summary>
        private static readonly Regex IORegex = new Regex( "P:sIO:(?<data>(\\d+,\\d+,\\d+,\\d+,\\d+[,]?){15})\\s*" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant );

    }

}
