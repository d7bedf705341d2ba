/*
 * Defines a fixed set of 39 item identifiers as a Java-style enum built on java.lang.Enum through
 * IKVM. Each instance carries a name, an ordinal and a separate integer ID. The static constructor
 * creates every instance once, in ordinal order, and then fills the private allValues array in
 * that same order. values() and valueOf both depend on that prepared state, which the runtime
 * builds before the type is first used. A nested .NET enum repeats the same names and numbers for
 * callers that need a plain integer-backed enum.
 */
using System;
using System.Runtime.CompilerServices;

using ikvm.@internal;
using ikvm.lang;
using IKVM.Attributes;
using j = java.lang;

namespace devmgr.shared
{
    /// <summary>
    /// Sealed, with only a private constructor, so the static fields assigned in the static
    /// constructor are the only instances that can exist. Code can therefore compare identifiers by
    /// reference as well as with equals.
    /// </summary>
    [Serializable]
    [SourceFile(null)]
    [SignatureAttribute("Ljava/lang/Enum<Ldevmgr/shared/CSBSubsetItemID;>;")]
    [Modifiers((Modifiers)16433)]
    public sealed class CSBSubsetItemID : j.Enum
    {
        /// <summary>
        /// Each public constant is assigned exactly once, in the static constructor, and not again
        /// anywhere in this class. Its declaration position here does not set its ordinal; the
        /// constructor arguments do.
        /// </summary>
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID UNKNOWN_ITEM;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID STORAGE_ARRAY_PROFILE;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID STORAGE_ARRAY_CONFIGURATION;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID CONTROLLER_STATE_CAPTURE;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID ESM_STATE_CAPTURE;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID FAILED_REPOSITORY_ANALYSIS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID MAJOR_EVENT_LOG_PARTIAL;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID MAJOR_EVENT_LOG;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID OBJECT_BUNDLE;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID FIRMWARE_INVENTORY;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID NVSRAM_DATA;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID RECOVERY_PROFILE;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID RECOVERY_GURU_PROCEDURES;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID CONNECTIONS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID FEATURE_BUNDLE;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID DQ_TRACE;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID IO_PATH_STATISTICS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID CUMULATIVE_PERF_STATISTICS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID UNREADABLE_SECTORS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID DRIVE_COMMAND_AGING_TIMEOUT;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID DPL_CORE_DUMP_INFO;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID READ_LINK_STATUS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID SAS_PHY_ERROR_LOGS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID SOC_STATISTICS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID ISCSI_STATISTICS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID ISCSI_SESSIONS_CONNECTIONS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID IB_STATISTICS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID PERSISTENT_REGISTRATIONS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID ASUP_TRANSMISSION_LOGS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID EMW_DATA_STORE;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID PREFERENCE_DATA_STORE;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID APPLICATION_RUNTIME_INFO;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID DEMS_LOGS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID ENCLOSURE_EVENT_LOG;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID DRIVE_PERFORMANCE_LOGS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID IOC_DUMP_LOGS;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID IOC_DUMP_INFO;
        /// <summary>
        /// Holds the constants in ordinal order, so that allValues[n].ordinal() equals n for every
        /// index from 0 to 38. values() hands out copies of it, and this shared array is never
        /// returned directly.
        /// </summary>
        [Modifiers((Modifiers)4122)]
        private static CSBSubsetItemID[] allValues;
        /// <summary>
        /// Holds the numeric ID passed to the constructor, and getCSBSubsetItemID returns it. It is
        /// stored apart from the ordinal, although every constant here sets both to the same
        /// number.
        /// </summary>
        private int m_CSBSubsetItemID;
        /// <summary>
        /// Declared after the private fields, yet its ordinal is 37 because the static constructor
        /// passes that value. A new constant must take the next ordinal, 39, and must also be
        /// appended to allValues and to __Enum.
        /// </summary>
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID DRIVE_HEALTH_DATA;
        [Modifiers((Modifiers)16409)]
        public static CSBSubsetItemID ISER_STATISTICS;

		/// <summary>
		/// Has an empty body and touches no state, so calling it has no effect beyond running the
		/// static constructor, if that has not already run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
		public static void ClassInit()
        {
        }

        #pragma warning disable 0109
		/// <summary>
		/// Returns a fresh copy of allValues on every call, so a caller that sorts or overwrites
		/// entries in the result cannot change the order seen by later callers. For example,
		/// values()[15] is DQ_TRACE because allValues lists the constants by ordinal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CSBSubsetItemID[] values() => (CSBSubsetItemID[])CSBSubsetItemID.allValues.Clone();
        #pragma warning restore 0109

