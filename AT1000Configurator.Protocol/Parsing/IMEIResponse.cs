/*
 * Matches the reply once at construction, and IsValid and Response read that stored match.
 */
using System.Text.RegularExpressions;



namespace AT1000Configurator.Protocol.Parsing {
    internal class IMEIResponse : IResponsePacket {

        public IMEIResponse( string input ) {

            this._match = ImeiRegex.Match( input );

        }



        public bool IsValid {

            get { return this._match.Success; }

        }



        public string Response {

            get { return this._match.Groups[ "imei" ].Value; }

        }



        /// <summary>
        /// The digit group is optional: "IMEI:" then a carriage return is valid with an empty
        /// Response, but "IMEI:12" then a carriage return fails.
        /// </summary>
        private static readonly Regex ImeiRegex = new Regex( "IMEI:(?<imei>\\d{15})?" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant );

        private Match _match;

    }

}
