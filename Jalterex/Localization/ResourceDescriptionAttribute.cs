using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace Jalterex.Localization {
    /// <summary>
    /// Descriptor attribute whose value will be pulled from a corresponding
    /// resources file instead of being hardcoded.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class ResourceDescriptionAttribute : DescriptionAttribute {
        /// <summary>
        /// The resource base name is relative to the assembly name. The full name is "&lt;assembly
        /// name&gt;.Properties.Resources" unless this is changed.
        /// </summary>
        string resourceBaseName = "Properties.Resources";
        bool localized;
        private Type type;

        /// <summary>Gets or sets the resource base name.</summary>
        public string ResourceBaseName {
            get { return this.resourceBaseName; }
            set {
                // Null or empty values are ignored, so the base name always stays non-empty.
                if (!string.IsNullOrEmpty(value))
                    this.resourceBaseName = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the ResourceDescriptionAttribute class.</summary>
        /// <param name="description">The resource description key to
        /// look up for the actual description using the <paramref name="type"/> provided.</param>
        /// <param name="type">the type passed will be used to fetch the assembly
        /// in which the resource file lives by the name of "Properties.Resources". This
        /// name can be changed by setting the ResourceBaseName property of this attribute.</param>
        public ResourceDescriptionAttribute(string description, Type type) : base(description) {
            this.type = type;
        }

        /// <summary>Gets the description stored in this attribute.</summary>
        /// <returns>The description stored in this attribute.</returns>
        public override string Description {
            get {
                // The lookup runs only once. After the first read, DescriptionValue holds the
                // localized text, or the key when it is missing.
                if (!this.localized) {
                    // The flag is set before the lookup, so a lookup that throws is not retried.
                    // Later reads then return the raw key.
                    this.localized = true;
                    Assembly a = Assembly.GetAssembly(type);

                    // We will assume that the Properties.Resource file is in Assembly.Name.Properties.Resource
                    ResourceManager resMgr = new ResourceManager(a.GetName().Name + "." + this.resourceBaseName, a);

                    // If the key is not found, GetString returns null, and the key stays the
                    // description.
                    this.DescriptionValue = resMgr.GetString(this.DescriptionValue) ?? this.DescriptionValue;
                }
                return base.Description;
            }
        }
    }
}
