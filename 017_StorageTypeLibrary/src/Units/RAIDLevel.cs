/*
 * Empty type: no fields or members beyond a parameterless constructor.
 */
namespace StorageTypeLibrary.Units
{
    public class RAIDLevel
    {
        public RAIDLevel()
        {
        }
    }
}
