using System.Collections.Generic;
using StorageTypeLibrary.Type;

namespace StorageTypeLibrary.StorageClass
{
    /**
     * A storage class is a grouping of disk drives; each drive in the class
     * is an "exact match" for every other.  Exactness is a determination
     * made based on the drives' DriveProductID (which encapsulate vendor
     * and version strings).  Thus, differently branded drives that
     * happen to be identical in every other respect will NOT be a match
     * for each other.
     * 
     * Instances of this class are constructed with a "seed drive"; tha
     * is the "exemplar" against which all other drives are tested as
     * to membership in the class.
     * 
     * IStorageClass objects are immutable, so the reference to the
     * seed storage class is not updated.
     */ 
    class StorageClass : IStorageClass
    {
        /// <summary>
        /// The seed drive is not stored, so nothing yet defines membership in the class.
        /// </summary>
        public StorageClass(IDiskDrive seedDrive)
        {
        }

        /// <summary>
        /// Every drive is currently rejected, whatever the seed drive was.
        /// </summary>
        public bool belongs(IDiskDrive drive)
        {
            // at present, none of the construction logic is implemented.
            return false;
        }
    }


    public class StorageClassManager
    {
        private IList<IStorageClass> _StorageClasses = null;

        /// <summary>
        /// Created on first read, so the list is never null even though the field starts as null.
        /// </summary>
        private IList<IStorageClass> internalStorageClasses
        {
            get
            {
                if (_StorageClasses == null)
                {
                    _StorageClasses = new List<IStorageClass>();
                }
                return _StorageClasses;
            }
        }

        public IList<IStorageClass> StorageClasses
        {
            get
            {
                // Returns a copy, so callers adding or removing items do not change the manager's
                // own list.
                return new List<IStorageClass>(internalStorageClasses);
            }
        }


    }
}
