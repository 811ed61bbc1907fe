namespace Jalterex.SMS.Pdu
{
	/// <summary>
	/// status report SMS pdus.
	/// </summary>	
	public class SmsStatusReport : PduMessage
	{
		/// <summary>
		/// SM-TL message reference.
		/// </summary>
		protected byte TPMessageReference = 0;

		/// <summary>
		/// RM-TL recipient adress type and range.
		/// </summary>
		protected byte recipientPhoneNumberType = 0;

		/// <summary>
		/// RM-TL recipient adress length.
		/// </summary>
		protected byte recipientPhoneNumberLength = 0;

		/// <summary>
		/// RM-TL recipient adress header.
		/// </summary>
		protected byte[] recipientPhoneNumber = null;

		/// <summary>
		/// SM-RL - details timestamp.
		/// </summary>
		protected Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat TPServiceCentreTimeStamp = null;

		/// <summary>
		/// SM-RL - discharge time.
		/// </summary>
		protected Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat TPDischargeTime = null;

		/// <summary>
		/// SM-RL - status.
		/// </summary>
		protected byte TPStatus = 0;

		/// <summary>
		/// SM-RL - which of other two byte are present in pdu.
		/// </summary>
		protected byte TPParameterIndicator = 0;


		/// <summary>
		/// SM-RL - protocol identifier.
		/// </summary>
		protected byte TPProtocolIdentifier = 0;

		#region GetSets

		/// <summary>
		/// Returns prorocol identidier.
		/// </summary>
		/// <returns></returns>
		public byte getProtocolIdentifier()
		{
			return this.TPProtocolIdentifier;
		}

		/// <summary>
		/// Sets new protocol identifier
		/// </summary>
		/// <param name="identifier"></param>
		public void setProtocolIdentifier(byte identifier)
		{
			this.TPProtocolIdentifier = identifier;
		}

		/// <summary>
		/// Gets phone number type.
		/// Bit 7 has to be set,
		/// Bit 4..6 gives type of number;
		/// Bit 0..3 gives numbering plan identification.
		/// </summary>
		/// <returns></returns>
		public byte getRecipientPhoneNumberType()
		{
			return this.recipientPhoneNumberType; 
		}

		/// <summary>
		/// Sets phone number type.
		/// Bit 7 has to be set,
		/// Bit 4..6 gives type of number;
		/// Bit 0..3 gives numbering plan identification.
		/// </summary>
		public void setRecipientPhoneNumberType(byte type)
		{
			this.recipientPhoneNumberType = type;
		}

		/// <summary>
		/// Sets recepient phone number.
		/// </summary>
		/// <param name="number">recepient phone number</param>
		public void setRecipientPhoneNumber(string number)
		{
			this.setRecipientPhoneNumber(stringToNumber(number));
		}

		/// <summary>
		/// Sets recepient phone number
		/// </summary>
		/// <param name="number">("" = no(0) number)</param>
		public void setRecipientPhoneNumber(byte[] number)
		{
			if(number == null)
			{
				this.recipientPhoneNumber = null;
				this.recipientPhoneNumberLength = 0;
			}
			else
			{
				// Two digits are packed per byte, rounding up; for example 5 digits need 3 bytes.
				byte[] io = new byte[(number.Length >> 1) + (number.Length & 1)];

				for(int i = 0; i < number.Length; i++)
				{
					// A byte is never negative, so this check cannot fire.
					if(number[i] < 0)
					{
						throw new System.ArgumentOutOfRangeException("all digits in recipient number has to be positive");
					}

					if(number[i] > 9)
					{
						throw new System.ArgumentOutOfRangeException("all digits in recipient number has to less than 10");
					}

					// An even index goes in the low nibble and an odd index in the high nibble, so
					// "12" packs as 0x21.
					if((i & 1) == 0)
					{
						io[i >> 1] = (byte)((io[i >> 1] & 0xF0) + number[i]);
					}
					else
					{
						io[i >> 1] = (byte)((io[i >> 1] & 0x0F) + (number[i] << 4));
					}
				}

				if((number.Length & 1) == 1)
				{
					// An odd digit count fills the spare high nibble with 0xF as padding.
					io[io.Length - 1] |= 0xF0;
				}

				this.recipientPhoneNumber = io;

				// 0x91 sets bit 7 with type of number 1 and numbering plan 1.
				this.recipientPhoneNumberType = 0x80 + 0x10 + 0x01;

				// The length counts digits, not bytes.
				this.recipientPhoneNumberLength = (byte)number.Length;
			}
		}

		/// <summary>
		/// Gets message recepient number
		/// </summary>
		/// <returns></returns>
		public string getRecipientPhoneNumber()
		{
			if(this.recipientPhoneNumber == null)
			{
				return "";
			}
			else
			{
				string io = "";

				// Reading walks the digit count, taking nibbles low then high, the same order used
				// when packing.
				for(int i = 0; i < recipientPhoneNumberLength; i++)
				{
					if((i & 1) == 1)
					{
						io += (byte)((recipientPhoneNumber[i >> 1] & 0xF0) >> 4);
					}
					else
					{
						io += (byte)(recipientPhoneNumber[i >> 1] & 0x0F);
					}
				}

				return io;
			}
		}

		/// <summary>
		/// Gets status
		/// </summary>
		/// <returns></returns>
		public byte getStatus()
		{
			return this.TPStatus;
		}

		/// <summary>
		/// Sets status.
		/// </summary>
		/// <param name="status">status</param>
		public void setStatus(byte status)
		{
			this.TPStatus = status;
		}

		/// <summary>
		/// Gets message reference.
		/// </summary>
		/// <returns>message reference</returns>
		public byte getMessageReference()
		{
			return this.TPMessageReference;
		}

		/// <summary>
		/// Sets message reference.
		/// </summary>
		/// <param name="messageReference">new message reference</param>
		public void setMessageReference(byte messageReference)
		{
			this.TPMessageReference = messageReference;
		}

		/// <summary>
		/// Gets update time.
		/// </summary>
		/// <returns>update time</returns>
		public Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat getServiseCentreTimeStamp()
		{
			// A copy is returned, so callers cannot change the stored time stamp.
			return new Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat(this.TPServiceCentreTimeStamp);
		}

        /// <summary>
		/// Sets DischargeTime.
		/// </summary>
		/// <param name="dischargeTime">discharge time</param>   
		public void setDischargeTime(Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat dischargeTime)
		{
            this.TPDischargeTime = dischargeTime;
		}

		/// <summary>
		/// Gets DischargeTime.
		/// </summary>
		/// <returns>DischargeTime</returns>
		public Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat getDischargeTime()
		{
			return new Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat(this.TPDischargeTime);
		}

		/// <summary>
		/// Sets update time.
		/// </summary>
		/// <param name="serviceCentreTimeStamp">update time</param>
		public void setServiceCentreTimeStamp(Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat serviceCentreTimeStamp)
		{
			this.TPServiceCentreTimeStamp = serviceCentreTimeStamp;
		}

		/// <summary>
		/// is this rest of message
		/// </summary>
		/// <param name="flag">ls</param>
		public void setMoreMessagesToSend(bool flag)
		{
			if(!flag)
			{
				// Bit 2 of the first octet (TP-MMS) is set when no more messages are waiting.
				this.messageHeader |= (0x04);
			}
			else
			{
				this.messageHeader &= (0xFF ^ 0x04);
			}
		}
		
		/// <summary>
		/// is this rest of message
		/// </summary>
		/// <returns></returns>
		public bool getMoreMessagesToSend()
		{
			return ((this.messageHeader & (0x04)) == 0);
		}

		/// <summary>
		/// Sets if report qualifier bit has to be set. bit indecates if sms status report or param.
		/// </summary>
		/// <param name="flag"></param>
		public void setStatusReportQualifier(bool flag)
		{
			if(flag)
			{
				// Bit 5 of the first octet holds the status report qualifier.
				messageHeader |= (0x20);
			}
			else
			{
				messageHeader &= (0xFF ^ 0x20);
			}
		}

		/// <summary>
		/// Gets if report qualifier bit has to be set. bit indecates if sms status report or param.
		/// </summary>
		public bool getStatusReportQualifier()
		{
			return ((this.messageHeader & (0x20)) != 0);
		}
		#endregion

		/// <summary>
		/// Recepient number is parsed. after <see cref="getRecipientPhoneNumber()"/>
		/// </summary>
		/// <param name="data"></param>
		/// <param name="smsCenter"></param>
		/// <param name="info"></param>
		public SmsStatusReport (byte[] data, byte[] smsCenter, byte info) : base(smsCenter, info)
		{
            int i = 0;
			// The header, reference, address length and address type are one byte each.
			checkAvailable(data, i, 4);
			this.messageHeader = data[i++];
			this.TPMessageReference = data[i++];
			this.recipientPhoneNumberLength = data[i++];
			this.recipientPhoneNumberType = data[i++];

			// The length byte counts digits; for example 11 digits take 6 bytes.
			int n = ((this.recipientPhoneNumberLength & 0xFF) >> 1) + (this.recipientPhoneNumberLength & 1);

			checkAvailable(data, i, n);
			this.recipientPhoneNumber = new byte[n];
			System.Array.Copy(data,i,this.recipientPhoneNumber,0,n);

			i += n;

			//phase 2
			checkAvailable(data, i, 7 + 7 + 1);
			byte[] tempTime = new byte[7];

			System.Array.Copy(data,i,tempTime,0,7);

			this.TPServiceCentreTimeStamp = new Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat(tempTime);
			i += 7;

			// The same buffer is reused; this is safe only if TimeAbsoluteFormat does not keep a
			// reference to the array passed to it.
			System.Array.Copy(data,i,tempTime,0,7);

            this.TPDischargeTime = new Jalterex.SMS.Pdu.Times.TimeAbsoluteFormat(tempTime);

			i += 7;

			this.TPStatus = data[i++];

			// The parameter indicator and the fields after it are optional; a PDU that ends after
			// the status byte is valid.
			if(i<data.Length)
			{
				this.TPParameterIndicator = data[i++];

				// Indicator bit 0 marks a protocol identifier, bit 1 a data coding scheme and bit
				// 2 a user data length.
				if((this.TPParameterIndicator & 0x01)>0)
				{
					checkAvailable(data, i, 1);
					this.TPProtocolIdentifier = data[i++];
				}

				if((this.TPParameterIndicator & 0x02)>0)
				{
					checkAvailable(data, i, 1);
					this.TPDataCodingScheme = data[i++];
				}

				// Without a coding scheme TPDataCodingScheme stays 0, the default 7-bit alphabet.
				if((this.TPParameterIndicator & 0x04)>0)
				{
					checkAvailable(data, i, 1);
					this.TPUserDataLength = data[i++];

					// Bits 2 and 3 of the coding scheme select the alphabet: 0x00 is 7-bit,
					// 0x04 is 8-bit and 0x08 is UCS-2.
					switch(this.TPDataCodingScheme & 0x0C)
					{
						case 0x04: 
							this.TPUserData = new byte[(this.TPUserDataLength&0xFF)];
							break;
						case 0x00: 
							// For 7-bit text, every 8 septets pack into 7 octets; for example
							// 10 septets give 1*7 + 2 = 9 bytes.
							this.TPUserData = new byte[((this.TPUserDataLength&0xFF)>>3)*7+((this.TPUserDataLength&0xFF)&7)];
							break;
						case 0x08: 
							// For UCS-2 the length counts octets.
							this.TPUserData = new byte[(this.TPUserDataLength&0xFF)];
							break;
						default: // this is not required by gsm 0340 but is does not harm
							throw new System.ArgumentOutOfRangeException("unknown alfabet");
					}

					checkAvailable(data, i, this.TPUserData.Length);
					System.Array.Copy(data,i,this.TPUserData,0,this.TPUserData.Length);
				}
			}
			else
			{
				this.TPParameterIndicator = 0;
			}
		}

		/// <summary>
		/// Checks that pdu data holds count bytes from offset on.
		/// </summary>
		private static void checkAvailable(byte[] data, int offset, int count)
		{
			// This form avoids integer overflow from offset + count.
			if(count < 0 || offset < 0 || offset > data.Length - count)
			{
				throw new System.ArgumentOutOfRangeException("data", "status report pdu is shorter than its declared fields");
			}
		}

		/// <summary>
		/// new sms status report pdu - see also recepient number setting
		/// </summary>
		/// <param name="smsCenter">sms center adress/number (<see cref="PduMessage.PduMessage(string)"/>)</param>
		/// <param name="moreMessagesToSend"></param>
		/// <param name="statusReportQualifier"></param>
		public SmsStatusReport(string smsCenter, bool moreMessagesToSend, bool statusReportQualifier) : base(smsCenter)
		{
			setMoreMessagesToSend(moreMessagesToSend);
			setStatusReportQualifier(statusReportQualifier);

			// The low two bits are set to 10, the status report message type; the other header
			// bits set above are kept.
			this.messageHeader = (byte)((this.messageHeader & 252) + 2);
		}

        /// <summary>
		/// Gets message payload (the header is not included).
		/// </summary>
		/// <returns>message payload</returns>
		public byte[] getData()
		{
			byte[] io = new byte[this.TPUserData.Length];
			System.Array.Copy(this.TPUserData,0,io,0,io.Length);
			return io;
		}
		
		/// <summary>
		/// Gets all message data.
		/// </summary>
		/// <returns>
		/// message status report header &gt;current message reference&lt;
		/// message status report recepient &gt;recepient number&lt; 
		/// message status report time stamp &gt;updatetime&lt; 
		/// message status report status  &gt;status&lt;if no param is present rest is ignored&gt; 
		/// message status report  &gt;indecator: param indecator, SMS indecator&lt; 
		/// if bit 0 is set: message status report protocol identifier &gt;0..., flags&lt; 
		/// if bit 1 is set: message status report data coding scheme &gt;mesage data coding scheme&lt; 
		/// if bit 2 is set: message status report user data length &gt;length&lt; 
		/// &gt;user data&lt;
		/// </returns>
		public override byte[] getMessageData()
		{
			// This is the packed byte count of the recipient digits, the same rule the parser
			// uses.
			int n = (this.recipientPhoneNumberLength >> 1) + (this.recipientPhoneNumberLength & 1);
			int i = 0;
			int size = 0;

			// Both time stamps are mandatory fields; one that is not set is written as 7 zero bytes.
			byte[] serviceCenterTimeStamp = new byte[7];
			
			if(this.TPServiceCentreTimeStamp != null)
			{
				serviceCenterTimeStamp = this.TPServiceCentreTimeStamp.getData();
			}
			size += 7;
		
			byte[] dischargeTime = new byte[7];

			if(this.TPDischargeTime != null)
			{
				dischargeTime = this.TPDischargeTime.getData();
			}
			size += 7;

			// The optional fields follow the flags of the parameter indicator, as the parser reads them.
			if((this.TPParameterIndicator & 0x07) != 0)
			{
				size++;
				size += ((this.TPParameterIndicator&0x01)==0)?0:1;
				size += ((this.TPParameterIndicator&0x02)==0)?0:1;

				if((this.TPParameterIndicator & 0x04)!=0)
				{
					size++;
					size += this.TPUserData.Length;
				}
			}

			// The 5 covers the 4 fixed header bytes and the status byte, plus the address bytes and
			// the time stamps and optional fields counted in size.
			byte[] io = new byte[5 + n + size];

			io[i++] = this.messageHeader;
			io[i++] = this.TPMessageReference;
			io[i++] = this.recipientPhoneNumberLength;
			io[i++] = this.recipientPhoneNumberType;

			// No recipient number (null) is written as an empty address.
			if(this.recipientPhoneNumber != null)
			{
				System.Array.Copy(this.recipientPhoneNumber,0,io,i,this.recipientPhoneNumber.Length);
				i += this.recipientPhoneNumber.Length;
			}

			System.Array.Copy(serviceCenterTimeStamp,0,io,i,serviceCenterTimeStamp.Length);
			i += serviceCenterTimeStamp.Length;
			
			System.Array.Copy(dischargeTime,0,io,i,dischargeTime.Length);
			i += dischargeTime.Length;

			io[i++] = this.TPStatus;
			
			if((this.TPParameterIndicator & 0x07) != 0)
			{
				io[i++] = this.TPParameterIndicator;

				if((this.TPParameterIndicator&0x01) != 0)
				{
					io[i++] = this.TPProtocolIdentifier;
				}

				if((this.TPParameterIndicator & 0x02) != 0)
				{
					io[i++] = this.TPDataCodingScheme;
				}

				if((this.TPParameterIndicator & 0x04) != 0)
				{
					io[i++] = this.TPUserDataLength;
					System.Array.Copy(this.TPUserData,0, io, i, this.TPUserData.Length);
				}
			}
			return io;
		}

		/// <summary>
		/// Gets all message data in string, nice for printing, use parts if not so.
		/// </summary>
		/// <returns>example: [number=... status=0 ref=1 data]</returns>
		public override string ToString()
		{
			// The reference is masked to 0..255 so it prints as an unsigned value.
			string io = "sms-status-report [number=" + this.getRecipientPhoneNumber() + " status=" + this.getStatus() + " ";
			io += "ref=" + ((int)(this.getMessageReference()) & 0xFF) + " ";
			io += this.parseDataCodingShemeByte(this.TPDataCodingScheme, this.TPUserDataLength, this.TPUserData);
			io += "]";
			return io;
		}
	}
}