		/// <summary>
		/// Returns the stored ID and not the ordinal. For example, DQ_TRACE was built with ordinal
		/// 15 and ID 15, so this returns 15, and __Enum.DQ_TRACE also equals 15.
		/// </summary>
		public int getCSBSubsetItemID() => this.m_CSBSubsetItemID;

		/// <summary>
		/// Called only from the static constructor. It passes the name and ordinal to
		/// java.lang.Enum, which keeps them for name(), ordinal(), compareTo and valueOf lookups,
		/// and then keeps the ID as an independent value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        [SignatureAttribute("(I)V")]
		private CSBSubsetItemID(string name, int ordinal, int id)
            : base(name, ordinal)
        {
            this.m_CSBSubsetItemID = id;
            // GC.KeepAlive keeps the new instance reachable until this point in the constructor.
            // It does not change any field.
            GC.KeepAlive((object)this);
        }
        
#pragma warning disable 0109
		/// <summary>
		/// Looks up a constant by its exact name through java.lang.Enum.valueOf, passing the class
		/// literal for this type. The name must match exactly, including case, so "DQ_TRACE"
		/// returns DQ_TRACE. Java's Enum.valueOf throws IllegalArgumentException for an unknown
		/// name such as "dq_trace" and NullPointerException for a null name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new static CSBSubsetItemID valueOf(string str) => (CSBSubsetItemID)j.Enum.valueOf(ClassLiteral<CSBSubsetItemID>.Value, str);
#pragma warning restore 0109

