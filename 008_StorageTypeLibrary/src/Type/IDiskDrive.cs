using System;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// Drive WWNs compare by bytes through ==, so instances from separate queries still match.
    /// FirmwareVersion is a plain string here, not a SoftwareVersion.
    /// TotalCapacity.Subtract(UsableCapacity) throws ArithmeticException if usable is larger.
    /// </summary>
    public interface IDiskDrive : IStorageObject, IManufactured,IReferencable
    {
        /// <summary>
        /// Getter for the location of the disk.
        /// </summary>
        ILocation Location { get; }

        /// <summary>
        /// Getter for the IStatus object for the drive.
        /// </summary>
        IStatus Status { get; }

        /// <summary>
        /// Whether or not this drive is part of a Storage pool.
        /// </summary>
        bool Assigned { get; }

        /// <summary>
        /// Whether or not this drive is a spare or otherwise usable.
        /// </summary>
        bool Available { get; }

        /// <summary>
        /// Getter for the amount of currently usuable space
        /// </summary>
        /// <returns></returns>
        Size UsableCapacity { get; }

        /// <summary>
        /// Getter for the amount of hardware space on the drive.
        /// </summary>
        Size TotalCapacity { get; }

        /// <summary>
        /// The storage pool that this drive is a part of or null if not part of any storage pool.
        /// </summary>
        IStoragePool ParentStoragePool { get; }

        /// <summary>
        /// The statistics of this drive.
        /// </summary>
        IDiskDriveStatistics Statistics { get; }

        /// <summary>
        /// The Worldwide name of the drive.
        /// </summary>
        WWN WWN { get; }

        /// <summary>
        /// The firmware version installed.
        /// </summary>
        String FirmwareVersion { get; }

        /// <summary>
        /// The product id of the drive.
        /// </summary>
        String ProductID { get; }

        bool SecurityCapable { get; }
        bool SecurityEnabled { get; }
        bool PathRedundancy { get; }

        /// <summary>
        /// The current spin speed of the disk.
        /// </summary>
        int SpinSpeed { get; }

        /// <summary>
        /// Getter for the current speed of the interface
        /// </summary>
        /// <returns></returns>
        BitRate CurrentInterfaceSpeed { get; }

        /// <summary>
        /// The type of the disk interface.
        /// </summary>
        HardwareInterface PhysicalInterface { get; }

        /// <summary>
        /// The type of the controller interface.
        /// </summary>
        HardwareInterface ControllerInterface { get; }

        /// <summary>
        /// The type of the media in the drive.
        /// </summary>
        MediaType MediaType { get; }


        // Security Methods
        ByteArray SecurityKey { get; }

        /// <summary>
        /// SecurityKey is a ByteArray whose Value exposes the stored array, so treat that array as
        /// read-only.
        /// </summary>
        bool SecurityKeyValid { get; }

        /// <summary>
        /// Whether or not this disk is a hot spare.
        /// </summary>
        bool HotSpareDesignated { get; }

        /// <summary>
        /// the disk this drive is a hot spare for. Null if N/A
        /// </summary>
        IDiskDrive HotSparedForDrive { get; }

        /// <summary>
        /// Whether or not the disk has a degraded channel.
        /// </summary>
        bool HasDegradedChannel { get; }

        /// <summary>
        /// Whether the drive is not definitively bad.
        /// </summary>
        bool ReadWriteAccessible { get; }
    }
}
