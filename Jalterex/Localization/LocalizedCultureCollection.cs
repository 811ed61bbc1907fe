using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;

namespace Jalterex.Localization
{
    /// <summary>
    /// The cultures an assembly has resources for: the culture of its embedded (neutral) resources
    /// and each culture of a satellite assembly beside it.
    /// </summary>
    public class LocalizedCultureCollection : Collection<CultureInfo>
    {
        private CultureInfo _embeddedResourceCulture;

        public LocalizedCultureCollection(Assembly assembly)
        {
            if (assembly == null)
                throw new ArgumentNullException("assembly");

            // Without NeutralResourcesLanguageAttribute the embedded resources are invariant.
            NeutralResourcesLanguageAttribute neutral = (NeutralResourcesLanguageAttribute)Attribute.GetCustomAttribute(assembly, typeof(NeutralResourcesLanguageAttribute));
            _embeddedResourceCulture = neutral == null ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(neutral.CultureName);
            Add(_embeddedResourceCulture);

            // Satellites lie in <culture name>/<assembly name>.resources.dll beside the assembly.
            string satellite = assembly.GetName().Name + ".resources.dll";
            string directory = Path.GetDirectoryName(assembly.Location);
            foreach (string cultureDirectory in Directory.GetDirectories(directory))
            {
                if (!File.Exists(Path.Combine(cultureDirectory, satellite)))
                    continue;
                try
                {
                    CultureInfo culture = CultureInfo.GetCultureInfo(Path.GetFileName(cultureDirectory));
                    if (!Contains(culture))
                        Add(culture);
                }
                catch (CultureNotFoundException)
                {
                    // A folder that is not named after a culture holds no satellite.
                }
            }
        }

        /// <summary>
        /// The culture of the resources embedded in the assembly itself.
        /// </summary>
        public CultureInfo EmbeddedResourceCulture
        {
            get { return _embeddedResourceCulture; }
        }
    }
}
