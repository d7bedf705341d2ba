/*
 * Exception for credential file operations that carries a category and the affected file path, so
 * callers can branch on Type instead of parsing messages; the four-argument constructor keeps the
 * underlying cause as the inner exception.
 */
using System;
using System.IO;

namespace StorageTypeLibrary.Utility
{
	[Serializable]
	public class ArrayCredentialPersistenceException : System.SystemException
	{
        /// <summary>
        /// The persistence methods raise FILE_EXISTS on a save without overwrite, NOT_EXISTS on a
        /// load or delete, and the three error types when wrapping underlying failures.
        /// </summary>
        public enum ExceptionType
        {
            CREDENTIAL_FILE_EXISTS,
            CREDENTIAL_FILE_NOT_EXISTS,
            READING_PERSISTENCE_ERROR,
            WRITING_PERSISTENCE_ERROR,
            DELETING_PERSISTENCE_ERROR
        }
        
        private ExceptionType _Type;
        public ExceptionType Type 
	    {
		        get { return _Type;  }
	    }

        private string _Path;
        public string Path
        {
            get { return _Path; }
        }

		public ArrayCredentialPersistenceException(ExceptionType exc, string message,  string path, Exception wrappedException) :
                    base(message, wrappedException)
		{
            _Type = exc;
            _Path = path;
		}

        public ArrayCredentialPersistenceException(ExceptionType exc, string message, string path) :
                    base(message)
        {
            _Type = exc;
            _Path = path;
        }
	}
}
