using System.Text.RegularExpressions;



namespace AT1000Configurator.Protocol.Parsing {
    internal class BatteryLevelResponse : IResponsePacket {

        public BatteryLevelResponse( string input ) {

            // The pattern ends with the end token, so a level still arriving is not taken.
            this._match = BatteryLevelRegex.Match( input, 0 );

        }



        public bool IsValid {

            get { return this._match.Success; }

        }



        public string Response {

            get { return this._match.Groups[ "level" ].Value; }

        }



        /// <summary>
        /// The level may be negative.
        /// </summary>
        private static readonly Regex BatteryLevelRegex = new Regex( "Battery left: (?<level>([-]?\\d+))\\s*" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant );

        private Match _match;

    }

}
