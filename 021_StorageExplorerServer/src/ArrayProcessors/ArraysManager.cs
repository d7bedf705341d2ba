/*
 * Caches one storage-system connection per controller IP pair: GetStorageSystem scans the arrays
 * already contacted and contacts a new one only on a miss, recording it under the requesting
 * VolumeReference.
 */
namespace StorageExplorerServer.ArrayProcessors
{
    using System.Collections.Generic;
    using PowerShellLibrary.Client.Factory;
    using StorageTypeLibrary.Type;
    using StorageTypeLibrary.Client;
    using StorageTypeLibrary.Credential;

    public class ArraysManager
    {
        List<KeyValuePair<VolumeReference, IStorageSystem>> _ContactedArrays;
        List<KeyValuePair<VolumeReference, IStorageSystem>> ContactedArrays
        {
            get { if (_ContactedArrays == null) _ContactedArrays = new List<KeyValuePair<VolumeReference, IStorageSystem>>(); return _ContactedArrays; }
        }

        public IStorageSystem GetStorageSystem(VolumeReference volArrPair)
        {
            // Matching uses both IPs in either order, so a reference with (B, A) reuses the system
            // cached for (A, B); the scan is linear in the number of cached arrays.
            foreach (var volume in ContactedArrays)
                if (VolumeReference.ContainsMatchingIP(volArrPair, volume.Key))
                    return volume.Value;

            var ctrl = ContactStorageSystem(volArrPair);
            ContactedArrays.Add(new KeyValuePair<VolumeReference, IStorageSystem>(volArrPair, ctrl));

            return ctrl;
        }
        private IStorageSystem ContactStorageSystem(VolumeReference volArrPair)
        {
            // Each contact builds a fresh credential with the reference's two IPs, port 2463 and
            // string.Empty as password, then returns the client's storage system.
            IStorageSystemCredential cred = new TypeFactory().NewCredential();
            cred.IP1 = volArrPair.ArrayIP1;
            cred.IP2 = volArrPair.ArrayIP2;
            cred.Port = 2463;
            cred.Password = string.Empty;
            IStorageSystemClient ssc = new TypeFactory().ArrayClient(cred);
            return ssc.StorageSystem;
        }
    }
}
