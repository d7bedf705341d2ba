namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// An enum to hold possible values for the status of an array.
    /// </summary>
    public enum DiskSystemStatus
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        OPTIMAL = 1,
        NEEDS_ATTENTION = 2,
        REPAIRING = 3,
        UNREACHABLE = 4,
        Unknown = 0,
        Idle = OPTIMAL,
        NEEDSATTENTION = NEEDS_ATTENTION,
        NeedsAttention = NEEDS_ATTENTION,
        FIXING = REPAIRING
    }
}
