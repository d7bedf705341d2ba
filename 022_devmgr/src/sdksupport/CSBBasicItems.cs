/*
 * Defines a Java-style enumeration of fourteen fixed instances, each built with its name and an
 * ordinal from 0 to 13 in declaration order. values() hands out a copy of the static array, so the
 * order callers see matches the ordinals.
 */
using System;

namespace devmgr.sdksupport
{
    /// <summary>
    /// The items every subset collection gathers before its own items, in this order.
    /// </summary>
    [Serializable]
    public sealed class CSBBasicItems : java.lang.Enum
    {
        /// <summary>
        /// Each constant passes its own field name and a consecutive ordinal; a new constant needs
        /// the next ordinal, here 14, and an entry at the end of m_Values.
        /// </summary>
        public static readonly CSBBasicItems BASIC_CSB_OBJECT_BUNDLE = new CSBBasicItems("BASIC_CSB_OBJECT_BUNDLE", 0);
        public static readonly CSBBasicItems BASIC_CSB_PRODUCT_CAPABILITY = new CSBBasicItems("BASIC_CSB_PRODUCT_CAPABILITY", 1);
        public static readonly CSBBasicItems BASIC_CSB_SYSTEM_ATTRIBUTE_DEFAULTS = new CSBBasicItems("BASIC_CSB_SYSTEM_ATTRIBUTE_DEFAULTS", 2);
        public static readonly CSBBasicItems BASIC_CSB_CTRL_TIME = new CSBBasicItems("BASIC_CSB_CTRL_TIME", 3);
        public static readonly CSBBasicItems BASIC_CSB_HOT_SPARE_COVERAGE = new CSBBasicItems("BASIC_CSB_HOT_SPARE_COVERAGE", 4);
        public static readonly CSBBasicItems BASIC_CSB_UNLABELLED_HOST_PORT = new CSBBasicItems("BASIC_CSB_UNLABELLED_HOST_PORT", 5);
        public static readonly CSBBasicItems BASIC_CSB_DRIVE_CHANNEL_STATS = new CSBBasicItems("BASIC_CSB_DRIVE_CHANNEL_STATS", 6);
        public static readonly CSBBasicItems BASIC_CSB_CTRL_HOSTIF = new CSBBasicItems("BASIC_CSB_CTRL_HOSTIF", 7);
        public static readonly CSBBasicItems BASIC_CSB_REPOSITORY_UTILIZATION = new CSBBasicItems("BASIC_CSB_REPOSITORY_UTILIZATION", 8);
        public static readonly CSBBasicItems BASIC_CSB_PIT_GROUP_REPOSITORY_UTILIZATION = new CSBBasicItems("BASIC_CSB_PIT_GROUP_REPOSITORY_UTILIZATION", 9);
        public static readonly CSBBasicItems BASIC_CSB_PIT_VIEW_REPOSITORY_UTILIZATION = new CSBBasicItems("BASIC_CSB_PIT_VIEW_REPOSITORY_UTILIZATION", 10);
        public static readonly CSBBasicItems BASIC_CSB_THIN_VOLUME_UTILIZATION = new CSBBasicItems("BASIC_CSB_THIN_VOLUME_UTILIZATION", 11);
        public static readonly CSBBasicItems BASIC_CSB_FLASH_CACHE_ANALYTICS = new CSBBasicItems("BASIC_CSB_FLASH_CACHE_ANALYTICS", 12);
        public static readonly CSBBasicItems BASIC_CSB_MIRROR_REPOSITORY_UTILIZATION = new CSBBasicItems("BASIC_CSB_MIRROR_REPOSITORY_UTILIZATION", 13);

        /// <summary>
        /// Static initializers run in textual order, so this array must stay below the constants;
        /// placed above them it would hold nulls. The index of each entry equals that entry's
        /// ordinal.
        /// </summary>
        private static readonly CSBBasicItems[] m_Values =
        {
            BASIC_CSB_OBJECT_BUNDLE, BASIC_CSB_PRODUCT_CAPABILITY, BASIC_CSB_SYSTEM_ATTRIBUTE_DEFAULTS, BASIC_CSB_CTRL_TIME,
            BASIC_CSB_HOT_SPARE_COVERAGE, BASIC_CSB_UNLABELLED_HOST_PORT, BASIC_CSB_DRIVE_CHANNEL_STATS, BASIC_CSB_CTRL_HOSTIF,
            BASIC_CSB_REPOSITORY_UTILIZATION, BASIC_CSB_PIT_GROUP_REPOSITORY_UTILIZATION, BASIC_CSB_PIT_VIEW_REPOSITORY_UTILIZATION,
            BASIC_CSB_THIN_VOLUME_UTILIZATION, BASIC_CSB_FLASH_CACHE_ANALYTICS, BASIC_CSB_MIRROR_REPOSITORY_UTILIZATION
        };

        /// <summary>
        /// Private, so the fourteen fields above are the only instances.
        /// </summary>
        private CSBBasicItems(string name, int ordinal) : base(name, ordinal)
        {
        }

        public static CSBBasicItems[] values()
        {
            // Array Clone makes a shallow copy, so a caller that sorts or overwrites the result
            // leaves m_Values unchanged; the instances themselves are shared.
            return (CSBBasicItems[])m_Values.Clone();
        }
    }
}
