/*
 * Extends DisplayNameAttribute so that the display name passed to the constructor acts as a
 * resource key. The key is resolved lazily in the resources of the assembly that contains the
 * given type. The resource base name defaults to "Properties.Resources" and can be changed through
 * ResourceBaseName.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Text;
using System.Resources;

namespace Jalterex.Localization
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class ResourceDisplayNameAttribute : DisplayNameAttribute
    {
        private bool localized = false;
        private Type type = null;

        public override string DisplayName
        {
            get
            {
                // Resolved once, on first read. The constructor's display name is used as the
                // resource key and replaced by its value; a missing key keeps the display name.
                if (!localized)
                {
                    // The flag is set before the lookup runs, so if the resource lookup throws,
                    // later reads do not retry and return the unlocalized name.
                    localized = true;
                    Assembly ass = Assembly.GetAssembly(type);
                    // The base name is the assembly's simple name joined to resourceBaseName. For
                    // an assembly named "Jalterex" with the default setting, this gives
                    // "Jalterex.Properties.Resources". ResourceBaseName must be set before the
                    // first DisplayName read, because the lookup happens only once.
                    ResourceManager resMan = new ResourceManager(ass.GetName().Name + "." + resourceBaseName, ass);
                    DisplayNameValue = resMan.GetString(DisplayNameValue) ?? DisplayNameValue;
                }
                return base.DisplayName;
            }
        }

        public string ResourceBaseName
        {
            get
            {
                return resourceBaseName;
            }
            set
            {
                // Null or empty input is ignored, so the previous base name stays in effect.
                if (!String.IsNullOrEmpty(value))
                {
                    resourceBaseName = value;
                }
            }
        }

        private string resourceBaseName = "Properties.Resources";

        public ResourceDisplayNameAttribute(string displayName, Type type)
            : base(displayName)
        {
            this.type = type;
        }
    }

}
