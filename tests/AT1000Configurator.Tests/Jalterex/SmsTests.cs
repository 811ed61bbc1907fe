/*
 * Checks SMS PDU decoding and encoding for SMS-DELIVER and SMS-STATUS-REPORT messages and for
 * their time fields. PDUs are assembled as hex text from fixed pieces and converted by Hex. They
 * are then passed, with the SMSC bytes and a type-of-address byte, to the message constructors,
 * which parse on construction; getMessageData encodes the TPDU again. Setters change single
 * fields, and the tests read the encoding back to see the change. Malformed input is expected to
 * throw from the constructor.
 */
using System;
using System.Linq;
using Jalterex.SMS.Pdu;
using Jalterex.SMS.Pdu.Times;
using Xunit;

namespace AT1000Configurator.Tests.Jalterex
{
    public class SmsTests
    {
        // TPDU of an SMS-DELIVER from +31641600986 (SMSC header split off), user data from DCS on.
        const string DeliverHead = "040B911346610089F600";
        const string Scts = "20806291731408";
        static readonly byte[] Smsc = Hex("1326040000F0");

        static byte[] Hex(string hex)
        {
            // Two hex characters make one byte, and integer division drops an odd trailing
            // character.
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        [Fact]
        public void SmsDeliverIsDecoded()
        {
            // The PDU is the head, then coding scheme 00, the time stamp, the user data length and
            // the packed text.
            SmsDeliver sms = new SmsDeliver(Hex(DeliverHead + "00" + Scts + "0CC8F71D14969741F977FD07"), Smsc, 0x91);

            Assert.Equal("31641600986", sms.getOriginatingAddressString());
            Assert.Equal("sms-deliver [number=31641600986 How are you?]", sms.ToString());
            Assert.False(sms.getMoreMessagesToSend()); // TP-MMS set in 04: no more messages
            TimeAbsoluteFormat stamp = sms.getServiseCentreTimeStamp();
            // The stamp fields come back as bytes.
            Assert.Equal(new byte[] { 2, 8, 26, 19, 37, 41 }, new[] { stamp.getYear(), stamp.getMonth(), stamp.getDay(), stamp.getHour(), stamp.getMinute(), stamp.getSecond() });
        }

        /// <summary>
        /// The length counts septets for 7-bit and octets otherwise. "Café [5€] ok" is 12
        /// characters, and [, ] and € each need an escape septet, giving 15 septets packed into 14
        /// octets. "Hi" is 2 octets, and "Ахой" is 4 UCS-2 characters of 2 octets each, giving 8.
        /// </summary>
        [Theory]
        [InlineData("00", "0F", "C3B0B900DAF06A9BF2C6077AAF01", "Café [5€] ok")] // 7-bit with escapes
        [InlineData("04", "02", "4869", "Hi")]                                // 8-bit
        [InlineData("08", "08", "04100445043E0439", "Ахой")]                  // UCS-2
        public void UserDataIsDecodedInTheAlphabetOfTheCodingScheme(string dcs, string udl, string ud, string text)
        {
            SmsDeliver sms = new SmsDeliver(Hex(DeliverHead + dcs + Scts + udl + ud), Smsc, 0x91);

            Assert.Equal("sms-deliver [number=31641600986 " + text + "]", sms.ToString());
        }

        [Fact]
        public void SmsDeliverIsEncoded()
        {
            // The flags given here leave status report indication on, as asserted below.
            SmsDeliver sms = new SmsDeliver("+420603000000", false, false, false, true);
            sms.setOriginatingAddress("31641600986");
            sms.setServiceCentreTimeStamp(new TimeAbsoluteFormat(Hex(Scts)));

            // Only the TPDU is encoded, and it ends with a zero user data length for the empty
            // text.
            Assert.Equal(Hex("240B911346610089F60000" + Scts + "00"), sms.getMessageData());
            Assert.True(sms.getStatusReportIndication());
            sms.setStatusReportIndication(false);
            sms.setMoreMessagesToSend(true);
            // With report indication cleared and more messages set, the first octet drops to 0, so
            // setting more messages clears its bit.
            Assert.Equal(0, sms.getMessageData()[0]);
        }

        [Theory]
        [InlineData("07000005E8329BFD06", "hello")] // all three optional fields
        [InlineData("0405E8329BFD06", "hello")]     // no DCS: the default alphabet
        [InlineData("06080400480069", "Hi")]         // UCS-2: the length counts octets
        public void StatusReportIsDecodedAndEncodedBack(string optional, string text)
        {
            // TP-SRQ and TP-MMS (no more messages), reference 42, recipient, SC time stamp, discharge time, status 0.
            byte[] pdu = Hex("262A0B911346610089F6" + Scts + "20806291731508" + "00" + optional);
            SmsStatusReport report = new SmsStatusReport(pdu, Smsc, 0x91);

            Assert.Equal("sms-status-report [number=31641600986 status=0 ref=42 " + text + "]", report.ToString());
            // Re-encoding must reproduce the parsed bytes exactly, optional fields included.
            Assert.Equal(pdu, report.getMessageData());
            Assert.True(report.getStatusReportQualifier());
            Assert.False(report.getMoreMessagesToSend());
        }

        [Fact]
        public void StatusReportWithoutRecipientAndTimeStampsIsEncoded()
        {
            SmsStatusReport report = new SmsStatusReport("+420603000000", false, true);
            report.setRecipientPhoneNumber("31641600986");
            // Setting null clears the recipient set just before, so the number prints empty.
            report.setRecipientPhoneNumber((string)null);
            report.setMessageReference(7);
            report.setStatus(0x40);
            // Parsing the encoding proves it is well formed and that it encodes back the same.
            SmsStatusReport parsed = new SmsStatusReport(report.getMessageData(), Smsc, 0x91);

            // Status 0x40 prints as decimal 64.
            Assert.Equal("sms-status-report [number= status=64 ref=7 ]", parsed.ToString());
            Assert.Equal(report.getMessageData(), parsed.getMessageData());
            Assert.True(parsed.getStatusReportQualifier());
        }

        [Fact]
        public void MalformedPduIsRefused()
        {
            // The report stops after the first time stamp, so the discharge time and status are
            // missing.
            byte[] report = Hex("062A0B911346610089F6" + Scts);
            // The user data is shorter than its length byte claims, and any ArgumentException
            // subtype is accepted.
            byte[] deliver = Hex(DeliverHead + "00" + Scts + "0CC8F71D");

            Assert.Throws<ArgumentOutOfRangeException>(() => new SmsStatusReport(report, Smsc, 0x91));
            Assert.ThrowsAny<ArgumentException>(() => new SmsDeliver(deliver, Smsc, 0x91));
            // This uses the same head with coding scheme byte 0C, which is refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => new SmsDeliver(Hex(DeliverHead + "0C" + Scts + "00"), Smsc, 0x91));
        }

        [Fact]
        public void TimeFieldsAreEncoded()
        {
            // Each field is two BCD digits with their nibbles swapped, and the zone byte is zero
            // for UTC.
            TimeAbsoluteFormat stamp = new TimeAbsoluteFormat(new DateTime(2026, 12, 13, 10, 5, 9, DateTimeKind.Utc));

            Assert.Equal(Hex("62213101509000"), stamp.getData());
            // Only the zone byte differs from the stamp above, and the text shows it in quarter
            // hours.
            Assert.EndsWith("15 min * -20.", new TimeAbsoluteFormat(Hex("6221310150900A")).ToString());
            // Relative times go in 5-minute steps at the short end, so 7 minutes rounds up to 10.
            Assert.Equal(10, TimeRelativeFormat.getTimeForMinutes(7).getTotalMinutes());
            // Two days, 2880 minutes, is kept exactly.
            Assert.Equal(2 * 1440, TimeRelativeFormat.getTimeForMinutes(2 * 1440).getTotalMinutes());
        }
    }
}
