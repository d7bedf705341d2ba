/*
 * Exception for query results that do not match what the caller expected.
 */
using System;

namespace Utilities.Database
{
    public class InvalidDatabaseStateException : Exception
    {
        public InvalidDatabaseStateException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// For example, 3 gives "Expected one value, got 3 values".
        /// </summary>
        public static InvalidDatabaseStateException ExpectingOneValue(int actual)
        {
            return new InvalidDatabaseStateException(string.Format("Expected one value, got {0} values", actual));
        }
    }
}
