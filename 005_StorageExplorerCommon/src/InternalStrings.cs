namespace StorageExplorer.Common
{
    /// <summary>
    /// Literal texts that are not shown to the user.
    /// </summary>
    public static class InternalStrings
    {
        /// <summary>File name filter of comma-separated files.</summary>
        public const string FILE_FILTER_CSV = "*.csv";
    }
}
