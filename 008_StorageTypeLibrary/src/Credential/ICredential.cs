using System.Collections.Generic;

namespace StorageTypeLibrary.Credential
{
    /// <summary>
    /// Entries are keyed by the WWN string. WWN.ToString and WWN.ToShortString spell the same name
    /// differently, so the stored key and the lookup key must use the same form.
    /// </summary>
    public interface ICredentialPersister
    {
        /// <summary>
        /// Attempts to add to persisted crednetials.
        /// </summary>
        /// <param name="credential">The crendential.WWN is used for the key.</param>
        /// <param name="overwrite">If supplied, will overwrite if the given credential already exists.</param>
        void PersistCredential(IStorageSystemCredential credential, bool overwrite);

        /// <summary>
        /// Retrieves a credential for a given WWN.
        /// </summary>
        /// <param name="WWN">The World Wide Name (WWN) of the credential's associated storage system.</param>
        /// <returns>Returns the credential corresponding to the given WWN .  Returns null if no credential is found for the given WWN.  </returns>
        IStorageSystemCredential RetrieveCredential(string WWN);

        /// <summary>
        /// Removes the credential with the given WWN from persisted data.
        /// </summary>
        /// <param name="WWN">The WWN of the credential to remove.</param>
        void DePersistCredential(string WWN);

        /// <summary>
        /// Retrieves all persisted storage system credentials.
        /// </summary>
        /// <returns>Returns a List of all persisted credentials.  May be an empty List but not null.</returns>
        List<IStorageSystemCredential> RetrieveAllCredentials();
    }

    /// <summary>
    /// IP1 and IP2 are strings here but IPAddress on IStorageSystem.
    /// </summary>
    public interface IStorageSystemCredential
    {
        string IP1 { get; set; }

        string IP2 { get; set; }

        /// <summary>
        /// Getter and Settter for Storage System World Wide Name.
        /// </summary>
        string WWN { get; set; }

        string Password { get; set; }
        /// <summary>
        /// A short holds at most 32767, so higher port numbers cannot be stored as positive values.
        /// </summary>
        short Port { get; set; }
        string User { get; set; }
    }
}
