using System;
using System.Collections.Generic;
using System.Text;
using Jalterex.Globalization;
using System.Globalization;
using Jalterex;
using Jalterex.Properties;

namespace Jalterex.Globalization {
    /// <summary>
    /// Converts from metric to display units, and from display units back to metric.
    /// </summary>
    public class DisplayUnitsConverter {

        /// <summary>
        /// Create a DisplayUnitsConverter for the specified measurement system.
        /// </summary>
        /// <param name="measurementSystem">Specify whether the display unit system is imperial, custom, or 
        /// the Locale's measurement system.</param>
        public DisplayUnitsConverter(MeasurementSystem measurementSystem) {
            this.measurementSystem = measurementSystem;

            // The inner converter always maps from Metric to the chosen system. Stored values are
            // therefore assumed to be metric.
            this.unitsConverter = new UnitsConverter(MeasurementSystem.Metric, measurementSystem);
        }

        /// <summary>
        /// Convert an actual distance in km to a displayable distance based on the 
        /// Jalterex.Globalization.DisplayUnitsConverter's desired MeasurementSystem.
        /// </summary>
        /// <param name="km">A distance in km.</param>
        /// <returns>A distance in display units.</returns>
        public double DisplayUnitsFromKm(object km) {
            // Null and DBNull both give 0.0, so a missing database value shows up as zero. Other
            // values are parsed with the invariant culture.
            if (km != null && km != DBNull.Value) {
                return DisplayUnitsFromKm(Convert.ToDouble(km, CultureInfo.InvariantCulture));
            }

            return 0.0;
        }

        /// <summary>
        /// Convert an actual distance in km to a displayable distance based on the 
        /// Jalterex.Globalization.DisplayUnitsConverter's desired MeasurementSystem.
        /// </summary>
        /// <param name="km">A distance in km.</param>
        /// <returns>A distance in display units.</returns>
        public double DisplayUnitsFromKm(double km) {
            // Only Imperial converts. Every other measurement system returns kilometres unchanged.
            if (measurementSystem == MeasurementSystem.Imperial) {
                return UnitsConverter.MiFromKm(km);
            }

            return km;
        }

        /// <summary>
        /// Convert a displayable distance in display units to an actual distance based on the 
        /// Jalterex.Globalization.DisplayUnitsConverter's desired MeasurementSystem.
        /// </summary>
        /// <param name="du">A distance in display units.</param>
        /// <returns>A distance in km.</returns>
        public double KmFromDisplayUnits(double du) {
            if (measurementSystem == MeasurementSystem.Imperial) {
                return UnitsConverter.KmFromMi(du);
            }

            return du;
        }

        /// <summary>
        /// Return the string format to be displayed representing the localized distance units string for the Jalterex.Globalization.DisplayUnitsConverter's 
        /// MeasurementSystem.
        /// </summary>
        /// <param name="format">A string representing a format into which the distance units should be inserted.</param>
        /// <returns>The formatted string.</returns>
        public string FormatDistanceUnits(string format) {
            // Units are inserted only when the format has exactly slot {0} and no slot {1}. Any
            // other format comes back untouched. A null format throws.
            if (format.Contains("{0}") && !format.Contains("{1}"))
                return String.Format(format, DistanceUnits);

            return format;
        }

        /// <summary>
        /// Return the localized distance units string for the Jalterex.Globalization.DisplayUnitsConverter's 
        /// MeasurementSystem.
        /// </summary>
        public string DistanceUnits {
            get {
                if (measurementSystem == MeasurementSystem.Imperial) {
                    return Properties.Resources.mi;
                }
                return Properties.Resources.Km;
            }
        }

        /// <summary>
        /// Return the string format to be displayed representing the localized speed units string for the Jalterex.Globalization.DisplayUnitsConverter's
        /// MeasurementSystem.
        /// </summary>
        /// <param name="format">A string representing a format into which the speed units should be inserted.</param>
        /// <returns>The formatted string.</returns>
        public string FormatSpeedUnits(string format) {
            if (format.Contains("{0}") && !format.Contains("{1}"))
                return String.Format(format, SpeedUnits);

            return format;
        }

