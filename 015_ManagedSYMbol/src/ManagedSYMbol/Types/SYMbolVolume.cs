/*
 * Provides a Volume type whose properties take no data from a storage array.
 */
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;

using devmgr.versioned.symbol;
using Volume = StorageTypeLibrary.Type.Volume;
using RAIDLevel = StorageTypeLibrary.Units.RAIDLevel;

namespace ManagedSYMbol.Types
{
    /// <summary>
    /// Every property returns a constant or a newly constructed default: a null array, fixed name
    /// and pool strings, an empty Size and RAIDLevel, and a LUN of -1. Two instances therefore
    /// always read the same.
    /// </summary>
    public class SYMbolVolume : Volume
    {

        public DiskSystem StorageArray
        {
            get 
            { 
                return null; 
            }
        }


        public string Name 
        {
             get 
             { 
                 return "Volume Name"; 
             }
        }


        public Size Capacity 
        {
             get 
             { 
                 return new Size();
             }
        }

        public string StoragePoolName
        {
            get
            {
                return "The Storage Pool Name";
            }
        }

        public RAIDLevel RAIDLevel
        {
            get
            {
                return new RAIDLevel();
            }
        }


        public int LUN
        {
            get
            {
                return -1;
            }
        }
    }
}
