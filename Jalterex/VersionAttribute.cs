using System;

namespace Jalterex
{
    /// <summary>
    /// Represents custom application version attribute
    /// </summary>
    public sealed class VersionAttribute : Attribute
    {
        private Version _version;

        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="version">Version in string</param>
        public VersionAttribute(string version)
        {
            // System.Version parsing throws on null or malformed text. Components left out stay
            // -1, for example "1.2" has Build -1.
            _version = new Version(version);
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="major">Major version</param>
        /// <param name="minor">Minor version</param>
        public VersionAttribute(int major, int minor)
        {
            // Build and Revision are -1 here. Negative components throw
            // ArgumentOutOfRangeException.
            _version = new Version(major, minor);
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="major">Major version</param>
        /// <param name="minor">Minor version</param>
        /// <param name="build">Build number</param>
        public VersionAttribute(int major, int minor, int build)
        {
            _version = new Version(major, minor, build);
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="major">Major version</param>
        /// <param name="minor">Minor version</param>
        /// <param name="build">Build number</param>
        /// <param name="revision">Revision number</param>
        public VersionAttribute(int major, int minor, int build, int revision)
        {
            _version = new Version(major, minor, build, revision);
        }

        /// <summary>
        /// Version
        /// </summary>
        public Version Version
        {
            get { return _version; }
        }
    }
}
