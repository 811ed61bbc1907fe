using System;

namespace Jalterex.SMS.Pdu {

    /// <summary>
    /// Sms deliver message implementation class
    /// </summary>
    public class SmsDeliver : PduMessage {

        #region protected fields

        protected byte TPProtocolIdentifier;
        protected byte[] TPOriginatingAddress;
        protected byte TPOriginatingAddressLength;
        protected byte TPOriginatingAddressType;
        protected Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat TPServiceCentreTimeStamp;

        #endregion

        /// <summary>
        /// Get message Protocol Identifier
        /// </summary>
        /// <returns></returns>
        public byte getProtocolIdentifier() {
            return this.TPProtocolIdentifier;
        }

        /// <summary>
        /// Set message Protocol Identifier
        /// </summary>
        /// <param name="identifier"></param>
        public void setProtocolIdentifier(byte identifier) {
            this.TPProtocolIdentifier = identifier;
        }

        /// <summary>
        /// Class constructor from message data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="smsCenter"></param>
        /// <param name="info"></param>
        public SmsDeliver(byte[] data, byte[] smsCenter, byte info) : base(smsCenter, info) {
            int pos = 0;
            this.messageHeader = data[pos++];
            this.TPOriginatingAddressLength = data[pos++];
            this.TPOriginatingAddressType = data[pos++];
            // The address length byte counts digits, not bytes; two BCD digits pack per byte, so
            // odd counts round up. Example: 11 digits -> (11>>1)+1 = 6 bytes.
            int length = ((this.TPOriginatingAddressLength & 0xff) >> 1) + (this.TPOriginatingAddressLength & 0x01);
            this.TPOriginatingAddress = new byte[length];
            Array.Copy(data, pos, this.TPOriginatingAddress, 0, length);
            pos += length;
            this.TPProtocolIdentifier = data[pos++];
            this.TPDataCodingScheme = data[pos++];
            // The service centre time stamp is a fixed 7-byte field.
            byte[] buffer = new byte[7];
            Array.Copy(data, pos, buffer, 0, 7);
            this.TPServiceCentreTimeStamp = new Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat(buffer);
            pos += 7;
            this.TPUserDataLength = data[pos++];
            // Bits 2-3 of the coding scheme select the alphabet; only 0x00, 0x04 and 0x08 are
            // accepted, anything else (0x0c) throws.
            switch (this.TPDataCodingScheme & 0x000c) {
                case 0x04:
                    this.TPUserData = new byte[this.TPUserDataLength & 0xff];
                    break;
                case 0x00:
                    // For the 7-bit alphabet the length byte counts septets, so the packed byte
                    // count is 7 bytes per 8 septets plus the remaining septets. Example: 160
                    // septets -> 20*7 + 0 = 140 bytes; 10 septets -> 7 + 2 = 9 bytes.
                    this.TPUserData = new byte[((this.TPUserDataLength & 0xff) >> 3) * 7 + (this.TPUserDataLength & 0xff & 0x07)]; // get length
                    break;
                case 0x08:
                    this.TPUserData = new byte[this.TPUserDataLength & 0xff];
                    break;
                default:
                    throw new ArgumentOutOfRangeException("unknown alfabet");
            }
            // Reads exactly the computed user data size from the current position; a buffer
            // shorter than the header claims makes Array.Copy throw.
            Array.Copy(data, pos, this.TPUserData, 0, this.TPUserData.Length);
        }

        /// <summary>
        /// Class constructor <br></br>
        /// Note that initial message does not have the Service Centre Time Stamp part
        /// </summary>
        /// <param name="smsCenter"></param>
        /// <param name="moreMessagesToSend"></param>
        /// <param name="replyPath"></param>
        /// <param name="userHeaderIndicator"></param>
        /// <param name="statusReportIndication"></param>
        public SmsDeliver(string smsCenter, bool moreMessagesToSend, bool replyPath, bool userHeaderIndicator, bool statusReportIndication) : base(smsCenter) {
            // messageType always is PduMessage.DELIVER
            this.messageHeader = 0;
            // Header bits: 4 = no more messages to send (TP-MMS), 32 = status report indication,
            // 64 = user data header present, 128 = reply path. Bits 0-1 stay zero, which is the
            // deliver message type.
            if (!moreMessagesToSend) {
                this.messageHeader += 4;
            }
            if (statusReportIndication) {
                this.messageHeader += 32;
            }
            if (userHeaderIndicator) {
                this.messageHeader += 64;
            }
            if (replyPath) {
                this.messageHeader += 128;
            }
        }

        /// <summary>
        /// Set message More message to send flag
        /// </summary>
        /// <param name="flag"></param>
        public void setMoreMessagesToSend(bool flag) {
            if (!flag) {
                this.messageHeader |= 4;
            } else {
                // 0xfb clears only bit 2 and keeps every other header flag.
                this.messageHeader &= 0xfb;
            }
        }

        /// <summary>
        /// Get message More message to send flag
        /// </summary>
        /// <returns></returns>
        public bool getMoreMessagesToSend() {
            return ((messageHeader & 4) == 0) ? true : false;
        }

        /// <summary>
        /// Set message Status Report Indication flag
        /// </summary>
        /// <param name="flag"></param>
        public void setStatusReportIndication(bool flag) {
            if (flag) {
                this.messageHeader |= 32;
            } else {
                // 0xdf clears only bit 5.
                this.messageHeader &= 0xdf;
            }
        }

        /// <summary>
        /// Get message  Status Report Indication flag
        /// </summary>
        /// <returns></returns>
        public bool getStatusReportIndication() {
            return ((messageHeader & 32) != 0) ? true : false;
        }

