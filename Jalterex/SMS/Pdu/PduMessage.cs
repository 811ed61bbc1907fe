using System;
using System.Text;

namespace Jalterex.SMS.Pdu {

    /// <summary>
    /// Base of the SMS TPDU classes: the SMS centre address, the first octet and the user data
    /// fields, with the decoding of user data text (GSM 03.38 7-bit default alphabet, 8-bit and UCS-2).
    /// </summary>
    public abstract class PduMessage {

        #region protected fields

        protected byte[] smsCenterAddress;
        protected byte smsCenterAddressType;
        protected byte messageHeader;
        protected byte TPDataCodingScheme;
        protected byte TPUserDataLength;
        protected byte[] TPUserData;

        #endregion

        // GSM 03.38 default alphabet; 0x1B (here a space) escapes to the extension table.
        private const string GSM_DEFAULT_ALPHABET =
            "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ ÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?" +
            "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";
        private const string GSM_EXTENSION_CODES = "\n\x14()/<=>@e";
        private const string GSM_EXTENSION_CHARS = "\f^{}\\[~]|€";

        /// <summary>
        /// Class constructor from a received SMS centre address
        /// </summary>
        /// <param name="smsCenter">address digits as semi-octets, as they stand in the PDU</param>
        /// <param name="info">type of address of the SMS centre (e.g. 0x91, international)</param>
        protected PduMessage(byte[] smsCenter, byte info) {
            this.smsCenterAddress = smsCenter;
            this.smsCenterAddressType = info;
        }

        /// <summary>
        /// Class constructor from an SMS centre number in international form (e.g. "420603052000")
        /// </summary>
        /// <param name="smsCenter">digits of the number, a leading '+' is allowed</param>
        protected PduMessage(string smsCenter) {
            byte[] digits = this.stringToNumber(smsCenter);
            if (digits == null) return;
            // Two digits a byte, low nibble first; an odd count is padded with 0xF.
            this.smsCenterAddress = new byte[(digits.Length + 1) >> 1];
            for (int i = 0; i < digits.Length; i++) {
                this.smsCenterAddress[i >> 1] |= (byte)(digits[i] << ((i & 1) << 2));
            }
            if ((digits.Length & 1) == 1) {
                this.smsCenterAddress[digits.Length >> 1] |= 0xf0;
            }
            this.smsCenterAddressType = 0x91;
        }

        /// <summary>
        /// Get message as sequence of bytes (the TPDU, without the SMS centre address)
        /// </summary>
        public abstract byte[] getMessageData();

        /// <summary>
        /// Converts a digit string to digit values; other characters give values above 9, which
        /// the address setters refuse.
        /// </summary>
        /// <param name="number">digits, a leading '+' is skipped; null gives null</param>
        protected byte[] stringToNumber(string number) {
            if (number == null) return null;
            if (number.StartsWith("+")) number = number.Substring(1);
            byte[] digits = new byte[number.Length];
            for (int i = 0; i < digits.Length; i++) {
                digits[i] = (byte)(number[i] - '0');
            }
            return digits;
        }

        /// <summary>
        /// Decodes the user data as text in the alphabet that bits 2-3 of the data coding scheme select
        /// </summary>
        /// <param name="dcs">data coding scheme</param>
        /// <param name="userDataLength">septets for the 7-bit alphabet, otherwise not used</param>
        /// <param name="userData">user data; null gives an empty text</param>
        protected string parseDataCodingShemeByte(byte dcs, int userDataLength, byte[] userData) {
            if (userData == null) return "";
            switch (dcs & 0x0c) {
                case 0x00:
                    return decodeGsm7Bit(userData, Math.Min(userDataLength, userData.Length * 8 / 7));
                case 0x04:
                    // 8-bit data, each octet shown as the character of that code.
                    return Encoding.GetEncoding("iso-8859-1").GetString(userData);
                case 0x08:
                    return Encoding.BigEndianUnicode.GetString(userData);
                default:
                    throw new ArgumentOutOfRangeException("unknown alfabet");
            }
        }

        private static string decodeGsm7Bit(byte[] userData, int septets) {
            StringBuilder text = new StringBuilder(septets);
            bool escape = false;
            for (int i = 0; i < septets; i++) {
                // Septet i starts at bit 7*i, low bits first, and may run into the next octet.
                int bit = i * 7;
                int value = userData[bit >> 3] >> (bit & 7);
                if ((bit & 7) > 1) {
                    value |= userData[(bit >> 3) + 1] << (8 - (bit & 7));
                }
                value &= 0x7f;
                if (escape) {
                    int index = GSM_EXTENSION_CODES.IndexOf((char)value);
                    text.Append(index < 0 ? GSM_DEFAULT_ALPHABET[value] : GSM_EXTENSION_CHARS[index]);
                    escape = false;
                } else if (value == 0x1b) {
                    escape = true;
                } else {
                    text.Append(GSM_DEFAULT_ALPHABET[value]);
                }
            }
            return text.ToString();
        }
    }
}
