using System;
using StorageTypeLibrary.Type;

namespace StorageExplorerServer.Types
{
  /// <summary>
  /// The physical details of a database's data/log files on the storage array. 
  /// </summary>
  public class DatabaseFileOnArray
  {
    /// <summary>
    /// The storage array volume that holds this file.
    /// </summary>
    public IVolume ArrayVolume { get; set; }

    public DatabaseOnArray Database { get; set; }

    /// <summary>
    /// Label of the host volume that holds the file, as seen from the host.
    /// </summary>
    public string HostVolumeLabel { get; set; }

    public Guid FileGUID { get; set; }

    public string Name { get; set; }

    public string Path { get; set; }

    public string PhysFileName { get; set; }
  }
}
