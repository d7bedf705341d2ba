using System.Collections.Generic;
using System.Net;
using StorageTypeLibrary.Type;

namespace StorageTypeLibrary.Discovery
{
    /// <summary>
    /// FindArray returns null both when no array answers and when several do, so the result alone
    /// cannot tell these cases apart. Calling it with no arguments passes an empty array.
    /// </summary>
    public interface IDiscovery
    {
        /// <summary>
        /// Searches for the storage system reachable by the given ip address. If one is found, it is returned.
        /// If there are muliiple arrays discovered then null is returned.
        /// </summary>
        /// <param name="ipaddrs">IP address to search on. This can be 1 or more ip addresses</param>
        /// <returns>IStorageSystem if found an array using the ip address passed in. Null if none are found or multiple are found</returns>
        IStorageSystem FindArray(params IPAddress[] ipaddrs);


        /// <summary>
        /// Discovers all storage systems accessible by the entered credentials.
        /// </summary>
        /// <returns>A list of all arrays that could be accessed by the username/password pair given.  If none were found, the list may be empty.  Will not be null.</returns>
        List<IStorageSystem> FindAccessibleArrays();

    }
}
