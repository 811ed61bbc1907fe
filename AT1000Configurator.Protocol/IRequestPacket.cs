/*
 * Outgoing packet contract: Request yields the complete text line to send.
 */
namespace AT1000Configurator.Protocol {
    internal interface IRequestPacket : IPacket {

        string Request { get; }

    }

}
