namespace StorageExplorerServer
{
using System;
using System.Collections.Generic;
using Storage.Terms.Resources;
using StorageExplorerServer.Exceptions;
using Microsoft.Win32;

	/// <summary>
	/// Every getter reads one value under the same key, built as KEY_HEAD, then VENDOR, then
	/// KEY_TAIL.
	/// </summary>
	internal class ApplicationSettings : IApplicationSettings
	{
        #region Private Constants
        const string KEY_HEAD = @"HKEY_LOCAL_MACHINE\SOFTWARE\";
        const string KEY_TAIL = @"\SSMS_StorageExplorer_AddIn";
        const string WOW = @"Wow6432Node\";
        #endregion      // Private Constants

        static Logger.ILogger _ServerLogger;
        public static Logger.ILogger ServerLogger
        {
            get
            {
                // Created on first use. This is not locked, so two threads can each create a
                // default logger the first time.
                if (null == _ServerLogger)
                    _ServerLogger = global::Logger.GeneralEventLogger.getDefaultLogger();
                return _ServerLogger;
            }
        }
        public Logger.ILogger Logger
        {
            get
            {
                return ServerLogger;
            }
        }

        public string GetKeyHead()
        {
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so this tests the
            // process, not the OS.
            int ptrSize = IntPtr.Size;
            if (ptrSize == 8)
            {
                // If this we are a 64-bit machine (or at least presenting as one) we need to redirect registry reads
                return KEY_HEAD + WOW;
            }
            else
            {
                return KEY_HEAD;
            }
        }

        public string GetInstallPathName()
        {
            // Example: KEY_HEAD, then VENDOR, then "\SSMS_StorageExplorer_AddIn", read for the
            // install-path value name.
            string registryKey = GetKeyHead() + VENDOR + KEY_TAIL;
            string entryKey = Storage.Terms.Properties.Resources.REGISTRY_KEY_INSTALLPATH;
            string returnString = GetRegistryEntry(registryKey, entryKey);
            return returnString;
        }

        public string GetInstallType()
        {
            string registryKey = GetKeyHead() + VENDOR + KEY_TAIL;
            string entryKey = Storage.Terms.Properties.Resources.REGISTRY_KEY_INSTALLTYPE;
            string returnString = GetRegistryEntry(registryKey, entryKey);
            return returnString;
        }

        public string GetLicenseKeyPathName()
        {
            // The license key path is the install path itself.
            string installPath = GetInstallPathName();
            return installPath;
        }

        public string GetSqlInstanceName()
        {
            string registryKey = GetKeyHead() + VENDOR + KEY_TAIL;
            string entryKey = Storage.Terms.Properties.Resources.REGISTRY_KEY_SQLINSTANCENAME;
            string returnString = GetRegistryEntry(registryKey, entryKey);
            return returnString;
        }

        public string GetDatabaseName()
        {
            string registryKey = GetKeyHead() + VENDOR + KEY_TAIL;
            string entryKey = Storage.Terms.Properties.Resources.REGISTRY_KEY_DATABASENAME;
            string returnString = GetRegistryEntry(registryKey, entryKey);
            return returnString;
        }

        public string GetProductName()
        {
            string registryKey = GetKeyHead() + VENDOR + KEY_TAIL;
            string entryKey = Storage.Terms.Properties.Resources.REGISTRY_KEY_PRODUCTNAME;
            string returnString = GetRegistryEntry(registryKey, entryKey);
            return returnString;
        }

        public string GetVersion()
        {
            string registryKey = GetKeyHead() + VENDOR + KEY_TAIL;
            string entryKey = Storage.Terms.Properties.Resources.REGISTRY_KEY_VERSION;
            string returnString = GetRegistryEntry(registryKey, entryKey);
            return returnString;
        }

        /// <summary>
        /// This method returns the read-only software installation options.
        /// </summary>
        /// <returns>A list of the read-only software installation options.</returns>
        public List<string> GetRegistryValues()
        {
            // The list order is part of the result: install path, SQL instance, database, product,
            // install type, version.
            List<string> items = new List<string>();
            string InstallPathName = GetInstallPathName();
            string SqlInstanceName = GetSqlInstanceName();
            string DatabaseName = GetDatabaseName();
            string ProductName = GetProductName();
            string InstallType = GetInstallType();
            string Version = GetVersion();

            items.Add(InstallPathName);
            items.Add(SqlInstanceName);
            items.Add(DatabaseName);
            items.Add(ProductName);
            items.Add(InstallType);
            items.Add(Version);

            return items;
        }

        /// <summary>
        /// Helper method for GetRegistryValues that retrieves one registry value.
        /// </summary>
        /// <param name="valueName">The registry key for the corresponding option.</param>
        /// <returns>The stored value for the corresponding option.</returns>
        string GetRegistryEntry(string key, string valueName)
        {
            return GetRegistryEntry(key, valueName, string.Empty);
        }
        /// <summary>
        /// Helper method for GetRegistryValues that retrieves one registry value.
        /// </summary>
        /// <param name="valueName">The registry key for the corresponding option.</param>
        /// <param name="defaultReturn">Value to return if option is missing.</param>
        /// <returns>The stored value for the corresponding option.</returns>
        string GetRegistryEntry(string key, string valueName, string defaultReturn)
        {
            // Registry.GetValue returns null when the key is missing and defaultReturn when only
            // the value is missing. A non-string value makes this cast throw.
            string value = (string)Microsoft.Win32.Registry.GetValue(key, valueName, defaultReturn);
            // Formatting turns a null into an empty string, so these getters never return null.
            return string.Format("{0}", value);
        }


        /// <summary>
        /// The vendor namespace for this software.
        /// </summary>
        public static readonly string VENDOR = Storage.Terms.Properties.Resources.VENDOR;

        public string GetLogFilePath()
        {
            // Log files live in the install directory.
            return GetInstallPathName();
        }
    }
}
