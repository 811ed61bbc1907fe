using System;
using System.Collections.Generic;

namespace Jalterex.GeoJSON {

    /// <summary>
    /// Feature collection.
    /// </summary>
    public class FeatureCollection : GeoJsonObj, IFeatureCollection {
        /// <summary>
        /// Holds the features in insertion order. AddFeature rejects null, but the copying
        /// constructor does not check the elements it is given.
        /// </summary>
        private List<IFeature> _features = null;

        /// <summary>
        /// Initializes a new empty instance of the <see cref="FeatureCollection"/> class.
        /// </summary>
        public FeatureCollection() {
            this._features = new List<IFeature>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureCollection"/> class with the initial contents from specified <paramref name="features"/>.
        /// </summary>
        /// <param name="features">Collection to copy.</param>
        /// <exception cref="ArgumentNullException">If <paramref name="features"/> is <c>null</c>.</exception>
        public FeatureCollection(ICollection<IFeature> features) {
            if (features == null) {
                throw new ArgumentNullException("features");
            }

            // The list is copied, so the caller's collection can change afterwards without
            // affecting this instance.
            this._features = new List<IFeature>(features);
        }

        /// <summary>
        /// Gets the <see cref="GeoJsonObj"/> type.
        /// </summary>
        public override string type {
            get { return "FeatureCollection"; }
        }

        /// <summary>
        /// Gets array of <see cref="IFeature"/> in this feature collection.
        /// </summary>
        public virtual IFeature[] features {
            get {
                // Returns a new array on each call, so changing the array does not change the
                // collection. The features inside it are still shared.
                return this._features.ToArray();
            }
        }

        /// <summary>
        /// Adds <see cref="IFeature"/> <paramref name="f"/> the current feature collection.
        /// </summary>
        /// <param name="f">Any instance of <see cref="IFeature"/>.</param>
        /// <exception cref="ArgumentNullException">If <paramref name="f"/> is <c>null</c>.</exception>
        public void AddFeature(IFeature f) {
            if (f == null) {
                throw new ArgumentNullException("f");
            }

            this._features.Add(f);
        }

        /// <summary>
        /// Removes specified <see cref="IFeature"/> <paramref name="f"/> from the current collection.
        /// </summary>
        /// <param name="f">Any instance of <see cref="IFeature"/>.</param>
        /// <returns><c>true</c> if <paramref name="f"/> was removed; otherwise returns <c>false</c>. This method also returns <c>false</c> if <paramref name="f"/> wasn't found in the current collection.</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="f"/> is <c>null</c>.</exception>
        public bool RemoveFeature(IFeature f) {
            if (f == null) {
                throw new ArgumentNullException("f");
            }

            // Matching uses the feature's Equals, and only the first match is removed.
            return this._features.Remove(f);
        }

        /// <summary>
        /// Checks if the current feature collection contains specified <see cref="IFeature"/> <paramref name="f"/>.
        /// </summary>
        /// <param name="f">Any instance of <see cref="IFeature"/>.</param>
        /// <returns><c>true</c> if <paramref name="f"/> was found in the current feature collection; otherwise returns <c>false</c>.</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="f"/> is <c>null</c>.</exception>
        public bool ContainsFeature(IFeature f) {
            if (f == null) {
                throw new ArgumentNullException("f");
            }

            return this._features.Contains(f);
        }
    }
}
