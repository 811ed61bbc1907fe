namespace AT1000Configurator.Protocol.Requesting
{
    /// <summary>
    /// Asks the device to load a numbered base profile; the number is appended straight after the
    /// command name.
    /// </summary>
    internal class LoadBaseProfileRequest : IRequestPacket
    {

        private int _profile;

        public LoadBaseProfileRequest(int profile)
        {
            _profile = profile;
        }
        #region IRequestPacket Members

        public string Request
        {
            get
            {

                // For profile 1 this yields "PB:load_profile1" followed by the end token.
                return string.Format(Globalization.FormatProvider, "PB:load_profile{0}{1}",
                    _profile.ToString(), Constants.RequestPacketEndToken);
            }
        }

        #endregion
    }
}
