/*
 * Exception type for the instance manager, built from a message with an optional inner exception,
 * plus one shared instance made through the private parameterless constructor.
 */
using System;

namespace StorageExplorerServer.InstanceManager
{
    #region exception
    /// <summary>
    /// Public exception.
    /// </summary>
    [Serializable]
    public class InstanceManagerException : Exception
    {
        public InstanceManagerException(string message, Exception innerException) : base(message, innerException)
        {

        }

        public InstanceManagerException(string message) : base(message)
        {

        }
        /// <summary>
        /// Private, so outside code must supply a message; only the shared static instance below is
        /// built this way.
        /// </summary>
        private InstanceManagerException()
        { }

        /// <summary>
        /// VOID exception
        /// </summary>
        internal static readonly InstanceManagerException VOID_EXCEPTION = new InstanceManagerException();

    }
    #endregion exception
}
