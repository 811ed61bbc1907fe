/*
 * Immutable event data: the constructor records whether a device was found and the serial port
 * name involved, and the two read-only properties return those values unchanged.
 */
using System;




namespace AT1000Configurator.Protocol {
    public class DeviceFoundEventArgs : EventArgs {



        public DeviceFoundEventArgs( bool found, string portName ) {

            this._found = found;

            this._portName = portName;

        }



        public bool Found {

            get {

                return this._found;

            }

        }



        public string PortName {

            get {

                return this._portName;

            }

        }



        private bool _found;

        private string _portName;

    }

}
