/*
 * Declares IReferencable, which exposes a GUID string, and ITypeFactory, which creates discovery,
 * client, credential and persister objects. ArrayClient takes a credential, so one must exist
 * before a client is made.
 */
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Discovery;
using StorageTypeLibrary.Credential;

namespace StorageTypeLibrary.Utility
{
    public interface IReferencable
    {
        /// <summary>
        /// Returns a reference to the type of object.
        /// </summary>
        /// <returns>The object type.</returns>
        string GUID { get; }
    }

    public interface ITypeFactory
    {
        IDiscovery Discoverer();
        IStorageSystemClient ArrayClient(IStorageSystemCredential cred);
        IStorageSystemCredential NewCredential();
        ICredentialPersister CredentialPersister();
    }
}

namespace StorageTypeLibrary.Units
{
    public enum DataRecordGroupID
    {
        SMIS, AGGREGATION, APOLLO, APP_AWARE, GROUP_ID_INTERNAL,
        PASSWORD, CONFIG_DATABASE, GENERIC_DATA, SEGIDMGMTLICENSE, WINCLIENTS,
        /// <summary>
        /// Id_Storage_Management is an alias with the same value as GENERIC_DATA.
        /// </summary>
        Id_Storage_Management = GENERIC_DATA
    }
}
