namespace ResourceLib
{
    using Storage.Terms.Properties;

    /// <summary>
    /// Names the tools use for their event log sources and trace files.
    /// </summary>
    public static class Strings
    {
        public static string OEM_ABBREVIATION { get { return Resources.VENDOR; } }

        public static string OPERATIONS_MANAGER { get { return "Operations Manager"; } }

        public static string DISCOVERY_TOOL_NAME { get { return "Array Discovery"; } }

        public static string POSH_FEATURE_NAME { get { return "PowerShell Library"; } }

        public static string POSH_TRACE_FILE_NAME_PREFIX { get { return OEM_ABBREVIATION + "_PoSHTrace"; } }
    }
}
