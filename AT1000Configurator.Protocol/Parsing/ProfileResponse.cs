/*
 * Wraps one raw profile packet string without checking it: IsValid is always true, and Response
 * returns the string as given. ProfileResponseBuilder creates these from regex matches.
 */
namespace AT1000Configurator.Protocol.Parsing
{
    internal class ProfileResponse : IResponsePacket
    {
        private string _response;

        public ProfileResponse(string response)
        {
            _response = response;
        }

        #region IResponsePacket Members

        public bool IsValid
        {
            get
            {
                return true;
            }
        }

        public string Response
        {
            get
            {
                return _response;
            }
        }

        #endregion
    }
}
