/*
 * Loads versioned profile sets from XML. Reflection finds a type in the executing assembly that
 * implements an interface named IProfileSet and carries a VersionAttribute with the requested
 * major version. That type is instantiated as a DataSet and filled with ReadXml from a file or
 * stream. Load then checks that the first row of the Parameters table carries a Version with the
 * same major number. The class is static-only and its constructor is private.
 */
using System;
using System.IO;
using System.Reflection;
using System.Data;
using System.Xml;

using Jalterex.Utils;

namespace Jalterex.ModuleConfiguration.AT1000
{
    public sealed class ProfileSetLoader
    {
        /// <summary>
        /// loads profile set from file
        /// </summary>
        /// <param name="fileName">file name from which is loaded profilset</param>
        /// <param name="expectingVersion">version of the expected profile set</param>
        /// <returns>profileset</returns>
        public static IProfileSet LoadFromFile(string fileName, Version expectingVersion)
        {
            // Either step yields null when no matching type exists, when the instance is not an
            // IProfileSet, or when it is not a DataSet. All three cases end in the
            // InvalidOperationException below.
            DataSet profileSet = GetProfileSet(expectingVersion) as DataSet;
            if (profileSet == null)
            {
                throw new InvalidOperationException("ProfileSet for version " + expectingVersion.ToString() + " not found");
            }
            // The file is opened only after a matching schema type has been found, and the reader
            // is disposed once ReadXml finishes.
            using (XmlReader reader = XmlReader.Create(fileName, CreateSafeReaderSettings()))
            {
                profileSet.ReadXml(reader);
            }
            return Load(profileSet, expectingVersion);
        }

        /// <summary>
        /// loads profile set from stream
        /// </summary>
        /// <param name="stream">stream from which is loaded profilset</param>
        /// <param name="expectingVersion">version of the expected profile set</param>
        /// <returns>profileset</returns>
        public static IProfileSet LoadFromStream(Stream stream, Version expectingVersion)
        {
            DataSet profileSet = GetProfileSet(expectingVersion) as DataSet;
            if (profileSet == null)
            {
                throw new InvalidOperationException("ProfileSet for version " + expectingVersion.ToString() + " not found");
            }
            using (XmlReader reader = XmlReader.Create(stream, CreateSafeReaderSettings()))
            {
                profileSet.ReadXml(reader);
            }
            return Load(profileSet, expectingVersion);
        }

        private static XmlReaderSettings CreateSafeReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // With DTDs prohibited, input containing a DOCTYPE throws XmlException. The null
            // resolver keeps external resources from being fetched.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return settings;
        }

        /// <summary>
        /// loads profile set from dataset
        /// </summary>
        /// <param name="profileSet">dataset from which profile set is loaded</param>
        /// <param name="expectingVersion">version of the expected profile set</param>
        /// <returns>profileset</returns>
        public static IProfileSet Load(DataSet profileSet, Version expectingVersion)
        {
            // The checks short-circuit in this order because the Tables indexer returns null for a
            // missing table, and the later checks would then dereference null.
            if (!profileSet.Tables.Contains("Parameters") || profileSet.Tables["Parameters"].Rows.Count == 0 || !profileSet.Tables["Parameters"].Columns.Contains("Version"))
            {
                throw new InvalidOperationException("Parameters table not found, is empty or version fied not found");
            }

            // The cast throws InvalidCastException for DBNull or non-string values, and Version
            // throws for malformed text such as "1". Only Major is compared, so a file at "2.3.1"
            // is accepted when 2.0 is expected.
            Version version = new Version((string)profileSet.Tables["Parameters"].Rows[0]["Version"]);
            if (version.Major != expectingVersion.Major)
            {
                throw new VersionMismatchException(expectingVersion.ToString());
            }

            // A caller-supplied DataSet that does not implement IProfileSet produces null here
            // rather than an exception.
            return profileSet as IProfileSet;
        }

        private static IProfileSet GetProfileSet(Version version)
        {
            Type[] types = Assembly.GetExecutingAssembly().GetTypes();
            foreach (Type type in types)
            {

                // Module.FilterTypeName matches on the simple interface name, so an interface
                // named IProfileSet in any namespace qualifies.
                Type[] intTypes = type.FindInterfaces(Module.FilterTypeName, typeof(IProfileSet).Name);
                if (intTypes.Length > 0)
                {
                    // Types without a VersionAttribute are skipped, and only the first attribute
                    // returned is examined. Because GetTypes has no guaranteed order, which type
                    // wins when two share a major version is not defined.
                    Object[] attributes = AttributeUtils.GetCustomAttributes<VersionAttribute>(type, true);
                    if (attributes.Length > 0)
                    {
                        VersionAttribute versionAttribute = (VersionAttribute)attributes[0];
                        if (versionAttribute.Version.Major == version.Major)
                        {
                            // The type needs a public parameterless constructor; otherwise
                            // Activator throws MissingMethodException.
                            return Activator.CreateInstance(type) as IProfileSet; 
                        }
                    }
                }
            }
            return null;
        }

        private ProfileSetLoader()
        {

        }
    }

}
