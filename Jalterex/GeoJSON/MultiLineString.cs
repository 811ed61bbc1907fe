using System;
using System.Collections.Generic;

namespace Jalterex.GeoJSON {

    /// <summary>
    /// Multi line string.
    /// </summary>
    public class MultiLineString : GeoJsonObj, IGeometryObj {
        /// <summary>
        /// Holds the line strings in insertion order. Null entries are never added through
        /// AddLineString.
        /// </summary>
        private List<ILineString> _lineStringList = null;

        /// <summary>
        /// Initializes a new empty instance of the <see cref="MultiLineString"/> class.
        /// </summary>
        public MultiLineString() {
            this._lineStringList = new List<ILineString>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiLineString"/> class with the initial contents from a specified collection.
        /// </summary>
        /// <param name="lineStrings">Collection to copy.</param>
        /// <exception cref="ArgumentNullException">If <paramref name="lineStrings"/> is <c>null</c>.</exception>
        public MultiLineString(ICollection<ILineString> lineStrings) {
            if (lineStrings == null) {
                throw new
                    ArgumentNullException("lineStrings");
            }

            // This copies the collection, so later changes to the caller's collection do not
            // affect this instance. A null element inside the collection is not rejected.
            this._lineStringList = new List<ILineString>(lineStrings);
        }

        /// <summary>
        /// Gets a <see cref="GeoJsonObj"/> type.
        /// </summary>
        public override string type {
            get { return "MultiLineString"; }
        }

        /// <summary>
        /// Adds a <paramref name="lineString"/> to this multi line string.
        /// </summary>
        /// <param name="lineString">Linestring to add.</param>
        /// <exception cref="ArgumentNullException">If <paramref name="lineString"/> is <c>null</c>.</exception>
        public void AddLineString(ILineString lineString) {
            if (lineString == null) {
                throw
                    new ArgumentNullException("lineString");
            }

            this._lineStringList.Add(lineString);
        }

        /// <summary>
        /// Removes specifed <paramref name="lineString"/> from this multi line string.
        /// </summary>
        /// <param name="lineString">Specified linestring.</param>
        /// <returns><c>true</c> if <paramref name="lineString"/> successfully removed; otherwise returns <c>false</c>.
        /// This method also returns <c>false</c> if <paramref name="lineString"/> was not found in the current multi line string.</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="lineString"/> is <c>null</c>.</exception>
        public bool RemoveLineString(ILineString lineString) {
            if (lineString == null) {
                throw new
                    ArgumentNullException("lineString");
            }

            // Remove and Contains use the line string's own Equals, which is reference equality
            // unless it is overridden. Remove takes out only the first match.
            return this._lineStringList.Remove(lineString);
        }

        /// <summary>
        /// Checks whether multi line string contains specified <paramref name="lineString"/>.
        /// </summary>
        /// <param name="lineString">Specified linestring.</param>
        /// <returns><c>true</c> if <paramref name="lineString"/> was found in the current multi line string;
        /// otherwise return <c>false</c>.</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="lineString"/> is <c>null</c>.</exception>
        public bool ContainsLineString(ILineString lineString) {
            if (lineString == null) {
                throw new
                    ArgumentNullException("lineString");
            }

            return this._lineStringList.Contains(lineString);
        }

        /// <summary>
        /// Gets the coordinates as an array.
        /// </summary>
        public double[][][] coordinates {
            get {
                // Builds a new outer array on each call, one entry per line string, in the order
                // they were added. An empty instance returns an empty array. The inner arrays come
                // straight from each line string.
                double[][][] retValue = new double[this._lineStringList.Count][][];

                for (int i = 0; i < this._lineStringList.Count; i++) {
                    retValue[i] = this._lineStringList[i].coordinates;
                }

                return retValue;
            }
        }
    }
}
