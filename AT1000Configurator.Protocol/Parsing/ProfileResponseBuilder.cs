/*
 * Splits incoming text into profile packets and queues each one as a ProfileResponse, so they can
 * be retrieved in arrival order. TryBuild scans the whole input on each call and returns true when
 * it finds any packet. Callers then drain the queue with HasProfileResponse and
 * GetProfileResponse.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace AT1000Configurator.Protocol.Parsing
{
    internal class ProfileResponseBuilder
    {
        /// <summary>
        /// Each packet is "P:name:" followed by characters, or none, up to the end token; the group
        /// repeats per character, so only the last one is captured.
        /// </summary>
        private static readonly string _ProfilePacketPattern = 
            string.Format(
                Globalization.FormatProvider, 
                @"P:(\w+|\w+_\w+|P:Version):([^{0}])*{0}", 
                Constants.ResponsePacketEndToken);

        private static readonly Regex _ProfilePacketRegex = new Regex(_ProfilePacketPattern,
            RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private Queue<ProfileResponse> _responses;

        public ProfileResponseBuilder()
        {
            _responses = new Queue<ProfileResponse>();
        }
        public bool TryBuild(string input)
        {
            // Text outside a complete packet, such as a fragment with no end token, is ignored and
            // is not kept for the next call.
            MatchCollection packetMatches = _ProfilePacketRegex.Matches(input);
            if (packetMatches.Count > 0)
            {
                foreach (Match packetMatch in packetMatches)
                {
                    if (packetMatch.Success)
                    {
                        _responses.Enqueue(new ProfileResponse(packetMatch.Value));
                    }
                }
                return true;
            }
            return false;
        }

        public ProfileResponse GetProfileResponse()
        {
            // Dequeue throws InvalidOperationException on an empty queue, so check
            // HasProfileResponse first.
            return _responses.Dequeue();
        }
        public bool HasProfileResponse
        {
            get
            {
                return _responses.Count > 0;
            }
        }
    }
}
