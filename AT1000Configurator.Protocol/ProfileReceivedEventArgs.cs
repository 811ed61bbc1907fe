using System;



namespace AT1000Configurator.Protocol {
    public class ProfileReceivedEventArgs : EventArgs {

        /// <summary>
        /// Carries the outcome of reading or validating a profile.
        /// </summary>
        public ProfileReceivedEventArgs( ProfileReceivedResult result ) {

            this._result = result;

        }



        public ProfileReceivedResult Result {

            get {

                return this._result;

            }

        }



        private ProfileReceivedResult _result;

    }

}
