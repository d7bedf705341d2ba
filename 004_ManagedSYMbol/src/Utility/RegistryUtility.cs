using Microsoft.Win32;
using Storage.Terms.Properties;

namespace ManagedSYMbol.Utility {
    public class RegistryUtility {
        //Constants
        public static string REG_PATH = Resources.REGISTRY_PATH_ROOT;
        public static string EXT = ".cxn";
        public static string INTEGRATION_PACK_ROOT = Resources.REGISTRY_KEY_INSTALLPATH;

        /// <summary>
        /// The result always ends in a backslash. If the key is missing, GetValue returns null and
        /// the default is used instead.
        /// </summary>
        public static string GetConnectionDirectory(string key, string valueName, string defaultReturn) {
            var strPath = (string) Registry.GetValue(key, valueName, defaultReturn) ?? defaultReturn;
            return string.Format("{0}\\", strPath);
        }
    }
}
