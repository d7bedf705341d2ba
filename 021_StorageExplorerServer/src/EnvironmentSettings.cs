/*
 * Exposes this host's database name, install path and server logger as static members; the name
 * and path are read through one shared settings instance.
 */
namespace StorageExplorerServer
{
    /// <summary>
    /// The install settings of this host, read through <see cref="ApplicationSettings"/>.
    /// </summary>
    public static class EnvironmentSettings
    {
        /// <summary>
        /// Created once, when the class is initialized, and shared by every caller.
        /// </summary>
        private static readonly IApplicationSettings Settings = new ApplicationSettings();

        public static Logger.ILogger ServerLogger
        {
            // Comes from a static member of ApplicationSettings, not from the Settings instance.
            get { return ApplicationSettings.ServerLogger; }
        }

        public static string GetDatabaseName()
        {
            return Settings.GetDatabaseName();
        }

        public static string GetInstallPathName()
        {
            return Settings.GetInstallPathName();
        }
    }
}