        /// <summary>
        /// Set message Reply Path flag
        /// </summary>
        /// <param name="flag"></param>
        public void setReplyPath(bool flag) {
            if (flag) {
                this.messageHeader |= 128;
            } else {
                // 0x7f clears only bit 7.
                this.messageHeader &= 0x7f;
            }
        }

        /// <summary>
        /// Set message Originating Number
        /// </summary>
        /// <param name="number"></param>
        public void setOriginatingAddress(string number) {
            this.setOriginatingAddress(this.stringToNumber(number));
        }

        /// <summary>
        /// Set message Originating Number
        /// </summary>
        /// <param name="number"></param>
        public void setOriginatingAddress(byte[] number) {
            if (number == null) {
                this.TPOriginatingAddress = null;
                return;
            }
            byte[] buffer = new byte[(number.Length >> 1) + (number.Length & 0x01)];
            for (int i = 0; i < number.Length; i++) {
                // The check against zero can never fire for a byte, which is unsigned; only the
                // upper limit of 9 restricts input.
                if (number[i] < 0) {
                    throw new ArgumentOutOfRangeException("all digits in sms center number has to be positive");
                }
                if (number[i] > 9) {
                    throw new ArgumentOutOfRangeException("all digits in sms center number has to less than 10");
                }
                // Even digit positions go into the low nibble and odd ones into the high nibble,
                // keeping the other nibble of the byte intact.
                if ((i & 0x00000001) == 0) {
                    buffer[i >> 1] = (byte)((buffer[i >> 1] & 0xf0) + number[i]);
                } else {
                    buffer[i >> 1] = (byte)((buffer[i >> 1] & 0x0f) + (number[i] << 4));
                }
            }
            // An odd digit count leaves the last high nibble unused; it is filled with 0xF as
            // padding.
            if ((number.Length & 0x01) == 1) {
                buffer[buffer.Length - 1] |= (byte)(0xf0); // set high nibble to '0xf'
            }
            this.TPOriginatingAddress = buffer;
            // Setting a number always marks it as international type 0x91 and stores the digit
            // count, not the byte count, as length.
            this.TPOriginatingAddressType = (byte)0x91;
            this.TPOriginatingAddressLength = (byte)number.Length;
        }

        /// <summary>
        /// Get Message Originating Number
        /// </summary>
        /// <returns></returns>
        public string getOriginatingAddressString() {
            if (this.TPOriginatingAddress == null) return "";
            string str = "";
            // Iterates over the digit count, so the 0xF padding nibble of an odd-length number is
            // never printed.
            for (int i = 0; i < this.TPOriginatingAddressLength; i++) {
                if ((i & 0x00000001) == 1)
                    str += (byte)((this.TPOriginatingAddress[(i >> 1)] & 0xf0) >> 4);
                else
                    str += (byte)(this.TPOriginatingAddress[i >> 1] & 0x0f);
            }
            return str;
        }

        /// <summary>
        /// Set message Service Centre Time Stamp
        /// </summary>
        /// <param name="serviceCentreTimeStamp"></param>
        public void setServiceCentreTimeStamp(Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat serviceCentreTimeStamp) {
            this.TPServiceCentreTimeStamp = serviceCentreTimeStamp;
        }

        /// <summary>
        /// Get mesage Service Centre Time Stamp
        /// </summary>
        /// <returns></returns>
        public Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat getServiseCentreTimeStamp() {
            // Returns a new copy built from the stored stamp so callers cannot alter this
            // message's time stamp through the result.
            return new Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat(this.TPServiceCentreTimeStamp);
        }

        /// <summary>
        /// Get message as sequence of bytes
        /// </summary>
        /// <returns></returns>
        public override byte[] getMessageData() {
            // 13 covers the fixed bytes: header, address length, address type, protocol
            // identifier, coding scheme, 7 time stamp bytes and user data length. The address must
            // be set first, since a null address makes this throw.
            int length = this.TPOriginatingAddress.Length + 13;
            if (this.TPUserData != null) {
                length += this.TPUserData.Length;
            }
            int pos = 0;
            byte[] data = new byte[length];
            data[pos++] = this.messageHeader;
            data[pos++] = this.TPOriginatingAddressLength;
            data[pos++] = this.TPOriginatingAddressType;
            Array.Copy(this.TPOriginatingAddress, 0, data, pos, this.TPOriginatingAddress.Length);
            pos += this.TPOriginatingAddress.Length;
            data[pos++] = this.TPProtocolIdentifier;
            data[pos++] = this.TPDataCodingScheme;
            // The time stamp must be set before encoding; the second constructor leaves it unset.
            byte[] buffer = this.TPServiceCentreTimeStamp.getData();
            Array.Copy(buffer, 0, data, pos, buffer.Length);
            pos += buffer.Length;
            data[pos++] = this.TPUserDataLength;
            if (this.TPUserData != null) {
                Array.Copy(this.TPUserData, 0, data, pos, this.TPUserData.Length);
            }
            return data;
        }

        /// <summary>
        /// Get message string representation
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // Decoding the body can fail on inconsistent fields; any exception yields a fixed
            // marker string instead of propagating out of ToString.
            try {
                string str = "sms-deliver [number=" + this.getOriginatingAddressString() + " ";
                str += this.parseDataCodingShemeByte(this.TPDataCodingScheme, this.TPUserDataLength & 0xff, this.TPUserData);
                str += "]";
                return str;
            } catch (Exception ex) {
                ex.ToString();
                return "sms-deliver(invalid)";
            }
        }


    } // class end


} // namespace end
