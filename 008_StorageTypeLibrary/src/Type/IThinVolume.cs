using System;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// Code holding an IVolume can test for this interface to reach thin-volume data.
    /// </summary>
    public interface IThinVolume : IVolume
    {
        ThinVolumeExpansionPolicy ExpansionPolicy { get; }


        /// <summary>
        /// The virtual capacity of this thin volume.
        /// </summary>
        Size MaximumVirtualCapacity { get; }


        /// <summary>
        /// whether a repository's consumed capacity exceeds its depletion alert threshold.
        /// </summary>
        bool OverThreshold { get; }

        /// <summary>
        /// whether the utilization alert threshold is exceeded.
        /// </summary>
        bool OverUtilizationThreshold { get; }

        /// <summary>
        /// The percent in how close the repository's consumed capacity can be to its data capacity without triggering a depletion alert.
        /// </summary>
        int UtilizationAlertThreshold { get; }

        /// <summary>
        /// Separate from MaximumVirtualCapacity. Differences between them need Size.Subtract with
        /// the larger value first.
        /// </summary>
        Size VirtualCapacity { get; }

        /// <summary>
        /// Gets the utilization statistics of the repository.
        /// </summary>
        IThinVolumeUtilizationStatistics GetUtilizationStatistics();
    }

    /// <summary>
    /// Both values are Size byte counts.
    /// </summary>
    public interface IThinVolumeUtilizationStatistics
    {
        Size RepositoryConsumedCapacity { get; }
        Size RepositoryProvisionedCapacity { get; }
    }
}
