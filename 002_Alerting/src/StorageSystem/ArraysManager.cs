using TypeFactory = PowerShellLibrary.Client.Factory.TypeFactory;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;
using System.Collections.Generic;

namespace Alerting.StorageSystem
{
    /// <summary>
    /// ArraysManager - manages connections to storage systems.  Will manage supplying the same connected
    /// storage system to different alert configurations.
    /// </summary>
    public class ArraysManager
    {
        /// <summary>
        /// collection of previously contacted storage systems.
        /// </summary>
        private List<KeyValuePair<VolumeReference, IStorageSystem>> _ContactedArrays;

        /// <summary>
        /// provides access to the collection of contacted storage systems; creates a new collection upon first access.
        /// </summary>
        private List<KeyValuePair<VolumeReference, IStorageSystem>> ContactedArrays
        {
            get
            {
                if (_ContactedArrays == null)
                {
                    _ContactedArrays = new List<KeyValuePair<VolumeReference, IStorageSystem>>();
                }
                return _ContactedArrays;
            }
        }

        /// <summary>
        /// Retrieves a previously contacted storage system, or will connect to the specified storage system.
        /// </summary>
        /// <param name="volArrPair">pair to retrieve the storage system for.</param>
        /// <returns>the storage system associated with the specified volume/array pair.</returns>
        public IStorageSystem GetStorageSystem(VolumeReference volArrPair)
        {
            // Arrays are matched by management IP rather than by reference identity. Any volume on
            // an already contacted array reuses the existing connection.
            foreach (KeyValuePair<VolumeReference, IStorageSystem> kvp in ContactedArrays)
            {
                if (VolumeReference.ContainsMatchingIP(volArrPair, kvp.Key))
                {
                    return kvp.Value;
                }
            }
            // Only a successful contact is cached. An exception thrown while connecting leaves the
            // list unchanged, so the next call tries again.
            IStorageSystem arrayMap = ContactStorageSystem(volArrPair);
            ContactedArrays.Add(new KeyValuePair<VolumeReference, IStorageSystem>(volArrPair, arrayMap));
            return arrayMap;
        }

        /// <summary>
        /// establshes the connection to the specified storage system.
        /// </summary>
        /// <param name="volArrPair">storage system reference to connect to.</param>
        /// <returns>the storage system object.</returns>
        private IStorageSystem ContactStorageSystem(VolumeReference volArrPair)
        {
            IStorageSystemCredential credentials = new TypeFactory().NewCredential();
            credentials.IP1 = volArrPair.ArrayIP1;
            credentials.IP2 = volArrPair.ArrayIP2;
            // Fixed management port used for every array; only the two IP addresses vary per
            // reference.
            credentials.Port = 2463;
            credentials.Password = string.Empty;
            IStorageSystemClient client = new TypeFactory().ArrayClient(credentials);
            return client.StorageSystem;
        }
    }
}
