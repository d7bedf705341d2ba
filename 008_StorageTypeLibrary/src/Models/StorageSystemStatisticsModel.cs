/*
 * Totals I/O traffic across all controllers of one IStorageSystem, giving drive-side and host-side
 * data in and out as Size values. Each getter folds the controllers' IOStatistics with Aggregate,
 * starting from a new Size, and recomputes on every read.
 */
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using System.Linq;
using StorageTypeLibrary.Utility.Attributes;

namespace StorageTypeLibrary.Models
{
    public class StorageSystemStatisticsModel : AbstractStorageModel<IStorageSystem>
    {
        private IStorageSystem _StorageSystem;

        public StorageSystemStatisticsModel(IStorageSystem ss)
            : base(ss)
        {
            _StorageSystem = ss;
        }

        [StorageDisplayName("DISPLAYNAME_STRGSYSSTATS_DRIVEDATAIN")]
        [StorageDescription("DECR_STRGSYSSTATS_DRIVEDATAIN")]
        [StorageCategory("CATEGORY_CONDITION")]
        public Size DriveDataIn
        {
            get
            {
                // Aggregate starts from new Size() and adds each controller's DriveDataIn. The +=
                // expression yields the sum, which becomes the next accumulator. With two
                // controllers holding x and y the result is new Size() + x + y; with no
                // controllers it is the new Size() itself.
                return _StorageSystem.Controllers.Aggregate(new Size(), (currSize, controller) => currSize += controller.IOStatistics.DriveDataIn);
            }
        }

        [StorageDisplayName("DISPLAYNAME_STRGSYSSTATS_DRIVEDATAOUT")]
        [StorageDescription("DECR_STRGSYSSTATS_DRIVEDATAOUT")]
        [StorageCategory("CATEGORY_CONDITION")]
        public Size DriveDataOut
        {
            get
            {
                // Same fold as DriveDataIn, applied to each controller's DriveDataOut.
                return _StorageSystem.Controllers.Aggregate(new Size(), (currSize, controller) => currSize += controller.IOStatistics.DriveDataOut);
            }
        }

        [StorageDisplayName("DISPLAYNAME_STRGSYSSTATS_HOSTDATAIN")]
        [StorageDescription("DECR_STRGSYSSTATS_HOSTDATAIN")]
        [StorageCategory("CATEGORY_CONDITION")]
        public Size HostDataIn
        {
            get
            {
                // Same fold, summing host-side inbound data over every controller.
                return _StorageSystem.Controllers.Aggregate(new Size(), (currSize, controller) => currSize += controller.IOStatistics.HostDataIn);
            }
        }

        [StorageDisplayName("DISPLAYNAME_STRGSYSSTATS_HOSTDATAOUT")]
        [StorageDescription("DECR_STRGSYSSTATS_HOSTDATAOUT")]
        [StorageCategory("CATEGORY_CONDITION")]
        public Size HostDataOut
        {
            get
            {
                // Same fold, summing host-side outbound data over every controller.
                return _StorageSystem.Controllers.Aggregate(new Size(), (currSize, controller) => currSize += controller.IOStatistics.HostDataOut);
            }
        }
    }
}
