/*
 * Wraps failures from the SYMbol mapping code, such as a maintenance-log build that finds no
 * failure ID, in one exception type.
 */
using System;


namespace PowerShellLibrary.Client.Exceptions
{
    public class ManagedSYMbolException : System.Exception
    {
        public ManagedSYMbolException(string message)
            : base(message)
        {
        }

        public ManagedSYMbolException(string message, System.Exception e)
            : base(message, e)
        {
        }

        public ManagedSYMbolException() { }
    }
}
