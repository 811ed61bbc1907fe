/*
 * Event data that maps invalid values to corrected values and renders the map as a text report.
 * The constructor copies the given dictionary, so later changes the caller makes to its own
 * dictionary do not alter the report.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace AT1000Configurator.Protocol
{
    public class DataValidatedEventArgs : EventArgs
    {
        private Dictionary<string, string> validatedResponses;
        /// <summary>
        /// Takes the packet name from a corrected value shaped like P:name:value. The greedy name
        /// group runs to the last colon on the line, so P:a:b:c yields the name a:b.
        /// </summary>
        private Regex responseNameRegex =
            new Regex(@"P:(?<name>.*):.*$",
                         RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public DataValidatedEventArgs(Dictionary<string, string> validatedResponses)
        {
            this.validatedResponses = new Dictionary<string, string>(validatedResponses);
        }
        public override string ToString()
        {
            string report = string.Empty;
            foreach (string key in validatedResponses.Keys)
            {
                // Each key is the invalid value and its entry is the corrected one. Carriage
                // returns are stripped from both so each entry stays three lines. When the
                // corrected value has no match, the name is empty.
                report += string.Format("PACKET {0}\r\ninvalid value=   {1}\r\ncorrected value= {2}\r\n",
                                     responseNameRegex.Match(validatedResponses[key]).Groups["name"].Value,
                                     key.Replace("\r", ""),
                                     validatedResponses[key].Replace("\r", ""));
            }

            return report;
        }
    }
}
