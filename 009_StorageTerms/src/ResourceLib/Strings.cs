/*
 * Fixed English names and message texts for the storage tools, as static read-only properties. A
 * few come from the Storage.Terms resources instead, so the vendor name, registry path and
 * registry key are defined once there and shared. Each getter builds its value afresh on every
 * read, and nothing here is cached.
 */
namespace ResourceLib
{
    using Storage.Terms.Properties;

    /// <summary>
    /// Names the tools use for their event log sources and trace files.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Read from the VENDOR resource on each get. POSH_TRACE_FILE_NAME_PREFIX builds on this
        /// value.
        /// </summary>
        public static string OEM_ABBREVIATION { get { return Resources.VENDOR; } }

        public static string OPERATIONS_MANAGER { get { return "Operations Manager"; } }

        public static string DISCOVERY_TOOL_NAME { get { return "Array Discovery"; } }

        public static string POSH_FEATURE_NAME { get { return "PowerShell Library"; } }

        /// <summary>
        /// The VENDOR text followed directly by "_PoSHTrace". The underscore in the literal is the
        /// only separator.
        /// </summary>
        public static string POSH_TRACE_FILE_NAME_PREFIX { get { return OEM_ABBREVIATION + "_PoSHTrace"; } }

        /// <summary>
        /// This and POSH_KEY_NAME are the same registry path and value name that
        /// RegistryValue.InstallPathName reads for the installation folder.
        /// </summary>
        public static string POSH_HIVE_PATH { get { return Resources.REGISTRY_PATH_ROOT; } }

        public static string POSH_KEY_NAME { get { return Resources.REGISTRY_KEY_INSTALLPATH; } }

        public static string GUI_COMPLETION_SUCCESSFUL_ADVERB { get { return "successfully"; } }

        /// <summary>
        /// The {0} in this and the later texts is a String.Format slot. Formatting such a text with
        /// no argument throws FormatException.
        /// </summary>
        public static string GUI_MSG_ARRAY_ALREADY_EXISTS { get { return "The storage subsystem {0} is already selected. Replace it?"; } }

        public static string GUI_TITLE_ARRAY_ALREADY_EXISTS { get { return "Storage Subsystem Already Selected"; } }

        public static string GUI_MSG_ARRAY_NOT_FOUND { get { return "No storage subsystem answered at the addresses given."; } }

        public static string GUI_TITLE_ARRAY_NOT_FOUND { get { return "Storage Subsystem Not Found"; } }

        /// <summary>
        /// {0} is filled with a count: with 3 it reads "Automatic discovery found 3 new storage
        /// subsystem(s).", and the "(s)" covers both one and many.
        /// </summary>
        public static string GUI_MSG_AUTO_DISC_COMPLETE { get { return "Automatic discovery found {0} new storage subsystem(s)."; } }

        public static string GUI_TITLE_AUTO_DISC_COMPLETE { get { return "Automatic Discovery Complete"; } }

        public static string GUI_MSG_DELETE_PERSISTENCE_WARN { get { return "The selected storage subsystems will no longer be monitored. Remove them?"; } }

        public static string GUI_TITLE_DELETE_PERSISTENCE_WARN { get { return "Remove Storage Subsystems"; } }

        public static string GUI_MSG_ERR_DURING_PERSISTANCE { get { return "The storage subsystem could not be saved: {0}"; } }

        public static string GUI_TITLE_ERR_DURING_PERSISTANCE { get { return "Error Saving Storage Subsystem"; } }

        public static string GUI_MSG_ERR_DURING_PERSISTANCE_DELETION { get { return "The storage subsystem could not be removed: {0}"; } }

        public static string GUI_TITLE_ERR_DURING_PERSISTANCE_DELETION { get { return "Error Removing Storage Subsystem"; } }

        public static string GUI_MSG_INVALID_IP { get { return "Enter a valid IP address."; } }

        public static string GUI_MSG_NO_IP_ENTERED { get { return "Enter the IP address of at least one controller."; } }

        /// <summary>
        /// With GUI_COMPLETION_SUCCESSFUL_ADVERB as the argument, this reads "The storage subsystem
        /// was added successfully."
        /// </summary>
        public static string GUI_MSG_MANUALADD_COMPLETE { get { return "The storage subsystem was added {0}."; } }

        public static string GUI_TITLE_MANUALADD_COMPLETE { get { return "Storage Subsystem Added"; } }

        public static string GUI_MSG_OK_TO_BEGIN_AUTO_DISC { get { return "Automatic discovery searches the sub-network for storage subsystems and may take a minute. Continue?"; } }

        public static string GUI_TITLE_OK_TO_BEGIN_AUTO_DISC { get { return "Automatic Discovery"; } }

        public static string GUI_MSG_OK_TO_BEGIN_MANUALADD { get { return "The storage subsystem at the addresses given will be contacted and added. Continue?"; } }

        public static string GUI_TITLE_OK_TO_BEGIN_MANUALADD { get { return "Add Storage Subsystem"; } }

        /// <summary>
        /// This and GUI_MSG_WEBSERVICE_ERROR end in a bare {0}, so the whole detail is whatever
        /// text the caller formats in.
        /// </summary>
        public static string GUI_MSG_UNKNOWN_ERROR { get { return "An unexpected error occurred: {0}"; } }

        public static string GUI_TITLE_UNKNOWN_ERROR { get { return "Error"; } }

        public static string GUI_MSG_WEBSERVICE_ERROR { get { return "The web service could not be told of the change: {0}"; } }

        public static string GUI_TITLE_WEBSERVICE_ERROR { get { return "Web Service Error"; } }
    }
}
