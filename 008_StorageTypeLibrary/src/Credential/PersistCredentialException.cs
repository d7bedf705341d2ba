/*
 * Defines the base exception for credential persistence failures. Each instance is tagged with an
 * ExceptionType, so callers can branch on the kind of failure rather than on message text.
 * Concrete subclasses supply that type through one of three constructors.
 */
using System;

namespace StorageTypeLibrary.Credential
{
    [Serializable]
    public abstract class PersistCredentialException : Exception
    {
        public enum ExceptionType
        {
            CREDENTIAL_ALREADY_EXISTS,
            CREDENTIAL_DOES_NOT_EXISTS,
            READING_PERSISTENCE_ERROR,
            WRITING_PERSISTENCE_ERROR,
            DELETING_PERSISTENCE_ERROR,
            /// <summary>
            /// Each alias here has the same numeric value as an earlier member, so Type comparisons
            /// and switch cases cannot tell, for example, PERSISTENCE_FAILURE apart from
            /// CREDENTIAL_ALREADY_EXISTS.
            /// </summary>
            PERSISTENCE_FAILURE = CREDENTIAL_ALREADY_EXISTS, AlreadyExists = CREDENTIAL_ALREADY_EXISTS,
            FILE_NOT_FOUND = CREDENTIAL_DOES_NOT_EXISTS,
            LOAD_CREDENTIAL_FAILED = READING_PERSISTENCE_ERROR,
            PERSISTENCE_IO_FAILURE = WRITING_PERSISTENCE_ERROR, CannotSerialize = WRITING_PERSISTENCE_ERROR,
            DEPERSIST_FAILED = DELETING_PERSISTENCE_ERROR
        };

        public ExceptionType Type { get { return _Type; } }
        private ExceptionType _Type;

        public PersistCredentialException(ExceptionType type)
        {
            _Type = type;
        }

        public PersistCredentialException(ExceptionType type, string message) : base(message)
        {
            _Type = type;
        }

        public PersistCredentialException(ExceptionType type, string message, System.Exception innerException) : base(message, innerException)
        {
            _Type = type;
        }
    }
}
