using System.Text;

using Jalterex.ModuleConfiguration.AT1000;

namespace AT1000Configurator.Protocol.Requesting
{
    /// <summary>
    /// Sends one quarter of the OP table: part k (1 to 4) carries OP rows 50(k-1) to 50k-1 under
    /// the "PB:sOP&lt;k&gt;:" prefix. The device answers all four parts as one "P:sOP:" packet.
    /// </summary>
    internal class ProfileUncommonSetOP : IRequestPacket
    {
        private const int RowsInPart = 50;

        private string _request;

        public ProfileUncommonSetOP(ProfileSet profile, int part)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(Globalization.FormatProvider, "PB:sOP{0}:", part);
            for (int i = RowsInPart * (part - 1); i < RowsInPart * part; i++)
            {
                builder.AppendFormat(Globalization.FormatProvider, "{0},", profile.OP.Rows[i]["ValidGPRS_OP"]);
            }

            // Removes the trailing comma.
            builder.Remove(builder.Length - 1, 1);
            builder.Append(Constants.RequestPacketEndToken);
            _request = builder.ToString();
        }

        #region IRequestPacket Members

        public string Request
        {
            get
            {
                return _request;
            }
        }

        #endregion
    }
}
