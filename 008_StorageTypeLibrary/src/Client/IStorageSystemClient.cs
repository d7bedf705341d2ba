using System;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;

namespace StorageTypeLibrary.Client
{
    /// <summary>
    /// getWWN returns text, while IStorageSystem.WWN is a WWN value. WWN.Parse converts the text
    /// and gives null on malformed hex.
    /// </summary>
    public interface IStorageSystemClient
    {
        /// <summary>
        /// The credential for this storage system client.
        /// </summary>
        IStorageSystemCredential Credential { get; }

        /// <summary>
        /// The IStorageSystem that this Client is using for access.
        /// </summary>
        IStorageSystem StorageSystem { get; }

        /// <summary>
        /// Whether or not this client connected to its StorageSystem.
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Closes storage system.
        /// </summary>
        void CleanUp();

        /// <summary>
        /// Connects to a new storage system.
        /// </summary>
        void Connect();

        /// <summary>
        /// This function gets the MaitenanceLog for the Storage System this IStorageController is managing.
        /// </summary>
        /// <returns>the MaintenanceLog for the associated Storage System</returns>
        MaintenanceLog getMaintenanceLog();

        /// <summary>
        /// This function gets the WWN (World Wide Name) for the Storage System this IStorageController is managing.
        /// </summary>
        /// <returns>the WWN for the associated Storage System</returns>
        String getWWN();
    }
}
