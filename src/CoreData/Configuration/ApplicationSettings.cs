using System.Configuration;

namespace ThermoFisher.CommonApp.CoreData.Configuration
{
    /// <summary>
    /// Reads and stores a program's user settings.
    /// </summary>
    public static class ApplicationSettings
    {
        /// <summary>
        /// Reads the stored values back, dropping any that were changed and not saved.
        /// </summary>
        public static void LoadSettings(ApplicationSettingsBase settings)
        {
            settings.Reload();
        }

        /// <summary>
        /// Stores the current values.
        /// </summary>
        public static void SaveSettings(ApplicationSettingsBase settings)
        {
            settings.Save();
        }
    }
}
