namespace AT1000Configurator.Protocol {
    /// <summary>
    /// Common base of the request and response packets; it has no members of its own.
    /// </summary>
    internal interface IPacket {

    }

}
