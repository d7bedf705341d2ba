using System.Collections.Generic;
using PowerShellLibrary.Client.Factory;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;

namespace GeneralStorageAccess.Process
{
    /// <summary>
    /// Collects the volumes of the arrays behind the credentials, through the storage type plug-in
    /// (PowerShellLibrary's TypeFactory); with <see cref="WorldWideName"/> set, only the volume of that WWN.
    /// </summary>
    public class VolumeCollector
    {
        private readonly List<IStorageSystemCredential> _Credentials;

        public VolumeCollector(List<IStorageSystemCredential> credentials)
        {
            _Credentials = credentials;
        }

        public WWN WorldWideName { get; set; }

        public List<IVolume> FindItems()
        {
            var volumes = new List<IVolume>();
            foreach (var credential in _Credentials)
            {
                var client = new TypeFactory().ArrayClient(credential);
                if (client == null)
                    continue;
                foreach (var volume in client.StorageSystem.Volumes)
                {
                    if (WorldWideName == null || WorldWideName == volume.WWN)
                        volumes.Add(volume);
                }
            }
            return volumes;
        }
    }
}
