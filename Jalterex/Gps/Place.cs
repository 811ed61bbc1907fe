using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Jalterex.Gps
{
	/// <summary>
	/// Represents abstract geographical place, like
	/// country, city or street.
	/// </summary>
	public class Place : IGpsLocation
	{
		const string toStringDelimiter = ", ";
		const string distanceStringFormat = "{0} ({1:0.0})";
		const string distanceMark = "d";
		/// <summary>
		/// Matches each {...} token and puts the text between the braces in the "format" group;
		/// "{3:d}" gives "3:d".
		/// </summary>
		const string formatRegexString = @"\{(?<format>[^\}]*)\}";

		double latitude;
		double longitude;
		// altitude
		int altitude;

		ICollection<PlaceField> fields = new Collection<PlaceField>();
		Regex formatRegex = new Regex(formatRegexString, RegexOptions.Compiled);

		/// <summary>
		/// location must not be null. Only latitude and longitude are copied, so altitude stays 0
		/// and there are no fields.
		/// </summary>
		public Place(IGpsLocation location)
		{
			this.latitude = location.Lat;
			this.longitude = location.Long;
		}

		public Place() { }

		/// <summary>
		/// All fields within this place.
		/// </summary>
		public ICollection<PlaceField> Fields
		{
			get { return fields; }
			set { fields = value; }
		}

		#region IGpsLocation members

		public double Lat
		{
			get { return latitude; }
			set { latitude = value; }
		}

		public double Long
		{
			get { return longitude; }
			set { longitude = value; }
		}

		// from IGpsLocation ...
		public int Alt
		{
			get { return altitude; }
			set { altitude = value; }
		}

		#endregion

		/// <summary>
		/// Find the first field of specified type.
		/// </summary>
		public PlaceField FindFirst(PlaceFieldType type)
		{
			foreach (PlaceField field in fields)
			{
				if (field.Type == type)
				{
					return field;
				}
			}
			return null;
		}

		/// <summary>
		/// Find the nearest field of specified type.
		/// </summary>
		public PlaceField FindNearest(PlaceFieldType type)
		{
			PlaceField nearest = null;
			foreach (PlaceField field in fields)
			{
				if (field.Type == type)
				{
					if (nearest != null)
					{
						if (field.Distance < nearest.Distance)
						{
							nearest = field;
						}
					}
					else
					{
						nearest = field;
					}
				}
			}
			return nearest;
		}

		/// <summary>
		/// Find closest field of specified types.
		/// </summary>
		public PlaceField FindNearest(PlaceFieldType type1, PlaceFieldType type2)
		{
			PlaceField nearest = null;
			PlaceField nearest1 = FindNearest(type1);
			PlaceField nearest2 = FindNearest(type2);

			if (nearest1 != null && nearest2 != null)
			{
				// On equal distance the type1 field wins.
				nearest = nearest1.Distance <= nearest2.Distance ? nearest1 : nearest2;;
			}
			else if (nearest1 != null)
			{
				nearest = nearest1;
			}
			else if (nearest2 != null)
			{
				nearest = nearest2;
			}

			return nearest;
		}

		/// <summary>
		/// Find all fields of specified type.
		/// </summary>
		public Collection<PlaceField> FindAll(PlaceFieldType type)
		{
			Collection<PlaceField> result = new Collection<PlaceField>();
			foreach (PlaceField field in fields)
			{
				if (field.Type == type)
				{
					result.Add(field);
				}
			}
			return result;
		}

		/// <summary>
		/// Merge fields of specified place into this place instance.
		/// </summary>
		public void Merge(Place other)
		{
			if (other == null) throw new ArgumentNullException("other");
			foreach (PlaceField field in other.Fields)
			{
				this.Fields.Add(field);
			}
		}

		/// <summary>
		/// Formats place according to the specified pattern.
		/// </summary>
		/// <param name="format">Format string to use for formating</param>
		/// <returns>Formatted string</returns>
		public string ToString(string format)
		{
			// Each {...} token is replaced in turn. "{s}" becomes ", ". Any other token is reduced
			// by preFormat to a type code, where a leading '&' adds the parent name and ":d" adds
			// the distance. Every field of that type is then written, joined by ", ".
			MatchCollection matches = formatRegex.Matches(format);

			foreach (Match match in matches)
			{
				StringBuilder strBuilder = new StringBuilder();
				if (match.Groups["format"].Value == "s")
				{
					// separator
					strBuilder.Append(toStringDelimiter);
				}
				else
				{
					// look for char '|' delimiter, if we find it, split the string by it.
					// for example, we have arguments: 2&18|2, |3 (empty+district)
					// first we try to find 2&18, if its not found or value is empty, we use second 2, etc.
					string preFormatedString = preFormat(match.Groups["format"].Value);

					// An empty result from preFormat replaces the token with an empty string.
					if (!string.IsNullOrEmpty(preFormatedString))
					{
						string[] formatStrings = preFormatedString.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
						if (formatStrings.Length > 0)
						{
							preFormatedString = formatStrings[0];
							bool showDistance;
							if (formatStrings.Length > 1 && formatStrings[1] == distanceMark)
							{
								showDistance = true;
							}
							else
							{
								showDistance = false;
							}

							bool addParentName;
							if (preFormatedString.StartsWith("&"))
							{
								addParentName = true;
								preFormatedString = preFormatedString.TrimStart(new char[] { '&' });
							}
							else
							{
								addParentName = false;
							}


							int typeCode;
							// A non-numeric code leaves typeCode at 0, so fields of type 0 are
							// used.
							int.TryParse(preFormatedString, NumberStyles.Integer, CultureInfo.InvariantCulture, out typeCode);
							// if no field of specified type is found, skip to next match

							Collection<PlaceField> fields = FindAll((PlaceFieldType)typeCode);

							foreach (PlaceField field in fields)
							{
								if (strBuilder.Length > 0)
								{
									// mark place field delimiter only in case of multiple fields
									strBuilder.Append(toStringDelimiter);
								}
								if (addParentName && field.Parent != null)
								{
									strBuilder.Append(field.Parent.Name);

									if (strBuilder.Length > 0)
									{
										strBuilder.Append(" ");
									}
								}
								if ((!addParentName && !(addParentName && field.Parent == null)) || (addParentName && field.Parent != null))
								{
									if (showDistance == true)
									{
										// With ":d", a field "Main St" at distance 2.34 prints
										// "Main St (2.3)".
										strBuilder.Append(string.Format(CultureInfo.InvariantCulture, distanceStringFormat, field.Name, field.Distance));
									}
									else
									{
										strBuilder.Append(field.Name);
									}
								}
							}
						}
					}
				}
				// Replace swaps every occurrence of the token text, so a token repeated in the
				// pattern is filled by its first match and later matches change nothing.
				format = format.Replace(match.Value, strBuilder.ToString());
			}

			return format;
		}

		/// <summary>
		/// Reduces a token with '|' or '~' alternatives and "a&amp;b" parent references to one
		/// token for ToString. A ":d" found anywhere is added back once at the end.
		/// </summary>
		private string preFormat(string format)
		{
			string value = string.Empty;
			string[] valueFormats = new string[0];
			string[] valueTypes;

			PlaceField parent = null;
			string symbol = string.Empty;
			bool nameFormatComplete;
			int typeInt;
			Collection<PlaceField> fields;

			bool showDistance = false;

			if (format.Contains("|"))
			{
				valueFormats = format.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			}
			else if (format.Contains("~"))
			{
				if (format.EndsWith(":d"))
				{
					showDistance = true;
					// TrimEnd strips every trailing ':' and 'd' character, not just the suffix;
					// "12:d" becomes "12".
					format = format.TrimEnd(new char[] { ':', 'd' });
				}

				valueFormats = format.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
				// With '~', only the alternative returned by findNearestPlace is kept.
				symbol = findNearestPlace(valueFormats);
				valueFormats = new string[] { symbol };
			}
			else
			{
				if (format.EndsWith(":d"))
				{
					showDistance = true;
					format = format.TrimEnd(new char[] { ':', 'd' });
				}

				valueFormats = new string[] { format };
			}

			for (int i = 0; i < valueFormats.Length; i++)
			{
				value = valueFormats[i];
				nameFormatComplete = true;

				if (value.EndsWith(":d"))
				{
					showDistance = true;
					value = value.TrimEnd(new char[] { ':', 'd' });
				}

				if (value.Contains("|") ||
					value.Contains("~"))
				{
					value = preFormat(value);
				}

				if (value.TrimStart(new char[] { '&' }).Contains("&"))
				{
					valueTypes = value.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
					if (valueTypes.Length > 1)
					{
						value = valueTypes[0];
						// In "a&b", b is the parent type and must be an integer, or int.Parse
						// throws. A missing or unnamed parent of that type empties this
						// alternative and the search goes on to the next.
						parent = FindFirst((PlaceFieldType)int.Parse(valueTypes[1], CultureInfo.InvariantCulture));
						if (parent == null || string.IsNullOrEmpty(parent.Name))
						{
							value = string.Empty;
							nameFormatComplete = false;
						}
					}
				}

				typeInt = 0;
				// A leading '&' is ignored when reading the type code.
				if (int.TryParse(value.TrimStart(new char[] { '&' }), NumberStyles.Integer, CultureInfo.InvariantCulture, out typeInt))
				{
					fields = FindAll((PlaceFieldType)typeInt);
					// a found type completes the name; a missing one empties the value and the
					// search goes on to the next alternative
					if (fields.Count == 0)
					{
						value = string.Empty;
						nameFormatComplete = false;
					}
				}

				if (nameFormatComplete)
				{
					// do not serach format complete
					break;
				}
			}

			if (showDistance)
			{
				value += ":d";
			}

			return value;
		}

		/// <summary>
		/// Every alternative must parse as an integer type code. The alternative whose type has the
		/// nearest field is chosen, and on equal distance the earlier one stays.
		/// </summary>
		private string findNearestPlace(string[] typeFormats)
		{
			int formatedType;
			int index = -1;
			PlaceField nearestPlace = null;
			PlaceField compairPlace = null;

			formatedType = typeFromFormatingString(typeFormats[0]);
			if (formatedType != -1)
			{
				nearestPlace = FindNearest((PlaceFieldType)formatedType);
				index = 0;
			}

			for (int i = 1; i < typeFormats.Length; i++)
			{
				formatedType = typeFromFormatingString(typeFormats[i]);
				if (formatedType != -1)
				{
					compairPlace = FindNearest((PlaceFieldType)formatedType);
					if (nearestPlace == null || (compairPlace != null && nearestPlace.Distance > compairPlace.Distance))
					{
						nearestPlace = compairPlace;
						index = i;
					}
				}
			}

			// check if we include street parent name
			if (nearestPlace != null && nearestPlace.Type == PlaceFieldType.Street)
			{
				// for streets we need only fields where street-address delimiter is available
				compairPlace = FindNearest(PlaceFieldType.Address);
				// When a Street wins, a nearest Address whose parent name equals that street takes
				// its place, but only if an alternative with type code 9 exists.
				int indexWithAddress = indexOfType(typeFormats, (int)PlaceFieldType.Address);
				if (compairPlace != null && compairPlace.Parent != null && compairPlace.Parent.Name == nearestPlace.Name &&
					indexWithAddress != -1 // check if point countain address close enought to main point
					)
				{
					nearestPlace = compairPlace;
					index = indexWithAddress;
				}
			}

			if (index != -1)
			{
				return typeFormats[index];
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Reads the type code before any '&amp;', so "&amp;5" and "5&amp;7" both give 5.
		/// Non-numeric text throws FormatException.
		/// </summary>
		private static int typeFromFormatingString(string formatedTypeString)
		{
			int id = -1;
			if (formatedTypeString.StartsWith("&"))
			{
				id = int.Parse(formatedTypeString.TrimStart(new char[] { '&' }), CultureInfo.InvariantCulture);
			}
			else if (formatedTypeString.Contains("&"))
			{
				id = int.Parse(formatedTypeString.Substring(0, formatedTypeString.IndexOf("&")), CultureInfo.InvariantCulture);
			}
			else
			{
				id = int.Parse(formatedTypeString, CultureInfo.InvariantCulture);
			}
			return id;
		}

		/// <summary>
		/// Returns the index of the first alternative with the given type code, or -1.
		/// </summary>
		private static int indexOfType(string[] typeFormats, int type)
		{
			for (int i = 0; i < typeFormats.Length; i++)
			{
				if (type == typeFromFormatingString(typeFormats[i]))
				{
					return i;
				}
			}
			return -1;
		}

	}
}
