using System;

namespace PowerShellLibrary.Client.Exceptions
{
    // Trivial subclass of System.Exception - no special methods other than subclassing the parent exception.
    [Serializable]
    class StorageSystemClientException : Exception
    {
        /// <summary>
        /// These three constructors only pass the message and the inner exception through to
        /// Exception.
        /// </summary>
        public StorageSystemClientException(string message) : base(message)
        {
        }

        public StorageSystemClientException(string message, Exception e)
            : base(message, e)
        {
        }

        public StorageSystemClientException()
        {
        }
    }
}
