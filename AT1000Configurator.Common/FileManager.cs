using System;
using System.Windows.Forms;
using Jalterex;
using Jalterex.Logging;
using Jalterex.ModuleConfiguration.AT1000;
using Jalterex.Utils;

namespace AT1000Configurator.Common
{
    /// <summary>
    /// Saves and loads profiles as XML files chosen in the standard file dialogs.
    /// </summary>
    public class FileManager
    {
        private const string Filter = "AT1000 profile (*.xml)|*.xml|All files (*.*)|*.*";

        private ILog _log = LogManager.GetLogger(typeof(FileManager));

        /// <summary>
        /// Returns false when the dialog is cancelled or the file can't be written.
        /// </summary>
        public bool SaveProfileToFile(ProfileSet profile)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = Filter;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                try
                {
                    profile.WriteXml(dialog.FileName);
                    return true;
                }
                catch (Exception ex)
                {
                    _log.ErrorFormat("Saving profile to {0}: {1}", dialog.FileName, ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns null when the dialog is cancelled or the file can't be read, and when its
        /// major version differs from the ProfileSet's.
        /// </summary>
        public ProfileSet LoadProfileFromFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Filter;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                try
                {
                    VersionAttribute version = (VersionAttribute)AttributeUtils.GetCustomAttributes<VersionAttribute>(typeof(ProfileSet), true)[0];
                    return (ProfileSet)ProfileSetLoader.LoadFromFile(dialog.FileName, version.Version);
                }
                catch (Exception ex)
                {
                    _log.ErrorFormat("Loading profile from {0}: {1}", dialog.FileName, ex);
                    return null;
                }
            }
        }
    }
}