        /// <summary>
        /// Return the localized speed units string for the Jalterex.Globalization.DisplayUnitsConverter's 
        /// MeasurementSystem.
        /// </summary>
        public string SpeedUnits {
            get {
                if (measurementSystem == MeasurementSystem.Imperial) {
                    return Properties.Resources.miph;
                }
                return Properties.Resources.kmph;
            }
        }

        /// <summary>
        /// Return the string format to be displayed representing the localized volume units string for the Jalterex.Globalization.DisplayUnitsConverter's
        /// MeasurementSystem.
        /// </summary>
        /// <param name="format">A string representing a format into which the volume units should be inserted.</param>
        /// <returns>The formatted string.</returns>
        public string FormatVolumeUnits(string format) {
            if (format.Contains("{0}") && !format.Contains("{1}"))
                return String.Format(format, VolumeUnits);

            return format;
        }

        /// <summary>
        /// Return the localized volume units string for the Jalterex.Globalization.DisplayUnitsConverter's
        /// MeasurementSystem.
        /// </summary>
        public string VolumeUnits {
            get {
                if (measurementSystem == MeasurementSystem.Imperial) {
                    return LocalizedUnitsStringFromUnits(Units.Gal);
                }
                return Properties.Resources.LiterAbbreviation;
            }
        }

        /// <summary>
        /// Convert a volume in L (a Double containing a value in L) to a displayable volume in display units based on the 
        /// Jalterex.Globalization.DisplayUnitsConverter's MeasurementSystem.
        /// </summary>
        /// <param name="l">A volume in L (a Double containing a value in L).</param>
        /// <returns>A volume in display units.</returns>
        public double DisplayUnitsFromL(object l) {
            if (l != null && l != DBNull.Value) {
                return DisplayUnitsFromL(Convert.ToDouble(l, CultureInfo.InvariantCulture));
            }

            return 0.0;
        }

        /// <summary>
        /// Convert a volume in L (a Double containing a value in L) to a displayable volume in display units based on the 
        /// Jalterex.Globalization.DisplayUnitsConverter's MeasurementSystem.
        /// </summary>
        /// <param name="l">A volume in L.</param>
        /// <returns>A volume in display units.</returns>
        public double DisplayUnitsFromL(double l) {
            if (measurementSystem == MeasurementSystem.Imperial) {
                return UnitsConverter.GalFromL(l);
            }
            return l;
        }

        /// <summary>
        /// Convert a volume in display units to an actual volume in L based on the 
        /// Jalterex.Globalization.DisplayUnitsConverter's MeasurementSystem.
        /// </summary>
        /// <param name="du">A volume in display units.</param>
        /// <returns>A volume in L.</returns>
        public double LFromDisplayUnits(double du) {
            if (measurementSystem == MeasurementSystem.Imperial) {
                return UnitsConverter.LFromGal(du);
            }

            return du;
        }

        /// <summary>
        /// Convert a fuel efficiency in L/100Km (a Double containing a value in L/100Km) to a displayable fuel efficiency in display units based on the 
        /// Jalterex.Globalization.DisplayUnitsConverter's MeasurementSystem.
        /// </summary>
        /// <param name="lp100Km">A fuel efficiency in L/100Km (a Double containing a value in L/100Km).</param>
        /// <returns>A fuel efficiency in display units.</returns>
        public double DisplayUnitsFromLp100Km(object lp100Km) {
            if (lp100Km != null && lp100Km != DBNull.Value) {
                return DisplayUnitsFromLp100Km(Convert.ToDouble(lp100Km, CultureInfo.InvariantCulture));
            }

            return 0.0;
        }

