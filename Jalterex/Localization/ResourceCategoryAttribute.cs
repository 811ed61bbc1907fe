using System;
using System.Text;
using System.ComponentModel;

namespace Jalterex.Localization
{
    /// <summary>
    /// The category text is a resource key, resolved in the resources of the given type's assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class ResourceCategoryAttribute : CategoryAttribute
    {
        /// <summary>
        /// Resource <see cref="Type"/>
        /// </summary>
        private Type type;

        /// <summary>
        /// [<see cref="string"/>] Resource file name base (e.g "Properties.Resources")
        /// </summary>
        private string resourceBaseName = "Properties.Resources";
        /// <summary>
        /// [<see cref="string"/>] Base name of resource file
        /// </summary>
        public string ResourceBaseName
        {
            get
            {
                return (this.resourceBaseName);
            }
            set
            {
                // Null or empty values are ignored, keeping the previous base name.
                if (!string.IsNullOrEmpty(value)) this.resourceBaseName = value;
            }
        }

        /// <summary>
        /// Instantiate new <see cref="ResourceCategoryAttribute"/> with <see cref="Type"/> specifier (e.g typeof(Form1))
        /// </summary>
        /// <param name="category">Category resource name</param>
        /// <param name="type">Type whose assembly holds the resources</param>
        public ResourceCategoryAttribute(string category, Type type)
            : base(category)
        {
            this.type = type;
        }

        protected override string GetLocalizedString(string value)
        {
            // A null type makes GetAssembly throw.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(type);
            // The full name is the assembly name plus the base name, for example
            // "Tools.Properties.Resources". A new ResourceManager is built on every call.
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(assembly.GetName().Name + "." + resourceBaseName, assembly);

            // The key is read from Category, not from value. A missing key gives null.
            return (resourceManager.GetString(Category));
        }
    }
}
