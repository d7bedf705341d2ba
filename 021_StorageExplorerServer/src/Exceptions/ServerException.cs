/*
 * Defines a server exception type and a data-access subtype derived from it, so handlers catching
 * the base type also catch data-access failures. Each constructor passes its arguments unchanged
 * to the base constructor.
 */
using System;

namespace StorageExplorerServer.Exceptions
{
    [Serializable]
    public class StorageExplorerServerException : Exception
    {
        public StorageExplorerServerException(string message) 
            : base(message)
        {
        }

        public StorageExplorerServerException(string message, Exception innerException) 
            : base(message, innerException)
        {
        }
    }

    [Serializable]
    public class StorageExplorerDataAccessException : StorageExplorerServerException
    {
        public StorageExplorerDataAccessException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception as InnerException, so the underlying failure stays reachable
        /// after wrapping.
        /// </summary>
        public StorageExplorerDataAccessException(string message, Exception e) : base(message, e)
        {
        }
    }
}
