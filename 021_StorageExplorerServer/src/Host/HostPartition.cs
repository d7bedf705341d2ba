namespace StorageExplorerServer
{
    /// <summary>
    /// A partition of this host that has a drive letter: the number of its physical disk, its drive and the drive's label.
    /// </summary>
    public class HostPartition
    {
        public string PhysDevNum { get; set; }
        public string DriveLetter { get; set; }
        public string VolumeLabel { get; set; }
    }
}
