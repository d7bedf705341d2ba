/*
 * Extends IStatus with an integer status value and a method that compares this status against
 * another volume's status.
 */
using ManagedSYMbol;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

namespace ManagedSYMbol.Types
{
    public interface ISYMbolVolumeStatus : IStatus
    {
        #region Properties

        int SYMbolStatValue { get; }

        #endregion

        #region Methods

        int CompareToOtherVolume(ISYMbolVolumeStatus other);

        #endregion
    }
}