        /// <summary>
        /// Convert a fuel efficiency in L/100Km (a Double containing a value in L/100Km) to a displayable fuel efficiency in display units based on the 
        /// Jalterex.Globalization.DisplayUnitsConverter's MeasurementSystem.
        /// </summary>
        /// <param name="lp100Km">A fuel efficiency in L/100Km.</param>
        /// <returns>A fuel efficiency in display units.</returns>
        public double DisplayUnitsFromLp100Km(double lp100Km) {
            if (measurementSystem == MeasurementSystem.Imperial) {
                // Imperial returns miles per gallon, which is an inverse scale: a higher value
                // means lower fuel use, unlike L/100 km.
                return UnitsConverter.MpgFromLp100Km(lp100Km);
            }
            return lp100Km;
        }

        /// <summary>
        /// Convert a fuel efficiency in display units to an actual fuel efficiency in L/100Km based on the 
        /// Jalterex.Globalization.DisplayUnitsConverter's MeasurementSystem.
        /// </summary>
        /// <param name="du">A fuel efficiency in display units.</param>
        /// <returns>A fuel efficiency in L/100Km.</returns>
        public double Lp100KmFromDisplayUnits(double du) {
            if (measurementSystem == MeasurementSystem.Imperial) {
                return UnitsConverter.Lp100KmFromMpg(du);
            }

            return du;
        }

        /// <summary>
        /// Return the string format to be displayed representing the localized fuel efficiency units string for the Jalterex.Globalization.DisplayUnitsConverter's 
        /// MeasurementSystem.
        /// </summary>
        /// <param name="format">A string representing a format into which the fuel efficiency units should be inserted.</param>
        /// <returns>The formatted string.</returns>
        public string FormatFuelEfficiencyUnits(string format) {
            if (format.Contains("{0}") && !format.Contains("{1}"))
                return String.Format(format, FuelEfficiencyUnits);

            return format;
        }

        /// <summary>
        /// Return the localized fuel efficiency units string for the Jalterex.Globalization.DisplayUnitsConverter's 
        /// MeasurementSystem.
        /// </summary>
        public string FuelEfficiencyUnits {
            get {
                if (measurementSystem == MeasurementSystem.Imperial) {
                    return Properties.Resources.MilesPerGallonAbbreviation;
                }

                return Properties.Resources.LitersPer100KmAbbreviation;
            }
        }

        /// <summary>
        /// Return the UnitsConverter used by this DisplayUnitsConverter.
        /// </summary>
        public UnitsConverter UnitsConverter {
            get {
                return unitsConverter;
            }
        }

        /// <summary>
        /// Converts the source to display units as specified by the DisplayUnitsConverter's MeasurementSystem.
        /// </summary>
        /// <param name="sourceUnits">Source units</param>
        /// <param name="source"></param>
        /// <returns></returns>
        public double DisplayUnitsFrom(Units sourceUnits, double source) {
            double ret;
            // If the inner converter cannot convert, the source value is returned unchanged
            // instead of throwing.
            if (unitsConverter.TryConvert(sourceUnits, source, out ret)) {
                return ret;
            }

            return source;
        }

        /// <summary>
        /// Converts the source to display units as specified by the Jalterex.Globalization.DisplayUnitsConverter's MeasurementSystem.
        /// </summary>
        /// <param name="sourceUnitsString">Source units</param>
        /// <param name="source"></param>
        /// <returns></returns>
        public double DisplayUnitsFrom(string sourceUnitsString, double source) {
            Units sourceUnits;
            double ret = source;
            // No conversion happens when the unit string is "-", when the system is Metric, when
            // the string does not parse, or when it parses to Units.None. In all those cases the
            // source value is returned as given.
            if (!sourceUnitsString.Equals("-", StringComparison.OrdinalIgnoreCase) &&
              measurementSystem != MeasurementSystem.Metric && UnitsConverter.TryParseUnits(sourceUnitsString, out sourceUnits) && sourceUnits != Units.None) {
                ret = DisplayUnitsFrom(sourceUnits, source);
            }

            return ret;
        }

