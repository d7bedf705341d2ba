using System.IO;
using Microsoft.Win32;
using TermsResources = Storage.Terms.Properties.Resources;

namespace StorageExplorer.Common
{
    /// <summary>
    /// The installation's settings, read from the registry key REGISTRY_PATH_ROOT.
    /// </summary>
    public static class RegistryValue
    {
        /// <summary>The value naming the days a client trace file is kept.</summary>
        private const string LOGFILE_LIFESPAN = "LogFileLifeSpan";

        private const long DEFAULT_LOGFILE_LIFESPAN = 7;

        /// <summary>The name of the StorageExplorer database.</summary>
        public static string DatabaseName
        {
            get { return (string)Registry.GetValue(TermsResources.REGISTRY_PATH_ROOT, TermsResources.REGISTRY_KEY_DATABASENAME, string.Empty) ?? string.Empty; }
        }

        /// <summary>The installation folder; the temporary folder when the key is missing.</summary>
        public static string InstallPathName
        {
            get { return (string)Registry.GetValue(TermsResources.REGISTRY_PATH_ROOT, TermsResources.REGISTRY_KEY_INSTALLPATH, Path.GetTempPath()) ?? Path.GetTempPath(); }
        }

        /// <summary>Days a client trace file is kept.</summary>
        public static long LogFileLifeSpan
        {
            get { return System.Convert.ToInt64(Registry.GetValue(TermsResources.REGISTRY_PATH_ROOT, LOGFILE_LIFESPAN, DEFAULT_LOGFILE_LIFESPAN) ?? DEFAULT_LOGFILE_LIFESPAN); }
        }
    }
}
