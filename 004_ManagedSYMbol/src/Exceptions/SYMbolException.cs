namespace ManagedSYMbol.Exceptions
{
    /// <summary>
    /// A SYMbol call to the array failed or returned an error code.
    /// </summary>
    public class SYMbolException : PowerShellLibrary.Client.Exceptions.ManagedSYMbolException
    {
        public SYMbolException(string message)
            : base(message)
        {
        }

        public SYMbolException(string message, System.Exception e)
            : base(message, e)
        {
        }
    }
}
