/*
 * Holds registry path constants and a connection-file extension, and resolves a directory path
 * from a registry value.
 */
using System;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using Storage.Terms.Properties;

namespace StorageTypeLibrary.Utility
{
    public class RegistryUtility
    {
        public static string INTEGRATION_PACK_ROOT = Storage.Terms.Properties.Resources.REGISTRY_KEY_INSTALLPATH;

        public static string REG_PATH = Storage.Terms.Properties.Resources.REGISTRY_PATH_ROOT;

        public static string EXT = ".cxn";

        /// <summary>
        /// Falls back to defaultReturn when the registry lookup yields null, then appends a
        /// backslash, so C:\Data becomes C:\Data\.
        /// </summary>
        public static string GetConnectionDirectory(string key, string valueName, String defaultReturn)
        {
            String installDir = (String)Registry.GetValue(key, valueName, defaultReturn) ?? defaultReturn;
            return String.Format("{0}\\", installDir);
        }
    }
}
