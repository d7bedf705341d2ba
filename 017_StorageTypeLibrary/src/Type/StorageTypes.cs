/*
 * Declares the status codes a disk system can report and a read-only description of a volume on a
 * storage array.
 */
namespace StorageTypeLibrary.Type
{
    public enum DiskSystemStatus
    {
        OPTIMAL = 1,
        NEEDS_ATTENTION = 2,
        REPAIRING = 3,
        UNREACHABLE = 4,
        /// <summary>
        /// These aliases share the values of the first three members, so UNREACHABLE is the only
        /// status without a second name.
        /// </summary>
        Ok = OPTIMAL,
        Error = NEEDS_ATTENTION,
        Fixing = REPAIRING,
    }  

    public interface Volume
    {
        DiskSystem StorageArray { get; }

        string Name { get; }

        Units.Size Capacity { get; }

        string StoragePoolName { get; }

        Units.RAIDLevel RAIDLevel { get; }

        int LUN { get; }
    }
}
