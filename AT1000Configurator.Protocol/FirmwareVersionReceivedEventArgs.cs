/*
 * Immutable event data carrying a firmware version string, stored by the constructor and returned
 * unchanged by FirmwareVersion.
 */
using System;





namespace AT1000Configurator.Protocol {
    public class FirmwareVersionReceivedEventArgs : EventArgs {

        public FirmwareVersionReceivedEventArgs( string firmware ) {

            this._firmware = firmware;

        }



        public string FirmwareVersion {

            get {

                return this._firmware;

            }

        }



        private string _firmware;

    }

}
