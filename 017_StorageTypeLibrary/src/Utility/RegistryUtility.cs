/*
 * Reads a directory path from the registry, falling back to a caller-supplied default, and returns
 * it with a trailing backslash.
 */
using Microsoft.Win32;
using ResourceLib;

namespace StorageTypeLibrary.Utility {
    public class RegistryUtility {
        public static string REG_PATH = Strings.POSH_HIVE_PATH;
        public static string EXT = ".cxn";
        public static string INTEGRATION_PACK_ROOT = Strings.POSH_KEY_NAME;

        public static string GetConnectionDirectory(string key, string valueName, string defaultReturn) {
            // Registry.GetValue returns null when the key itself is missing, so ?? applies the
            // default in that case too.
            string wValue =
                (string) Registry.GetValue(key, valueName, defaultReturn) ?? defaultReturn;

            // For example, C:\Conn becomes C:\Conn\, and a value already ending in a backslash
            // gets a second one.
            return string.Format("{0}\\", wValue);
        }
    }
}
