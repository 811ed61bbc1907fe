/*
 * Parsed reply contract: IsValid reports a match, and Response returns the extracted value.
 */
namespace AT1000Configurator.Protocol {
    internal interface IResponsePacket : IPacket {

        bool IsValid { get; }

        string Response { get; }

    }

}
