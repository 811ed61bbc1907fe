using System;

namespace Jalterex.ModuleConfiguration
{
    /// <summary>
    /// defines the id for configuration properties, must be uniquie
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ConfigurationIDAttribute : Attribute
    {
        /// <summary>
        /// new instance of configuration ID attribute
        /// </summary>
        /// <param name="ID">configuration property ID</param>
        public ConfigurationIDAttribute(int ID)
        {
            // Stored as given; this class does not enforce uniqueness across properties.
            _ID = ID;
        }

        /// <summary>
        /// gets the id
        /// </summary>
        public int ID
        {
            get { return _ID; }
        }
        private int _ID;
    }
}
