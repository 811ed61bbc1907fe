/*
 * Fills a ProfileSet from one profile line, and also exposes a default line text and an ID.
 */
using Jalterex.ModuleConfiguration.AT1000;



namespace AT1000Configurator.Protocol.Parsing {
    internal interface IProfileParser {

        bool Fill( string input, ProfileSet profile, out bool suppliedInputParsed );

        string DefaultValue { get; }

        short ID { get; }

    }

}
