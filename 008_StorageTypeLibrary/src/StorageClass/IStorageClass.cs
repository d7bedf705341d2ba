/*
 * Declares a single test of whether a given disk drive belongs to this class.
 */
using StorageTypeLibrary.Type;

namespace StorageTypeLibrary.StorageClass
{
    public interface IStorageClass
    {
        bool belongs(IDiskDrive drive);
    }
}
