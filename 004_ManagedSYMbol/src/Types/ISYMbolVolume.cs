/*
 * Extends the general volume, storage-object and referencable contracts with one member exposing
 * an ISYMbolVolumeStatus.
 */
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Utility;

namespace ManagedSYMbol.Types
{
    public interface ISYMbolVolume : IVolume, IStorageObject, IReferencable
    {
        #region Properties
  
        ISYMbolVolumeStatus SYMbolStatus { get; }

        #endregion
    }
}
