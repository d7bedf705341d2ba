/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace PowerShellLibrary.Attributes
{
    public class StorageCmdletAttribute
    {
        public StorageCmdletAttribute()
        {
        }
    }
}
