/*
 * Immutable event data carrying a single byte error code, stored by the constructor and returned
 * unchanged by ErrorCode.
 */
using System;





namespace AT1000Configurator.Protocol {
    public class ProfileNotLoadedEventArgs : EventArgs {

        public ProfileNotLoadedEventArgs( byte errorCode ) {

            this._errorCode = errorCode;

        }



        public byte ErrorCode {

            get {

                return this._errorCode;

            }

        }



        private byte _errorCode;

    }

}
