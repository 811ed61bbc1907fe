using System.Text.RegularExpressions;



namespace AT1000Configurator.Protocol.Parsing {
    internal class FirmwareVersionResponse : IResponsePacket {

        public FirmwareVersionResponse( string input ) {

            this._match = FirmwareVersionRegex.Match( input );

        }



        public bool IsValid {

            get { return this._match.Success; }

        }



        /// <summary>
        /// The version text, for example "1.2".
        /// </summary>
        public string Response {

            get { return this._match.Groups[ "version" ].Value; }

        }



        /// <summary>
        /// The end token is part of the pattern, so a version still arriving does not match.
        /// </summary>
        private static readonly Regex FirmwareVersionRegex = new Regex( "Firmware:\\s*(?<version>\\d+\\.\\d+(\\.\\d+)*)\\s*" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant );

        private Match _match;

    }

}
