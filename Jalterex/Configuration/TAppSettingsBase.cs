/*
 * Two settings classes built on ApplicationSettingsBase, each keeping its values in the base
 * string indexer under the property's name. TAppSettingsBase adds a user-scoped Version string.
 * TAppUICultureSettingsBase adds a user-scoped UICulture that fills itself in on a read when
 * empty. It first tries the thread's current UI culture, if a LocalizedCultureCollection built
 * from the executing assembly contains it. Failing that it tries that culture's parent, and last
 * the collection's embedded resource culture. The chosen name is written back through the indexer,
 * so later reads return it without searching again.
 */
using System;
using System.Configuration;
using System.Reflection;

namespace Jalterex.Configuration
{
    public class TAppSettingsBase : ApplicationSettingsBase
    {
        public TAppSettingsBase() : base() { }

        public TAppSettingsBase(System.ComponentModel.IComponent owner) : base(owner) { }

        public TAppSettingsBase(string settingsKey) : base(settingsKey) { }

        public TAppSettingsBase(System.ComponentModel.IComponent owner, string settingsKey) : base(owner, settingsKey) { }

        /// <summary>
        /// A custom version string
        /// </summary>
        [UserScopedSetting()]
        public string Version
        {
            get { return (string)this["Version"]; }
            set { this["Version"] = value; }
        }
    }

    public class TAppUICultureSettingsBase : TAppSettingsBase
    {
        public TAppUICultureSettingsBase() : base() { }

        public TAppUICultureSettingsBase(System.ComponentModel.IComponent owner) : base(owner) { }

        public TAppUICultureSettingsBase(string settingsKey) : base(settingsKey) { }

        public TAppUICultureSettingsBase(System.ComponentModel.IComponent owner, string settingsKey) : base(owner, settingsKey) { }

        /// <summary>
        /// [<see cref="System.Globalization.CultureInfo.Name"/>] Stores the administratively set culture
        /// </summary>
        [UserScopedSetting()]
        public string UICulture
        {
            get
            {
                // Null and empty both start the search, so assigning an empty string makes the
                // next read detect the culture again.
                if (string.IsNullOrEmpty((string)this["UICulture"]))
                {
                    Jalterex.Localization.LocalizedCultureCollection col = new Localization.LocalizedCultureCollection(Assembly.GetExecutingAssembly());
                    if (col.Contains(System.Threading.Thread.CurrentThread.CurrentUICulture))
                    {
                        this["UICulture"] = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                    }
                    else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Parent != null && col.Contains(System.Threading.Thread.CurrentThread.CurrentUICulture.Parent))
                    {
                        // For example, a current UI culture of "de-AT" that is missing from the
                        // collection, with a parent "de" that is present, stores "de".
                        this["UICulture"] = System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.Name;
                    }
                    else
                    {
                        this["UICulture"] = col.EmbeddedResourceCulture.Name;
                    }
                }
                return (string)this["UICulture"];
            }
            set
            {
                this["UICulture"] = value;
            }
        }
    }
}