        /// <summary>
        /// Converts the source in display units as specified by the Jalterex.Globalization.DisplayUnitsConverter's MeasurementSystem
        /// to the destination units.
        /// </summary>
        /// <param name="source">Value in displayUnits.</param>
        /// <param name="destinationUnits">Destination units</param>
        /// <returns></returns>
        public double FromDisplayUnits(double source, Units destinationUnits) {
            double ret;
            if (unitsConverter.TryConvert(source, destinationUnits, out ret)) {
                return ret;
            }

            return source;
        }

        /// <summary>
        /// Converts the source in display units as specified by the Jalterex.Globalization.DisplayUnitsConverter's MeasurementSystem
        /// to the destination units.
        /// </summary>
        /// <param name="source">Value in displayUnits.</param>
        /// <param name="destinationUnitsString">Destination units</param>
        /// <returns></returns>
        public double FromDisplayUnits(double source, string destinationUnitsString) {
            Units destinationUnits;
            double ret = source;
            // This applies the same skip rules as DisplayUnitsFrom(string, double), but in the
            // reverse direction.
            if (!destinationUnitsString.Equals("-", StringComparison.OrdinalIgnoreCase) &&
              measurementSystem != MeasurementSystem.Metric && UnitsConverter.TryParseUnits(destinationUnitsString, out destinationUnits) && destinationUnits != Units.None) {
                ret = FromDisplayUnits(source, destinationUnits);
            }

            return ret;
        }

        static Dictionary<Units, string> localizedUnitNameKeys;

        /// <summary>
        /// These map units to resource key names in Properties.Resources. Any Units value not
        /// listed here makes LocalizedUnitsStringFromUnits throw KeyNotFoundException rather than
        /// return null.
        /// </summary>
        static DisplayUnitsConverter() {
            //Definition of Localized Unit Name Keys
            localizedUnitNameKeys = new Dictionary<Units, string>();
            localizedUnitNameKeys[Units.Gal] = "GallonAbbreviation";
            localizedUnitNameKeys[Units.Km] = "Km";
            localizedUnitNameKeys[Units.Kmph] = "kmph";
            localizedUnitNameKeys[Units.L] = "LiterAbbreviation";
            localizedUnitNameKeys[Units.Lp100km] = "LitersPer100KmAbbreviation";
            localizedUnitNameKeys[Units.Mi] = "mi";
            localizedUnitNameKeys[Units.Mpg] = "MilesPerGallonAbbreviation";
            localizedUnitNameKeys[Units.Mph] = "miph";
        }

        /// <summary>
        /// Converts the Units parameter to its localized unit string.
        /// </summary>
        /// <returns>The localized unit string representation of the Units parameter. Returns
        /// null if not found.</returns>
        public string LocalizedUnitsStringFromUnits(Units units) {
            // A key that is in the table but missing from the resources gives null. A unit that is
            // not in the table throws.
            return Resources.ResourceManager.GetString(localizedUnitNameKeys[units]);
        }

        /// <summary>
        /// Converts the metric unit string parameter to a localized unit string representation.
        /// </summary>
        /// <param name="metricUnitsString">Symbolic metric unit (e.g. "km", "kmph", etc.)</param>
        /// <returns>The localized unit string representation of the symbolic unit.</returns>
        public string DisplayLocalizedUnitsStringFromMetricUnitsString(string metricUnitsString) {
            string ret = metricUnitsString;

            Units sourceUnit;
            // If the string is "-" or does not parse, it is returned as given. If it parses but no
            // destination unit exists, the input string is also returned unchanged.
            if (!metricUnitsString.Equals("-", StringComparison.OrdinalIgnoreCase) && UnitsConverter.TryParseUnits(metricUnitsString, out sourceUnit)) {
                Units destinationUnits = unitsConverter.FindDestinationUnits(sourceUnit);
                if (destinationUnits != Units.None)
                    ret = LocalizedUnitsStringFromUnits(destinationUnits);
            }

            return ret;
        }

        MeasurementSystem measurementSystem;
        UnitsConverter unitsConverter;
    }
}
