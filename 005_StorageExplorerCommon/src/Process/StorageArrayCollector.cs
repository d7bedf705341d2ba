using System.Collections.Generic;
using PowerShellLibrary.Client.Factory;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;

namespace GeneralStorageAccess.Process
{
    /// <summary>
    /// Reads the arrays behind the credentials, through the storage type plug-in
    /// (PowerShellLibrary's TypeFactory); arrays that do not answer are left out.
    /// </summary>
    public class StorageArrayCollector
    {
        private readonly IStorageSystemCredential[] _Credentials;

        public StorageArrayCollector(IStorageSystemCredential[] credentials)
        {
            _Credentials = credentials;
        }

        public List<IStorageSystem> GetStorageSystems()
        {
            var systems = new List<IStorageSystem>();
            foreach (IStorageSystemCredential credential in _Credentials)
            {
                IStorageSystemClient client = new TypeFactory().ArrayClient(credential);
                if (client != null && client.Connected)
                {
                    systems.Add(client.StorageSystem);
                }
            }
            return systems;
        }
    }
}
