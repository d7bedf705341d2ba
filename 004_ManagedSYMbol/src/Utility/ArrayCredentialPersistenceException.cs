/*
 * Credential persistence error that records, alongside the base class's failure type, message and
 * optional inner exception, the file path the failed operation was working on.
 */
using StorageTypeLibrary.Credential;

namespace ManagedSYMbol.Utility
{

    public class ArrayCredentialPersistenceException : PersistCredentialException
    {

        public ArrayCredentialPersistenceException(ExceptionType exc, string message, string path, System.Exception wrappedException)
            : base(exc, message, wrappedException)
        {
            _Path = path;
        }

        public ArrayCredentialPersistenceException(ExceptionType exc, string message, string path)
            : base(exc, message)
        {
            _Path = path;
        }

        /// <summary>
        /// Set only by the constructors; the read-only Path property exposes it.
        /// </summary>
        string _Path;
        public string Path { get { return _Path; } }
    }

}