        /// <summary>
        /// Builds every constant before building allValues, because the array initializer reads the
        /// fields. If the array were created first, each slot would hold null.
        /// </summary>
        static CSBSubsetItemID()
        {
            // The arguments are the name, the ordinal and the ID. The name comes from nameof, so
            // renaming a field also renames the string that valueOf matches.
            CSBSubsetItemID.UNKNOWN_ITEM = new CSBSubsetItemID(nameof(UNKNOWN_ITEM), 0, 0);
            CSBSubsetItemID.STORAGE_ARRAY_PROFILE = new CSBSubsetItemID(nameof(STORAGE_ARRAY_PROFILE), 1, 1);
            CSBSubsetItemID.STORAGE_ARRAY_CONFIGURATION = new CSBSubsetItemID(nameof(STORAGE_ARRAY_CONFIGURATION), 2, 2);
            CSBSubsetItemID.CONTROLLER_STATE_CAPTURE = new CSBSubsetItemID(nameof(CONTROLLER_STATE_CAPTURE), 3, 3);
            CSBSubsetItemID.ESM_STATE_CAPTURE = new CSBSubsetItemID(nameof(ESM_STATE_CAPTURE), 4, 4);
            CSBSubsetItemID.FAILED_REPOSITORY_ANALYSIS = new CSBSubsetItemID(nameof(FAILED_REPOSITORY_ANALYSIS), 5, 5);
            CSBSubsetItemID.MAJOR_EVENT_LOG_PARTIAL = new CSBSubsetItemID(nameof(MAJOR_EVENT_LOG_PARTIAL), 6, 6);
            CSBSubsetItemID.MAJOR_EVENT_LOG = new CSBSubsetItemID(nameof(MAJOR_EVENT_LOG), 7, 7);
            CSBSubsetItemID.OBJECT_BUNDLE = new CSBSubsetItemID(nameof(OBJECT_BUNDLE), 8, 8);
            CSBSubsetItemID.FIRMWARE_INVENTORY = new CSBSubsetItemID(nameof(FIRMWARE_INVENTORY), 9, 9);
            CSBSubsetItemID.NVSRAM_DATA = new CSBSubsetItemID(nameof(NVSRAM_DATA), 10, 10);
            CSBSubsetItemID.RECOVERY_PROFILE = new CSBSubsetItemID(nameof(RECOVERY_PROFILE), 11, 11);
            CSBSubsetItemID.RECOVERY_GURU_PROCEDURES = new CSBSubsetItemID(nameof(RECOVERY_GURU_PROCEDURES), 12, 12);
            CSBSubsetItemID.CONNECTIONS = new CSBSubsetItemID(nameof(CONNECTIONS), 13, 13);
            CSBSubsetItemID.FEATURE_BUNDLE = new CSBSubsetItemID(nameof(FEATURE_BUNDLE), 14, 14);
            CSBSubsetItemID.DQ_TRACE = new CSBSubsetItemID(nameof(DQ_TRACE), 15, 15);
            CSBSubsetItemID.IO_PATH_STATISTICS = new CSBSubsetItemID(nameof(IO_PATH_STATISTICS), 16, 16);
            CSBSubsetItemID.CUMULATIVE_PERF_STATISTICS = new CSBSubsetItemID(nameof(CUMULATIVE_PERF_STATISTICS), 17, 17);
            CSBSubsetItemID.UNREADABLE_SECTORS = new CSBSubsetItemID(nameof(UNREADABLE_SECTORS), 18, 18);
            CSBSubsetItemID.DRIVE_COMMAND_AGING_TIMEOUT = new CSBSubsetItemID(nameof(DRIVE_COMMAND_AGING_TIMEOUT), 19, 19);
            CSBSubsetItemID.DPL_CORE_DUMP_INFO = new CSBSubsetItemID(nameof(DPL_CORE_DUMP_INFO), 20, 20);
            CSBSubsetItemID.READ_LINK_STATUS = new CSBSubsetItemID(nameof(READ_LINK_STATUS), 21, 21);
            CSBSubsetItemID.SAS_PHY_ERROR_LOGS = new CSBSubsetItemID(nameof(SAS_PHY_ERROR_LOGS), 22, 22);
            CSBSubsetItemID.SOC_STATISTICS = new CSBSubsetItemID(nameof(SOC_STATISTICS), 23, 23);
            CSBSubsetItemID.ISCSI_STATISTICS = new CSBSubsetItemID(nameof(ISCSI_STATISTICS), 24, 24);
            CSBSubsetItemID.ISCSI_SESSIONS_CONNECTIONS = new CSBSubsetItemID(nameof(ISCSI_SESSIONS_CONNECTIONS), 25, 25);
            CSBSubsetItemID.IB_STATISTICS = new CSBSubsetItemID(nameof(IB_STATISTICS), 26, 26);
            CSBSubsetItemID.PERSISTENT_REGISTRATIONS = new CSBSubsetItemID(nameof(PERSISTENT_REGISTRATIONS), 27, 27);
            CSBSubsetItemID.ASUP_TRANSMISSION_LOGS = new CSBSubsetItemID(nameof(ASUP_TRANSMISSION_LOGS), 28, 28);
            CSBSubsetItemID.EMW_DATA_STORE = new CSBSubsetItemID(nameof(EMW_DATA_STORE), 29, 29);
            CSBSubsetItemID.PREFERENCE_DATA_STORE = new CSBSubsetItemID(nameof(PREFERENCE_DATA_STORE), 30, 30);
            CSBSubsetItemID.APPLICATION_RUNTIME_INFO = new CSBSubsetItemID(nameof(APPLICATION_RUNTIME_INFO), 31, 31);
            CSBSubsetItemID.DEMS_LOGS = new CSBSubsetItemID(nameof(DEMS_LOGS), 32, 32);
            CSBSubsetItemID.ENCLOSURE_EVENT_LOG = new CSBSubsetItemID(nameof(ENCLOSURE_EVENT_LOG), 33, 33);
            CSBSubsetItemID.DRIVE_PERFORMANCE_LOGS = new CSBSubsetItemID(nameof(DRIVE_PERFORMANCE_LOGS), 34, 34);
            CSBSubsetItemID.IOC_DUMP_LOGS = new CSBSubsetItemID(nameof(IOC_DUMP_LOGS), 35, 35);
            CSBSubsetItemID.IOC_DUMP_INFO = new CSBSubsetItemID(nameof(IOC_DUMP_INFO), 36, 36);
            // DRIVE_HEALTH_DATA and ISER_STATISTICS come last with ordinals 37 and 38, matching
            // both their place in allValues and their numbers in __Enum.
            CSBSubsetItemID.DRIVE_HEALTH_DATA = new CSBSubsetItemID(nameof(DRIVE_HEALTH_DATA), 37, 37);
            CSBSubsetItemID.ISER_STATISTICS = new CSBSubsetItemID(nameof(ISER_STATISTICS), 38, 38);
            // The declared length of 39 must equal the number of listed entries, and each entry's
            // index must equal its ordinal. Missing an entry would make values() shorter than the
            // set of constants and would shift every later index.
            CSBSubsetItemID.allValues = new CSBSubsetItemID[39]
            {
                CSBSubsetItemID.UNKNOWN_ITEM,
                CSBSubsetItemID.STORAGE_ARRAY_PROFILE,
                CSBSubsetItemID.STORAGE_ARRAY_CONFIGURATION,
                CSBSubsetItemID.CONTROLLER_STATE_CAPTURE,
                CSBSubsetItemID.ESM_STATE_CAPTURE,
                CSBSubsetItemID.FAILED_REPOSITORY_ANALYSIS,
                CSBSubsetItemID.MAJOR_EVENT_LOG_PARTIAL,
                CSBSubsetItemID.MAJOR_EVENT_LOG,
                CSBSubsetItemID.OBJECT_BUNDLE,
                CSBSubsetItemID.FIRMWARE_INVENTORY,
                CSBSubsetItemID.NVSRAM_DATA,
                CSBSubsetItemID.RECOVERY_PROFILE,
                CSBSubsetItemID.RECOVERY_GURU_PROCEDURES,
                CSBSubsetItemID.CONNECTIONS,
                CSBSubsetItemID.FEATURE_BUNDLE,
                CSBSubsetItemID.DQ_TRACE,
                CSBSubsetItemID.IO_PATH_STATISTICS,
                CSBSubsetItemID.CUMULATIVE_PERF_STATISTICS,
                CSBSubsetItemID.UNREADABLE_SECTORS,
                CSBSubsetItemID.DRIVE_COMMAND_AGING_TIMEOUT,
                CSBSubsetItemID.DPL_CORE_DUMP_INFO,
                CSBSubsetItemID.READ_LINK_STATUS,
                CSBSubsetItemID.SAS_PHY_ERROR_LOGS,
                CSBSubsetItemID.SOC_STATISTICS,
                CSBSubsetItemID.ISCSI_STATISTICS,
                CSBSubsetItemID.ISCSI_SESSIONS_CONNECTIONS,
                CSBSubsetItemID.IB_STATISTICS,
                CSBSubsetItemID.PERSISTENT_REGISTRATIONS,
                CSBSubsetItemID.ASUP_TRANSMISSION_LOGS,
                CSBSubsetItemID.EMW_DATA_STORE,
                CSBSubsetItemID.PREFERENCE_DATA_STORE,
                CSBSubsetItemID.APPLICATION_RUNTIME_INFO,
                CSBSubsetItemID.DEMS_LOGS,
                CSBSubsetItemID.ENCLOSURE_EVENT_LOG,
                CSBSubsetItemID.DRIVE_PERFORMANCE_LOGS,
                CSBSubsetItemID.IOC_DUMP_LOGS,
                CSBSubsetItemID.IOC_DUMP_INFO,
                CSBSubsetItemID.DRIVE_HEALTH_DATA,
                CSBSubsetItemID.ISER_STATISTICS
            };
        }

