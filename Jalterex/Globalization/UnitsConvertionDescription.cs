using System;

namespace Jalterex.Globalization
{
    /// <summary>
    /// Describes a convertion from one measurement unit to another.
    /// </summary>
    public class UnitsConvertionDescription
    {
        private Units sourceUnits;
        private Units destinationUnits;
        private UnitsConverterDelegate converter;

        /// <summary>
        /// The converter is stored as given. A null converter makes Convert throw
        /// NullReferenceException.
        /// </summary>
        public UnitsConvertionDescription(Units sourceUnits, Units destinationUnits, UnitsConverterDelegate converter)
        {
            this.sourceUnits = sourceUnits;
            this.destinationUnits = destinationUnits;
            this.converter = converter;
        }

        /// <summary>
        /// Units converted from.
        /// </summary>
        public Units SourceUnits
        {
            get { return sourceUnits; }
        }

        /// <summary>
        /// Units converted to.
        /// </summary>
        public Units DestinationUnits
        {
            get { return destinationUnits; }
        }

        /// <summary>
        /// Convertion function.
        /// </summary>
        public UnitsConverterDelegate Converter
        {
            get { return converter; }
        }

        /// <summary>
        /// Convert value from source units to destination units.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public double Convert(double source)
        {
            // The value is returned as the delegate computes it, with no rounding.
            return converter(source);
        }
    }
}
