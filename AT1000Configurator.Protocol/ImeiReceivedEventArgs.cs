/*
 * Immutable event data carrying an IMEI string, stored by the constructor and returned unchanged
 * by Imei.
 */
using System;




namespace AT1000Configurator.Protocol {
    public class ImeiReceivedEventArgs : EventArgs {

        public ImeiReceivedEventArgs( string imei ) {

            this._imei = imei;

        }



        public string Imei {

            get {

                return this._imei;

            }

        }



        private string _imei;

    }

}