        /// <summary>
        /// Mirrors the Java-style constants as a plain .NET enum with the same names, and each
        /// value equals both the ordinal and the ID of the matching constant. HideFromJava keeps it
        /// out of the Java view of the class. Nothing in this class converts between the two forms,
        /// so any change to a constant must be made in both places by hand.
        /// </summary>
        [HideFromJava]
        [Serializable]
        public enum __Enum
        {
            /// <summary>
            /// These values must stay aligned with the constructor arguments. For example, casting
            /// the ID 7 returned by getCSBSubsetItemID to __Enum gives MAJOR_EVENT_LOG, and only
            /// because both sides use 7.
            /// </summary>
            UNKNOWN_ITEM = 0,
            STORAGE_ARRAY_PROFILE = 1,
            STORAGE_ARRAY_CONFIGURATION = 2,
            CONTROLLER_STATE_CAPTURE = 3,
            ESM_STATE_CAPTURE = 4,
            FAILED_REPOSITORY_ANALYSIS = 5,
            MAJOR_EVENT_LOG_PARTIAL = 6,
            MAJOR_EVENT_LOG = 7,
            OBJECT_BUNDLE = 8,
            FIRMWARE_INVENTORY = 9,
            NVSRAM_DATA = 10,
            RECOVERY_PROFILE = 11,
            RECOVERY_GURU_PROCEDURES = 12,
            CONNECTIONS = 13,
            FEATURE_BUNDLE = 14,
            DQ_TRACE = 15,
            IO_PATH_STATISTICS = 16,
            CUMULATIVE_PERF_STATISTICS = 17,
            UNREADABLE_SECTORS = 18,
            DRIVE_COMMAND_AGING_TIMEOUT = 19,
            DPL_CORE_DUMP_INFO = 20,
            READ_LINK_STATUS = 21,
            SAS_PHY_ERROR_LOGS = 22,
            SOC_STATISTICS = 23,
            ISCSI_STATISTICS = 24,
            ISCSI_SESSIONS_CONNECTIONS = 25,
            IB_STATISTICS = 26,
            PERSISTENT_REGISTRATIONS = 27,
            ASUP_TRANSMISSION_LOGS = 28,
            EMW_DATA_STORE = 29,
            PREFERENCE_DATA_STORE = 30,
            APPLICATION_RUNTIME_INFO = 31,
            DEMS_LOGS = 32,
            ENCLOSURE_EVENT_LOG = 33,
            DRIVE_PERFORMANCE_LOGS = 34,
            IOC_DUMP_LOGS = 35,
            IOC_DUMP_INFO = 36,
            /// <summary>
            /// Like the entries above it, this value repeats the ordinal and ID given to the
            /// matching constant in the static constructor. Any new constant appended there needs
            /// the same number added here.
            /// </summary>
            DRIVE_HEALTH_DATA = 37,
            ISER_STATISTICS = 38,
        }
    }
}
