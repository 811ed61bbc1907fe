/*
 * Recognises the profile_base line, falling back to DefaultValue when the input does not match.
 */
using System.Text.RegularExpressions;

using Jalterex.ModuleConfiguration.AT1000;



namespace AT1000Configurator.Protocol.Parsing {
    internal class ProfileParserBase : IProfileParser {

        public bool Fill( string input, ProfileSet profile, out bool suppliedInputParsed ) {

            Match match = baseRegex.Match( input );

            suppliedInputParsed = match.Success;



            // DefaultValue always matches baseRegex, so Fill returns true either way; callers must
            // check suppliedInputParsed to know whether the input was used.
            if ( !suppliedInputParsed ) {

                input = DefaultValue;

                match = baseRegex.Match( input );

            }



            if ( match.Success ) {

                return true;

            }

            else {

                return false;

            }

        }



        public string DefaultValue {

            get { return "P:profile_base:1" + Constants.ResponsePacketEndToken; }

        }



        public short ID {

            get{ return 1; }

        }



        /// <summary>
        /// Version captures everything up to the carriage return, so "P:profile_base:1" plus a
        /// carriage return gives version 1.
        /// </summary>
        private static readonly Regex baseRegex = new Regex( "P:profile_base:(?<version>.*)\\s*" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant );

    }

}
