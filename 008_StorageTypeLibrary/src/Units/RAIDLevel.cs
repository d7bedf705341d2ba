using StorageTypeLibrary.Resources;

namespace StorageTypeLibrary.Units
{
    public class RAIDLevel
    {
        /**
         * Raid Level values.  The ones that are positive are
         * actual SYMPL RAID level codes corresponding to the decimal
         * values used that level.
         */
        public enum RAIDLevelType
        {
            RAID0 = 0,
            RAID1 = 1,
            RAID3 = 3,
            RAID5 = 5,
            RAID6 = 6,
            RAID10 = 10,
            /// <summary>
            /// Disk pools are given code 7, which sits out of order among the RAID numbers.
            /// </summary>
            RAID_DISKPOOL = 7,
            /// <summary>
            /// The only negative value, marking a level that could not be identified.
            /// </summary>
            RAID_UNKNOWN = -1,
            RAID_0 = RAID0, RAID_1 = RAID1, RAID_3 = RAID3, RAID_5 = RAID5, RAID_6 = RAID6, RAID_10 = RAID10,
            ADAPT = RAID_DISKPOOL, DiskPool2 = RAID_DISKPOOL, ConventionalDDP = RAID_DISKPOOL,
            INVALID = RAID_UNKNOWN
        }

        private RAIDLevelType _RawRaidLevel = RAIDLevelType.RAID_UNKNOWN;

        /**
         * Construct a RAIDLevel object from the specified RAIDLevelType.
         */
        public RAIDLevel(RAIDLevelType raidLevel)
        {
            _RawRaidLevel = raidLevel;
        }

        public override string ToString()
        {
            // Returns the enum member name, such as "RAID10" or "RAID_DISKPOOL", not a localised
            // label.
            return _RawRaidLevel.ToString();
        }


        public RAIDLevelType RAIDType
        {
            get
            {
                return _RawRaidLevel;
            }
        }
    }
}
