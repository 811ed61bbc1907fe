using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Jalterex.Utils
{
    public sealed class StringUtils
    {
		// separates url to server name and the rest part of url
        private static string urlPattern = 
			@"^((?<protocol>\w+)://)?(?<server>[^/\n:]+)(?<port>:\d+)?(/)?(?<virtual>[^\n]+)?";
        private static Regex urlRegex = new Regex(urlPattern, RegexOptions.Compiled);

		private StringUtils()
		{
			
		}
	
        /// <summary>
        /// Parses server from url.
        /// </summary>
        /// <param name="fullUrl">the url.</param>
        /// <returns>string with url of exacly server name.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055:UriReturnValuesShouldNotBeStrings")] 
        public static string ParseServerFromUrl(string fullUrl)
        {
            return urlRegex.Match(fullUrl).Result("${server}"); 
        }

        /// <summary>
        /// Parses url to build a base url string: protocol://server:port
        /// </summary>
        /// <param name="fullUrl">the url.</param>
        /// <returns>string with url to full any webservice server.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055:UriReturnValuesShouldNotBeStrings")] 
        public static string ParseBaseUrl(string fullUrl)
        {
            // Without a scheme the result starts with "://", e.g. "host:81/x" gives "://host:81".
            return urlRegex.Match(fullUrl).Result("${protocol}://${server}${port}");
        }

        /// <summary>
        /// Parses url to get a virtual folder.
        /// </summary>
        /// <param name="fullUrl">the url.</param>
        /// <returns>string with the virtual folder.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055:UriReturnValuesShouldNotBeStrings")] 
        public static string ParseVirtualUrl(string fullUrl)
        {
            return urlRegex.Match(fullUrl).Result("${virtual}"); 
        }
		
		/// <summary>
		/// Parse protocol from url.
		/// </summary>
		/// <param name="fullUrl">
		/// The url.
		/// </param>
		/// <returns>
		/// string with protocol.
		/// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055:UriReturnValuesShouldNotBeStrings")] 
        public static string ParseProtocolFromUrl(string fullUrl)
        {
            return urlRegex.Match(fullUrl).Result("${protocol}");
        }
		
		/// <summary>
		/// Parse port from url.
		/// </summary>
		/// <param name="fullUrl">
		/// The given url address.
		/// </param>
		/// <returns>
		/// Parsed port.
		/// </returns>
		public static int ParsePortFromUrl(string fullUrl)
		{
			int port = 0;
			// Returns 0 when the pattern does not match, when there is no port, or when the digits
			// overflow int.
			if (urlRegex.IsMatch(fullUrl))
			{
				string portString = urlRegex.Match(fullUrl).Result("${port}");
				if (portString.StartsWith(":", StringComparison.CurrentCulture)) {
					portString = portString.TrimStart(new char[] {':'});	
				}
				
				int.TryParse(portString, out port);
			}
			
			return port;
		}
		
		/// <summary>
		/// Build full url from partial passed url.
		/// </summary>
		/// <param name="partialUrl">
		/// The partial url.
		/// </param>
		/// <param name="defaultProtocol">
		/// The default protocol.
		/// </param>
		/// <param name="defaultPort">
		/// The default port. value is only used if url not contain port.
		/// </param>
		/// <param name="defaultVirtualUrl">
		/// The default virtual url. value is only used if url not contain virtual path.
		/// </param>
		/// <returns>
		/// Builded url.
		/// </returns>
		public static string BuildFullUrl(string partialUrl, string defaultProtocol, int defaultPort, string defaultVirtualUrl)
        {
            string result = string.Empty;

            // The default protocol supplies only the scheme name. The "://" comes from the next
            // Result, which emits it even when the input had no protocol.
            if (ParseProtocolFromUrl(partialUrl).Length == 0)
            {
                result += defaultProtocol;
            }    
		
            result += urlRegex.Match(partialUrl).Result("${protocol}://${server}");
            // An explicit ":0" counts as no port, so a nonzero default replaces it.
            if (ParsePortFromUrl(partialUrl) == 0 && defaultPort != 0)
            {
				result += ":" + defaultPort;
			}
            else
			{
                result += urlRegex.Match(partialUrl).Result("${port}");
			}
			if (ParseVirtualUrl(partialUrl).Length == 0)
            {
                result = result + "/" + defaultVirtualUrl;
            }
            else
            {
                result += urlRegex.Match(partialUrl).Result("/${virtual}");
            }
            
			return result;
        } 

		/// <summary>
		/// Replace port in url with given port.
		/// </summary>
		/// <param name="url">
		/// The fullUrl.
		/// </param>
		/// <param name="port">
		/// The required port.
		/// </param>
		public static string ReplacePortInUrl(string url, int port)
		{
			string result;
			
			Match match = urlRegex.Match(url);
			string portInUrl = match.Result("${port}");
			// if not found, return build url
			if (portInUrl == string.Empty)
			{
				result = BuildFullUrl(url, string.Empty, port, string.Empty);
			}
			else
			{
				// Otherwise the existing port text, colon included, is swapped for the new one where
				// the regex found it.
				Group portGroup = match.Groups["port"];
				result = url.Remove(portGroup.Index, portGroup.Length).Insert(portGroup.Index, ":" + port);
			}
			
			return result;
		}
				
		/// <summary>
		/// Form string from time spam.
		/// </summary>
		/// <param name="timeSpan">
		/// The time span.
		/// </param>
		/// <returns>
		/// String representaton of time span.
		/// </returns>
		public static string StringFromTimeSpan(TimeSpan timeSpan)
		{
		    string result;
		    // Days appear only when positive, and seconds are dropped. 1 day 2 h 5 min gives
		    // "1.2:05", and 2 h 5 min gives "2:05".
		    if (timeSpan.Days > 0)
		    {
	            result = string.Format(CultureInfo.InvariantCulture, 
						"{0}.{1}:{2:00}", timeSpan.Days, timeSpan.Hours, timeSpan.Minutes);
		    }
		    else
		    {
		        result = string.Format(CultureInfo.InvariantCulture, 
						"{0}:{1:00}", timeSpan.Hours, timeSpan.Minutes);
		    }
		    return result;
		}

		/// <summary>
		/// Replace invalid file name characters in given file name
		/// </summary>
		/// <param name="fileName">
		/// The file name.
		/// </param>
		/// <param name="ch">
		/// The character to replace invalid chars wiht.
		/// </param>
		/// <returns>
		/// Cleared file name
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// If <see cref="fileName"/> is null.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// If <see cref="ch"/> is invalid char.
		/// </exception>
		public static string ReplaceInvalidFileNameChars(string fileName, char ch)
		{
			if (fileName == null) {
				throw new ArgumentNullException("fileName");
			}
			
			char[] invalidChars = Path.GetInvalidFileNameChars();
			// A replacement that is itself invalid would leave invalid characters in the result,
			// so it is refused up front.
			if (Array.IndexOf<char>(invalidChars, ch) != -1) {
				throw new ArgumentException("Invalid file name character", "ch");
			}
			
			string result = fileName;
			for (int i = 0; i < invalidChars.Length; i++) {
				result = result.Replace(invalidChars[i], ch);
			}
			
			return result;
		}
    }
}
