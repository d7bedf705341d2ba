namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// Defines an object that is part of a storage system.
    /// </summary>
    public interface IStorageObject
    {
        /// <summary>
        /// Gets the storage system.
        /// </summary>
        /// <value>The storage system.</value>
        IStorageSystem StorageSystem { get; }
    }
}
