/*
 * Wraps a private byte count that starts at zero; only a parameterless constructor is defined.
 */
using StorageTypeLibrary.Utility;


namespace StorageTypeLibrary.Units
{
	public class Size
	{
        private long sizeInBytes = 0;

        public Size() : base()
        {
        }
	}
}
