/*
 * Converts values between metric and imperial units for distance, speed, volume and fuel economy.
 * A static table, filled once, maps each unit to one description that holds its target unit and
 * its conversion function. An instance stores a source and a destination measurement system, and
 * these only decide whether the table can be used at all. The direction of a conversion comes from
 * the unit being looked up. The TryConvert overload that takes destination units first finds the
 * matching source unit with FindSourceUnits, then uses the lookup by source unit.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace Jalterex.Globalization
{
    /// <summary>
    /// Measurement units convertion.
    /// </summary>
    public class UnitsConverter
    {
        public const double KILOMETERS_PER_MILE = 1.609344;
        public const double LITERS_PER_GALLON = 4.54609;
        /// <summary>
        /// Both fuel-economy conversions divide this constant by the input, so the same formula
        /// works in each direction. For example, 5 L/100km gives 282.48 / 5 ≈ 56.5 mpg, and 56.5
        /// mpg gives about 5 L/100km.
        /// </summary>
        public const double MPG_PER_LP100KM = 282.48093627967;

        /// <summary>
        /// The table is keyed by source unit and each unit appears once, so both directions of
        /// every pair live in the same table. Each destination unit also appears exactly once.
        /// </summary>
        private static Dictionary<Units, UnitsConvertionDescription> metricImperialUnitsConvertions;

        private MeasurementSystem sourceSystem;
        private MeasurementSystem destinationSystem;

        static UnitsConverter()
        {
            metricImperialUnitsConvertions = new Dictionary<Units, UnitsConvertionDescription>();
            metricImperialUnitsConvertions[Units.Km] = new UnitsConvertionDescription(Units.Km, Units.Mi, new UnitsConverterDelegate(UnitsConverter.MiFromKm));
            metricImperialUnitsConvertions[Units.Mi] = new UnitsConvertionDescription(Units.Mi, Units.Km, new UnitsConverterDelegate(UnitsConverter.KmFromMi));

            // Speeds reuse the distance functions because the per-hour part is the same on both
            // sides. For example, 100 Kmph gives 100 / 1.609344 ≈ 62.14 Mph.
            metricImperialUnitsConvertions[Units.Kmph] = new UnitsConvertionDescription(Units.Kmph, Units.Mph, new UnitsConverterDelegate(UnitsConverter.MiFromKm));
            metricImperialUnitsConvertions[Units.Mph] = new UnitsConvertionDescription(Units.Mph, Units.Kmph, new UnitsConverterDelegate(UnitsConverter.KmFromMi));

            metricImperialUnitsConvertions[Units.L] = new UnitsConvertionDescription(Units.L, Units.Gal, new UnitsConverterDelegate(UnitsConverter.GalFromL));
            metricImperialUnitsConvertions[Units.Gal] = new UnitsConvertionDescription(Units.Gal, Units.L, new UnitsConverterDelegate(UnitsConverter.LFromGal));

            metricImperialUnitsConvertions[Units.Lp100km] = new UnitsConvertionDescription(Units.Lp100km, Units.Mpg, new UnitsConverterDelegate(UnitsConverter.MpgFromLp100Km));
            metricImperialUnitsConvertions[Units.Mpg] = new UnitsConvertionDescription(Units.Mpg, Units.Lp100km, new UnitsConverterDelegate(UnitsConverter.Lp100KmFromMpg));
        }

        public UnitsConverter(MeasurementSystem sourceSystem, MeasurementSystem destinationSystem)
        {
            this.sourceSystem = sourceSystem;
            this.destinationSystem = destinationSystem;
        }

        /// <summary>
        /// Convert kilometers to miles.
        /// </summary>
        /// <param name="km"></param>
        /// <returns></returns>
        public static double MiFromKm(double km)
        {
            // For example, 10 km gives about 6.2137 mi.
            return km / KILOMETERS_PER_MILE;
        }

        /// <summary>
        /// Convert milex to kilometers.
        /// </summary>
        /// <param name="mi"></param>
        /// <returns></returns>
        public static double KmFromMi(double mi)
        {
            return mi * KILOMETERS_PER_MILE;
        }

        /// <summary>
        /// Convert liters to gallons.
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        public static double GalFromL(double l)
        {
            // For example, 10 L gives 10 / 4.54609 ≈ 2.1997 gal.
            return l / LITERS_PER_GALLON;
        }

        /// <summary>
        /// Convert gallons to liters.
        /// </summary>
        /// <param name="gal"></param>
        /// <returns></returns>
        public static double LFromGal(double gal)
        {
            return gal * LITERS_PER_GALLON;
        }

        /// <summary>
        /// Convert liter per 100 kilometers to miles per gallon.
        /// </summary>
        /// <param name="lp100Km"></param>
        /// <returns></returns>
        public static double MpgFromLp100Km(double lp100Km)
        {
            // Zero returns 0 instead of the infinity that a double division by zero would give.
            // Negative inputs are not checked and give negative results.
            if (lp100Km != 0)
            {
                return MPG_PER_LP100KM / lp100Km;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Convert miles per gallon to liters per 100 kilometers.
        /// </summary>
        /// <param name="mpg"></param>
        /// <returns></returns>
        public static double Lp100KmFromMpg(double mpg)
        {
            if (mpg != 0)
            {
                // Zero returns 0 here too, for the same reason as in MpgFromLp100Km.
                return MPG_PER_LP100KM / mpg;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Try parse string representing units.
        /// </summary>
        /// <param name="unitsString"></param>
        /// <param name="units"></param>
        /// <returns></returns>
        public static bool TryParseUnits(string unitsString, out Units units)
        {
            // On failure units stays None, so callers can test the result against None as well as
            // the return value.
            units = Units.None;

            object endValue;

            if (EnumHelper.TryParseEnumValueOf(unitsString, typeof(Units), out endValue))
            {
                units = (Units)endValue;
                return true;
            }
            return false;
        }
    

        /// <summary>
        /// Try convert one measurement unit to another.
        /// </summary>
        /// <param name="sourceUnits"></param>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public bool TryConvert(Units sourceUnits, double source, out double destination)
        {
            // destination is 0 whenever false is returned.
            destination = 0;

            if (convertions != null)
            {
                // The unit alone decides the direction. A converter built for Metric to Imperial
                // will also convert Mi to Km, because the systems only switch the table on or off.
                if (convertions.ContainsKey(sourceUnits))
                {
                    destination = convertions[sourceUnits].Convert(source);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Try convert one measurement unit to another.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destinationUnits"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public bool TryConvert(double source, Units destinationUnits, out double destination)
        {
            destination = 0;


            // This is a reverse lookup. For example, Mph as the destination finds the entry whose
            // target is Mph, which gives Kmph as the source, and the value is then converted with
            // MiFromKm.
            Units sourceUnits = FindSourceUnits(destinationUnits);
            if (sourceUnits != Units.None)
            {
                if (convertions != null)
                {
                    if (TryConvert(sourceUnits, source, out destination))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Units convertion dictionary.
        /// </summary>
        private Dictionary<Units, UnitsConvertionDescription> convertions
        {
            get
            {
                // && binds more tightly than ||, so this reads as the pair Metric to Imperial or
                // the pair Imperial to Metric. Any other pair, such as Metric to Metric, gets
                // null, and every lookup then fails.
                if ((sourceSystem == MeasurementSystem.Metric) && (destinationSystem == MeasurementSystem.Imperial) ||
                    (destinationSystem == MeasurementSystem.Metric) && (sourceSystem == MeasurementSystem.Imperial))
                {
                    return metricImperialUnitsConvertions;
                }
                return null;
            }
        }

        /// <summary>
        /// Find destination units based on source units.
        /// </summary>
        /// <param name="sourceUnits"></param>
        /// <returns></returns>
        public Units FindDestinationUnits(Units sourceUnits)
        {
            if (convertions != null)
            {
                if (convertions.ContainsKey(sourceUnits))
                {
                    return convertions[sourceUnits].DestinationUnits;
                }
            }

            return Units.None;
        }

        /// <summary>
        /// Find source units based on destination.
        /// </summary>
        /// <param name="destinationUnits"></param>
        /// <returns></returns>
        public Units FindSourceUnits(Units destinationUnits)
        {
            if (convertions != null)
            {
                // This scans the table linearly. Each destination unit appears in only one entry,
                // so the first match is the only match, whatever the order in which the dictionary
                // is enumerated.
                foreach (UnitsConvertionDescription description in convertions.Values)
                {
                    if (description.DestinationUnits == destinationUnits)
                    {
                        return description.SourceUnits;
                    }
                }
            }

            return Units.None;
        }
    }
}
