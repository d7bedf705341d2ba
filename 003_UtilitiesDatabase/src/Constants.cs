/*
 * Shared text constants used when building SQL statements in this namespace.
 */
namespace Utilities.Database
{
    public class Constants
    {
        public const string NULL_VALUE_IN_DB = "null";
        internal const string FIELD_JOIN_STRING = ", ";
    }
}
