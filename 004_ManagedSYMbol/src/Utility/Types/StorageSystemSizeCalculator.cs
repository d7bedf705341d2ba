/*
 * Derives capacity figures for one StorageSystem from its volumes, volume groups and drives. Each
 * property is computed on first read, logged at debug level and cached in its backing field, so
 * later changes to the system are not reflected. The properties build on each other:
 * AvailableCapacity needs TotalCapacity, which needs the unconfigured, free and configured
 * figures, and both free and available subtract UsedSpace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ManagedSYMbol.Types;
using StorageTypeLibrary.Units;
using Logger;

namespace ManagedSYMbol.Utility.Types { 
    public class StorageSystemSizeCalculator {
        private Logger.ILogger Logger = global::Logger.GeneralEventLogger.getDefaultLogger();

        public StorageSystemSizeCalculator(StorageSystem storageSystem) {
            this.StorageSystem = storageSystem;
        }

        private StorageSystem StorageSystem { get; set; }

        private Size _AvailableCapacity;
        public Size AvailableCapacity {
            get {
                if (null == this._AvailableCapacity) {
                    // Example: a total of 1000 GB minus 600 GB used gives 400 GB available.
                    this._AvailableCapacity = this.TotalCapacity - this.UsedSpace;
                    this.Logger.Debug("Calculated AvailableCapacity is {0}", this._AvailableCapacity);
                }
                return this._AvailableCapacity;
            }
        }

        private Size _ConfiguredCapacity;
        public Size ConfiguredCapacity {
            get {
                if (null == this._ConfiguredCapacity) {
                    // Only volumes typed CONFIGURED count; their byte counts are summed as long
                    // and cast back to ulong.
                    List<StorageTypeLibrary.Type.IVolume> configuredVolumes = this.StorageSystem.Volumes.FindAll(vol => vol.VolumeType == StorageTypeLibrary.Type.VolumeType.CONFIGURED);
                    this._ConfiguredCapacity = new Size((ulong)(configuredVolumes.Sum(vol => (long)vol.Capacity.Bytes)));

                    this.Logger.Debug("Calculated ConfiguredCapacity is {0}", this._ConfiguredCapacity);
                }
                return this._ConfiguredCapacity;
            }
        }

        private Size _FreeCapacity;
        public Size FreeCapacity {
            get {
                if(null == this._FreeCapacity) {
                    // Starts from a default Size and adds each group's RaidedSpace, so a system
                    // with no groups yields that default.
                    Size totalPoolSpace = this.StorageSystem.VolumeGroups.Aggregate(new Size(), (size, volGrp) => size = size + volGrp.RaidedSpace);
                    this.Logger.Debug("Calculated totalPoolSpace is {0}", totalPoolSpace);

                    // Example: groups of 500 GB and 300 GB with 600 GB used give 200 GB free.
                    this._FreeCapacity = totalPoolSpace - this.UsedSpace;                     
                    this.Logger.Debug("Calculated FreeCapacity is {0}", this._FreeCapacity);
                }
                return this._FreeCapacity;
            }
        }

        private Size _TotalCapacity;
        public Size TotalCapacity {
            get {
                if(null == this._TotalCapacity) {
                   // Example: 100 GB unconfigured, 200 GB free and 400 GB configured give 700 GB
                   // in total.
                   this._TotalCapacity = this.UnconfiguredDriveCapacity + this.FreeCapacity + this.ConfiguredCapacity;
                }
                return this._TotalCapacity;
            }
        }

        private Size _UnconfiguredCapacity;
        public Size UnconfiguredDriveCapacity {
            get {
                if(null == this._UnconfiguredCapacity) {
                    // A drive adds its usable capacity only when it is available and its status
                    // reports OK; every other drive adds zero.
                    this._UnconfiguredCapacity = new Size((ulong)(this.StorageSystem.DiskDrives.Sum( drive => this.CountDriveAsAvailable(drive) ? (long)(drive.UsableCapacity.Bytes) : 0 )));
                    this.Logger.Debug("Calculated UnconfiguredDriveCapacity is {0}", this._UnconfiguredCapacity);
                }
                return this._UnconfiguredCapacity;
            }
        }

        private bool CountDriveAsAvailable(StorageTypeLibrary.Type.IDiskDrive drive) {
            return drive.Available && drive.Status.isOK();
        }

        private Size _UsedSpace;
        public  Size UsedSpace {
            get {
                if(null == this._UsedSpace) {
                    // Sums the capacity of the standard volumes; a thin volume's space is its
                    // repository volume, counted among them.
                    this._UsedSpace = this.StorageSystem.Volumes.Where(vol => vol.VolumeType != StorageTypeLibrary.Type.VolumeType.Thin).Aggregate(new Size(0), (size, vol) => size = size + vol.Capacity );
                    this.Logger.Debug("Calculated UsedSpace is {0}", this._UsedSpace);
                }

                
                return this._UsedSpace;
                }
        }
    }
}
