/*
 * Immutable event data holding one string from the constructor, returned unchanged through the
 * Level property.
 */
using System;



namespace AT1000Configurator.Protocol {

    public class DeviceStartupEventArgs : EventArgs {

        public DeviceStartupEventArgs( string value ) {

            this._value = value;

        }



        public string Level {

            get {

                return this._value;

            }

        }



        private string _value;

    }

}
