/*
 * Outcome of receiving a profile: success, failure, or nothing received.
 */
namespace AT1000Configurator.Protocol {
    public enum ProfileReceivedResult {

        Ok,

        Failed,

        NotReceived

    }

}
