/*
 * Builds and runs SQL inserts that store one sample of storage performance statistics per row.
 * There are four public targets (volume, drive, controller and volume group statistics tables) and
 * a private path that writes implementation-specific volume counters to a fifth table. Each method
 * chains column/value pairs through KeyValuePairBuilder and turns them into an insert for its
 * table. It then runs the insert with the base class's RunInsertCmd, formats a select keyed on the
 * host time stamp, and has the base verifyInsert read back the new row's ID. That ID is logged
 * with Verbose and returned. Every method reads the same lazily created TimeStamp, so all rows
 * written through one instance carry one host time stamp. Durations and instants are stored as
 * Ticks and sizes as byte counts.
 */
namespace StorageExplorerServer.Types
{
    using System;
    using System.Data.SqlClient;
    using System.Management.Automation;

    using ServerTypes = global::StorageExplorerServer.ServerTypes;
    using Utilities.Database;
    using StorageTypeLibrary.Type;

    using Storage.Terms.Resources;
    using StorageExplorerServer.Resources;
    
    /// <summary>
    /// This class is used to take all the performance statistics objects and create an
    /// InsertString for each type of object. Then it inserts the record and get a key to
    /// return.
    /// </summary>
    public class InsertPerformanceData : InsertDatabaseData
    {
        /// <summary>
        /// The TimeStamp is a unique ID across a single PowerShell query, which 
        /// can include inserting many rows of data.
        /// 
        /// The rows of data may be distributed across several tables, such as:
        ///     ControllerStats
        ///     DriveStats
        ///     VolumeStats
        ///     VolumeGroupStats
        ///     
        /// </summary>
        private string _TimeStamp;
        /// <summary>
        /// Lazily creates and caches the host time stamp that every insert and every read-back
        /// select of this instance uses. The property has no setter and the value is fixed on first
        /// read, so rows written minutes apart by the same instance still carry the same string. A
        /// fresh instance is the only way to get a new time stamp.
        /// </summary>
        private string TimeStamp
        {
            get
            {
                // A null backing field means no method has read TimeStamp yet. The first read,
                // from whichever Process or Insert method runs first, decides the value for the
                // rest of the instance's life.
                if (_TimeStamp == null)
                {
                    // Uses local clock time cut to the minute: eight date digits, a space, then
                    // 24-hour hours and minutes, so a call at 3:07 PM ends in "15:07". Seconds are
                    // dropped, so two instances created within the same minute produce equal
                    // strings, and rows they write cannot be told apart by this column alone.
                    _TimeStamp = DateTime.Now.ToString("yyyyMMdd HH:mm");
                }
                
                    // Every later read returns the cached string unchanged.
                    return _TimeStamp;
            }
        }

        /// <summary>
        /// Use the base to initialize this call.
        /// </summary>
        public InsertPerformanceData(SqlConnection myConnection, ServerInstanceCmdletBase parentCmdlet)
            : base(myConnection, parentCmdlet)
        {
        }
        /// <summary>
        /// ProcessVolumeStatistics(), create a database record of the statistics.
        /// </summary>
        public int ProcessVolumeStatistics(IVolumeStatistics volStats, ServerTypes.StatsData volStatsAppend
                , string volumeWWN)
        {
            // The time stamp is appended to all rows that represent a single sample.
            string insertStatsString = new KeyValuePairBuilder().addString(DatabaseStrings.FIELD_HOSTTIMESTAMP, TimeStamp)
                    .add(DatabaseStrings.VOLPERFFLD_START_TIME, volStats.BaseTime.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_END_TIME, volStats.ObservationTime.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_IDLE_TIME, volStats.IdleTime.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_OTHER_OPS, volStats.OtherOperations)
                    .add(DatabaseStrings.VOLPERFFLD_OTHER_TIME_MAX, volStats.OtherTimeMax.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_OTHER_TIME_TOTAL, volStats.OtherTimeTotal.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_READ_BYTES, volStats.ReadBytes.Bytes)
                    .add(DatabaseStrings.VOLPERFFLD_READ_HIT_BYTES, volStats.ReadCacheHitBytes.Bytes)
                    .add(DatabaseStrings.VOLPERFFLD_READ_HIT_OPS, volStats.ReadCacheHitOperations)
                    .add(DatabaseStrings.VOLPERFFLD_READ_HIT_TIME_MAX, volStats.ReadCacheHitTimeMax.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_READ_HIT_TIME_TOTAL, volStats.ReadCacheHitTimeTotal.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_READ_OPS, volStats.ReadOperations)
                    .add(DatabaseStrings.VOLPERFFLD_READ_TIME_MAX, volStats.ReadTimeMax.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_READ_TIME_TOTAL, volStats.ReadTimeTotal.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_BYTES, volStats.WriteBytes.Bytes)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_HIT_BYTES, volStats.WriteCacheHitBytes.Bytes)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_HIT_OPS, volStats.WriteCacheHitOperations)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_HIT_TIME_MAX, volStats.WriteCacheHitTimeMax.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_HIT_TIME_TOTAL, volStats.WriteCacheHitTimeTotal.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_OPS, volStats.WriteOperations)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_TIME_MAX, volStats.WriteTimeMax.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_TIME_TOTAL, volStats.WriteTimeTotal.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_SAMPLING_TIME, volStatsAppend.sampleTime.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_UTILIZATION, volStatsAppend.utilization)
                    .add(DatabaseStrings.VOLPERFFLD_READ_OPS_DELTA, volStatsAppend.readOpsDelta)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_OPS_DELTA, volStatsAppend.writeOpsDelta)
                    .add(DatabaseStrings.VOLPERFFLD_READ_IOPS, volStatsAppend.readIOPs)
                    .add(DatabaseStrings.VOLPERFFLD_READ_PHY_IOPS, volStatsAppend.readPhyIOPs)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_IOPS, volStatsAppend.writeIOPs)
                    .add(DatabaseStrings.VOLPERFFLD_OTHER_IOPS, volStatsAppend.otherIOPs)
                    .add(DatabaseStrings.VOLPERFFLD_COMBINED_IOPS, volStatsAppend.combinedIOPs)
                    .add(DatabaseStrings.VOLPERFFLD_COMBINED_PHY_IOPS, volStatsAppend.combinedPhyIOPs)
                    .add(DatabaseStrings.VOLPERFFLD_NOMINAL_PHY_IOPS, volStatsAppend.nominalPhyIOPs)
                    .add(DatabaseStrings.VOLPERFFLD_NOMINAL_PHY_IOPS_SEQ, volStatsAppend.nominalPhyIOPsSeq)
                    .add(DatabaseStrings.VOLPERFFLD_CPM, volStatsAppend.currentPhysicalMax)
                    .add(DatabaseStrings.VOLPERFFLD_READ_THROUGHPUT, volStatsAppend.readThroughput)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_THROUGHPUT, volStatsAppend.writeThroughput)
                    .add(DatabaseStrings.VOLPERFFLD_COMBINED_THROUGHPUT, volStatsAppend.combinedThroughput)
                    .add(DatabaseStrings.VOLPERFFLD_READ_CACHEHIT_PERCENTAGE, volStatsAppend.readCacheHitPct)
                    .add(DatabaseStrings.VOLPERFFLD_READ_RESPONSE_TIME, volStatsAppend.readResponseTime)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_RESPONSE_TIME, volStatsAppend.writeResponseTime)
                    .add(DatabaseStrings.VOLPERFFLD_COMBINED_RESPONSE_TIME, volStatsAppend.combinedResponseTime)
                    .addString(DatabaseStrings.FIELD_VOLUME_WWN, volumeWWN)
                .BuildInsertString(DatabaseStrings.TABLE_VOLUMESTATS);

            // The insert must run before the select below, because the new row's ID is read back
            // from the table and not returned by this call; swapping the steps would query before
            // the row exists. The row mixes raw counters from volStats with the values handed in
            // through volStatsAppend. Durations and instants go in as Ticks, so a one-second read
            // time total is stored as 10,000,000, and sizes go in as byte counts. Because
            // TimeStamp never changes, calling this for several volumes on one instance gives
            // several rows with the same time stamp.
            RunInsertCmd(insertStatsString);

            // Read back with SQL Select the ID for this instance
            // and return it.
            string volumeStatsIDStatement = string.Format(DatabaseStrings.SELECT_STATSID_IN_STATSTBL_BY_HOSTTIMESTAMP,
                DatabaseStrings.FIELD_VOLSTATSID, DatabaseStrings.TABLE_VOLUMESTATS, TimeStamp);

            // verifyInsert runs the select and reads FIELD_VOLSTATSID from the result: the row
            // this connection inserted last, if it carries this TimeStamp.
            int volumeStatisticsID = verifyInsert(volumeStatsIDStatement, DatabaseStrings.FIELD_VOLSTATSID);
            // Reports the table's display name and the ID through the base Verbose method, using
            // the shared VERBOSE_INDEX_VAL_QUERY_RESULT format. This only logs and does not affect
            // the value returned.
            Verbose(string.Format(PublicStrings.VERBOSE_INDEX_VAL_QUERY_RESULT, PublicStrings.DB_TABLE_NAME_VOL_STATS,
                volumeStatisticsID));

            // Whatever verifyInsert returned is handed to the caller unchanged, including on the
            // path where it finds no matching row.
            return volumeStatisticsID;
        }

        /// <summary>
        /// InsertVolumePerformanceStatistics(), create a database record of the statistics.
        /// </summary>
        private int InsertVolumePerformanceStatistics(IVolumePerformanceStatistics volPerfStats, string volumeWWN)
        {
            // The time stamp is appended to all rows that represent a single sample.
            string insertStatsString = new KeyValuePairBuilder().addString(DatabaseStrings.FIELD_HOSTTIMESTAMP, TimeStamp)
                    .add(DatabaseStrings.VOLPERFFLD_START_TIME, volPerfStats.BaseTime.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_END_TIME, volPerfStats.ObservationTime.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_IDLE_TIME, volPerfStats.IdleTime.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_OTHER_OPS, volPerfStats.OtherOperations)
                    .add(DatabaseStrings.VOLPERFFLD_OTHER_TIME_MAX, volPerfStats.OtherTimeMax.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_OTHER_TIME_TOTAL, volPerfStats.OtherTimeTotal.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_READ_BYTES, volPerfStats.ReadBytes.Bytes)
                    .add(DatabaseStrings.VOLPERFFLD_READ_HIT_BYTES, volPerfStats.ReadCacheHitBytes.Bytes)
                    .add(DatabaseStrings.VOLPERFFLD_READ_HIT_OPS, volPerfStats.ReadCacheHitOperations)
                    .add(DatabaseStrings.VOLPERFFLD_READ_HIT_SEGMENTS, volPerfStats.ReadCacheHitSegments)
                    .add(DatabaseStrings.VOLPERFFLD_READ_HIT_STRIPES, volPerfStats.ReadCacheHitStripes)
                    .add(DatabaseStrings.VOLPERFFLD_READ_HIT_TIME_MAX, volPerfStats.ReadCacheHitTimeMax.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_READ_HIT_TIME_TOTAL, volPerfStats.ReadCacheHitTimeTotal.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_READ_OPS, volPerfStats.ReadOperations)
                    .add(DatabaseStrings.VOLPERFFLD_READ_SEGMENTS, volPerfStats.ReadSegments)
                    .add(DatabaseStrings.VOLPERFFLD_READ_STRIPES, volPerfStats.ReadStripes)
                    .add(DatabaseStrings.VOLPERFFLD_READ_TIME_MAX, volPerfStats.ReadTimeMax.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_READ_TIME_TOTAL, volPerfStats.ReadTimeTotal.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_BYTES, volPerfStats.WriteBytes.Bytes)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_HIT_BYTES, volPerfStats.WriteCacheHitBytes.Bytes)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_HIT_OPS, volPerfStats.WriteCacheHitOperations)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_HIT_SEGMENTS, volPerfStats.WriteCacheHitSegments)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_HIT_STRIPES, volPerfStats.WriteCacheHitStripes)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_HIT_TIME_MAX, volPerfStats.WriteCacheHitTimeMax.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_HIT_TIME_TOTAL, volPerfStats.WriteCacheHitTimeTotal.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_OPS, volPerfStats.WriteOperations)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_SEGMENTS, volPerfStats.WriteSegments)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_STRIPES, volPerfStats.WriteStripes)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_TIME_MAX, volPerfStats.WriteTimeMax.Ticks)
                    .add(DatabaseStrings.VOLPERFFLD_WRITE_TIME_TOTAL, volPerfStats.WriteTimeTotal.Ticks)
                    .addString(DatabaseStrings.FIELD_VOLUME_WWN, volumeWWN)
                .BuildInsertString(DatabaseStrings.TABLE_IMPLSTATS);

            // Follows the same insert-then-read-back order as ProcessVolumeStatistics, but writes
            // to TABLE_IMPLSTATS. This row carries segment and stripe counters for reads, writes
            // and cache hits that the plain volume row lacks, and it has none of the StatsData
            // rate or response-time fields. It also shares this instance's TimeStamp with any
            // other rows already written.
            RunInsertCmd(insertStatsString);
            // The column name is held in a local only to build the select. The verifyInsert call
            // below names DatabaseStrings.FIELD_IMPLSTATSID directly, so if one is changed the
            // other must be changed with it, or the value read would come from a column the select
            // did not target.
            string volImplSpecificStatsIDField = DatabaseStrings.FIELD_IMPLSTATSID;

            // Read back with SQL Select the ID for this instance
            // and return it.
            string volumeImplStatsIDStatement = string.Format(
                DatabaseStrings.SELECT_STATSID_IN_STATSTBL_BY_HOSTTIMESTAMP, volImplSpecificStatsIDField
                    , DatabaseStrings.TABLE_IMPLSTATS, TimeStamp);

            // The ID is read back by TimeStamp and the connection's last identity, not returned by
            // the insert itself.
            int volImplSpecificStatsID = verifyInsert(volumeImplStatsIDStatement
                , DatabaseStrings.FIELD_IMPLSTATSID);
            // Logs under the implementation-statistics table name, so verbose output tells this
            // row apart from a plain volume statistics row that may carry the same ID value.
            Verbose(string.Format(PublicStrings.VERBOSE_INDEX_VAL_QUERY_RESULT
                , PublicStrings.DB_TABLE_NAME_IMPL_STATS, volImplSpecificStatsID));
            // Returns the ID read back from TABLE_IMPLSTATS for this row.
            return volImplSpecificStatsID;
        }

        /// <summary>
        /// ProcessDriveStatistics(), create a database record of the statistics.
        /// </summary>
        public int ProcessDriveStatistics(IDiskDriveStatistics driveStats, ServerTypes.StatsData driveStatsAppend
            , string driveWWN)
        {
            // The time stamp is added for all rows that represent a single sample.
            string insertStatsString = new KeyValuePairBuilder().addString(DatabaseStrings.FIELD_HOSTTIMESTAMP, TimeStamp)
                .add(DatabaseStrings.DRVPERFFLD_START_TIME, driveStats.BaseTime.Ticks)
                .add(DatabaseStrings.DRVPERFFLD_END_TIME, driveStats.ObservationTime.Ticks)
                .add(DatabaseStrings.DRVPERFFLD_IDLE_TIME, driveStats.IdleTime.Ticks)
                .add(DatabaseStrings.DRVPERFFLD_OTHER_OPS, driveStats.OtherOperations)
                .add(DatabaseStrings.DRVPERFFLD_OTHER_TIME_MAX, driveStats.OtherTimeMax.Ticks)
                .add(DatabaseStrings.DRVPERFFLD_OTHER_TIME_TOTAL, driveStats.OtherTimeTotal.Ticks)
                .add(DatabaseStrings.DRVPERFFLD_READ_BYTES, driveStats.ReadBytes.Bytes)
                .add(DatabaseStrings.DRVPERFFLD_READ_OPS, driveStats.ReadOperations)
                .add(DatabaseStrings.DRVPERFFLD_READ_TIME_MAX, driveStats.ReadTimeMax.Ticks)
                .add(DatabaseStrings.DRVPERFFLD_READ_TIME_TOTAL, driveStats.ReadTimeTotal.Ticks)
                .add(DatabaseStrings.DRVPERFFLD_RECOVERED_ERRORS, driveStats.RecoveredErrors)
                .add(DatabaseStrings.DRVPERFFLD_RETRIED_IOS, driveStats.RetriedIOs)
                .add(DatabaseStrings.DRVPERFFLD_TIMEOUTS, driveStats.Timeouts)
                .add(DatabaseStrings.DRVPERFFLD_UNRECOVERED_ERRORS, driveStats.UnrecoveredErrors)
                .add(DatabaseStrings.DRVPERFFLD_WRITE_BYTES, driveStats.WriteBytes.Bytes)
                .add(DatabaseStrings.DRVPERFFLD_WRITE_OPS, driveStats.WriteOperations)
                .add(DatabaseStrings.DRVPERFFLD_WRITE_TIME_MAX, driveStats.WriteTimeMax.Ticks)
                .add(DatabaseStrings.DRVPERFFLD_WRITE_TIME_TOTAL, driveStats.WriteTimeTotal.Ticks)
                .add(DatabaseStrings.DRVPERFFLD_SAMPLING_TIME, driveStatsAppend.sampleTime.Ticks)
                .add(DatabaseStrings.DRVPERFFLD_UTILIZATION, driveStatsAppend.utilization)
                .add(DatabaseStrings.DRVPERFFLD_READ_OPS_DELTA, driveStatsAppend.readOpsDelta)
                .add(DatabaseStrings.DRVPERFFLD_WRITE_OPS_DELTA, driveStatsAppend.writeOpsDelta)
                .add(DatabaseStrings.DRVPERFFLD_READ_IOPS, driveStatsAppend.readIOPs)
                .add(DatabaseStrings.DRVPERFFLD_WRITE_IOPS, driveStatsAppend.writeIOPs)
                .add(DatabaseStrings.DRVPERFFLD_OTHER_IOPS, driveStatsAppend.otherIOPs)
                .add(DatabaseStrings.DRVPERFFLD_COMBINED_IOPS, driveStatsAppend.combinedIOPs)
                .add(DatabaseStrings.DRVPERFFLD_NOMINAL_PHY_IOPS, driveStatsAppend.nominalPhyIOPs)
                .add(DatabaseStrings.DRVPERFFLD_READ_THROUGHPUT, driveStatsAppend.readThroughput)
                .add(DatabaseStrings.DRVPERFFLD_WRITE_THROUGHPUT, driveStatsAppend.writeThroughput)
                .add(DatabaseStrings.DRVPERFFLD_COMBINED_THROUGHPUT, driveStatsAppend.combinedThroughput)
                .add(DatabaseStrings.DRVPERFFLD_READ_RESPONSE_TIME, driveStatsAppend.readResponseTime)
                .add(DatabaseStrings.DRVPERFFLD_WRITE_RESPONSE_TIME, driveStatsAppend.writeResponseTime)
                .add(DatabaseStrings.DRVPERFFLD_COMBINED_RESPONSE_TIME, driveStatsAppend.combinedResponseTime)
                .addString(DatabaseStrings.FIELD_DRIVE_WWN, driveWWN)
                .BuildInsertString(DatabaseStrings.TABLE_DRIVESTATS);

            // Drive rows carry error counters (recovered and unrecovered errors, retried I/Os and
            // timeouts) next to the timing and byte counters, and they have no cache-hit or
            // physical-IOPS columns. After this insert, the select below looks the row up in
            // TABLE_DRIVESTATS by the same TimeStamp written into it.
            RunInsertCmd(insertStatsString);

            // Read back with SQL Select the ID for this instance
            // and return it.
            string diskDriveStatsIDStatement = string.Format(DatabaseStrings.SELECT_STATSID_IN_STATSTBL_BY_HOSTTIMESTAMP,
                DatabaseStrings.FIELD_DRIVESTATSID, DatabaseStrings.TABLE_DRIVESTATS, TimeStamp);

            // The column name given to verifyInsert is the same FIELD_DRIVESTATSID that the select
            // asks for. Keeping them equal is what makes the value read this table's ID.
            int diskDriveStatistics = verifyInsert(diskDriveStatsIDStatement, DatabaseStrings.FIELD_DRIVESTATSID);
            // Logs the drive statistics table name and the ID before returning it.
            Verbose(string.Format(PublicStrings.VERBOSE_INDEX_VAL_QUERY_RESULT, PublicStrings.DB_TABLE_NAME_DRIVESTATS
                , diskDriveStatistics));
            // Despite its name, diskDriveStatistics holds the row's integer ID, not statistics
            // data.
            return diskDriveStatistics;
        }

        /// <summary>
        /// ProcessControllerStatistics(), create a database record of the statistics.
        /// </summary>
        public int ProcessControllerStatistics(DateTime startTime, DateTime endTime
            , ServerTypes.StatsData controllerStats, string arrayWWN)
        {
            // The time stamp is added for all rows that represent a single sample.
            string insertStatsString = new KeyValuePairBuilder().addString(DatabaseStrings.FIELD_HOSTTIMESTAMP, TimeStamp)
                .add(DatabaseStrings.CNTLRPERFFLD_SAMPLING_TIME, controllerStats.sampleTime.Ticks)
                .add(DatabaseStrings.CNTLRPERFFLD_START_TIME, startTime.Ticks)
                .add(DatabaseStrings.CNTLRPERFFLD_END_TIME, endTime.Ticks)
                .add(DatabaseStrings.CNTLRPERFFLD_UTILIZATION, controllerStats.utilization)
                .add(DatabaseStrings.CNTLRPERFFLD_READ_IOPS, controllerStats.readIOPs)
                .add(DatabaseStrings.CNTLRPERFFLD_READ_PHY_IOPS, controllerStats.readPhyIOPs)
                .add(DatabaseStrings.CNTLRPERFFLD_WRITE_IOPS, controllerStats.writeIOPs)
                .add(DatabaseStrings.CNTLRPERFFLD_OTHER_IOPS, controllerStats.otherIOPs)
                .add(DatabaseStrings.CNTLRPERFFLD_COMBINED_IOPS, controllerStats.combinedIOPs)
                .add(DatabaseStrings.CNTLRPERFFLD_COMBINED_PHY_IOPS, controllerStats.combinedPhyIOPs)
                .add(DatabaseStrings.CNTLRPERFFLD_NOMINAL_PHY_IOPS, controllerStats.nominalPhyIOPs)
                .add(DatabaseStrings.CNTLRPERFFLD_READ_THROUGHPUT, controllerStats.readThroughput)
                .add(DatabaseStrings.CNTLRPERFFLD_WRITE_THROUGHPUT, controllerStats.writeThroughput)
                .add(DatabaseStrings.CNTLRPERFFLD_COMBINED_THROUGHPUT, controllerStats.combinedThroughput)
                .add(DatabaseStrings.CNTLRPERFFLD_READ_CACHEHIT_PERCENTAGE, controllerStats.readCacheHitPct)
                .add(DatabaseStrings.CNTLRPERFFLD_READ_RESPONSE_TIME, controllerStats.readResponseTime)
                .add(DatabaseStrings.CNTLRPERFFLD_WRITE_RESPONSE_TIME, controllerStats.writeResponseTime)
                .add(DatabaseStrings.CNTLRPERFFLD_COMBINED_RESPONSE_TIME, controllerStats.combinedResponseTime)
                .add(DatabaseStrings.CNTLRPERFFLD_CPU_UTIL_A, null)
                .add(DatabaseStrings.CNTLRPERFFLD_CPU_UTIL_B, null)
                .addString(DatabaseStrings.FIELD_ARRAYWWN, arrayWWN)
                .BuildInsertString(DatabaseStrings.TABLE_CNTLRSTATS);

            // Unlike the volume and drive methods, the start and end times here come from the
            // caller's parameters and not from a statistics object. Both CPU utilization columns
            // are given null instead of a value from controllerStats. The row is tied to its array
            // by arrayWWN, which goes in through addString like the time stamp, while the numbers
            // go in through add.
            RunInsertCmd(insertStatsString);

            // Read back with SQL Select the ID for this instance
            // and return it.
            string controllerStatsIDStatement = string.Format(DatabaseStrings.SELECT_STATSID_IN_STATSTBL_BY_HOSTTIMESTAMP,
                DatabaseStrings.FIELD_CNTLRSTATSID, DatabaseStrings.TABLE_CNTLRSTATS, TimeStamp);

            // Reads back FIELD_CNTLRSTATSID from TABLE_CNTLRSTATS, matching on the TimeStamp that
            // went into the insert just above.
            int controllerStatsID = verifyInsert(controllerStatsIDStatement, DatabaseStrings.FIELD_CNTLRSTATSID);
            // Sends the controller statistics table name and ID to verbose output.
            Verbose(string.Format(PublicStrings.VERBOSE_INDEX_VAL_QUERY_RESULT, PublicStrings.DB_TABLE_NAME_CNTLR_STATS
                , controllerStatsID));

            // Returns the controller statistics ID read back after the insert.
            return controllerStatsID;
        }

        /// <summary>
        /// ProcessVolumeGroupStatistics(), create a database record of the statistics.
        /// </summary>
        public int ProcessVolumeGroupStatistics(DateTime startTime, DateTime endTime
            , ServerTypes.StatsData vgStats, string volumeGroupWWN)
        {
            // The time stamp is added for all rows that represent a single sample.
            string insertStatsString = new KeyValuePairBuilder().addString(DatabaseStrings.FIELD_HOSTTIMESTAMP, TimeStamp)
                .add(DatabaseStrings.VOLGRPPERFFLD_SAMPLING_TIME, vgStats.sampleTime.Ticks)
                .add(DatabaseStrings.VOLGRPPERFFLD_START_TIME, startTime.Ticks)
                .add(DatabaseStrings.VOLGRPPERFFLD_END_TIME, endTime.Ticks)
                .add(DatabaseStrings.VOLGRPPERFFLD_UTILIZATION, vgStats.utilization)
                .add(DatabaseStrings.VOLGRPPERFFLD_READ_IOPS, vgStats.readIOPs)
                .add(DatabaseStrings.VOLGRPPERFFLD_READ_PHY_IOPS, vgStats.readPhyIOPs)
                .add(DatabaseStrings.VOLGRPPERFFLD_WRITE_IOPS, vgStats.writeIOPs)
                .add(DatabaseStrings.VOLGRPPERFFLD_OTHER_IOPS, vgStats.otherIOPs)
                .add(DatabaseStrings.VOLGRPPERFFLD_COMBINED_IOPS, vgStats.combinedIOPs)
                .add(DatabaseStrings.VOLGRPPERFFLD_COMBINED_PHY_IOPS, vgStats.combinedPhyIOPs)
                .add(DatabaseStrings.VOLGRPPERFFLD_NOMINAL_PHY_IOPS, vgStats.nominalPhyIOPs)
                .add(DatabaseStrings.VOLGRPPERFFLD_NOMINAL_PHY_IOPS_SEQ, vgStats.nominalPhyIOPsSeq)
                .add(DatabaseStrings.VOLGRPPERFFLD_CPM, vgStats.currentPhysicalMax)
                .add(DatabaseStrings.VOLGRPPERFFLD_READ_THROUGHPUT, vgStats.readThroughput)
                .add(DatabaseStrings.VOLGRPPERFFLD_WRITE_THROUGHPUT, vgStats.writeThroughput)
                .add(DatabaseStrings.VOLGRPPERFFLD_COMBINED_THROUGHPUT, vgStats.combinedThroughput)
                .add(DatabaseStrings.VOLGRPPERFFLD_READ_CACHEHIT_PERCENTAGE, vgStats.readCacheHitPct)
                .add(DatabaseStrings.VOLGRPPERFFLD_READ_RESPONSE_TIME, vgStats.readResponseTime)
                .add(DatabaseStrings.VOLGRPPERFFLD_WRITE_RESPONSE_TIME, vgStats.writeResponseTime)
                .add(DatabaseStrings.VOLGRPPERFFLD_COMBINED_RESPONSE_TIME, vgStats.combinedResponseTime)
                .addString(DatabaseStrings.FIELD_VOLGRP_WWN, volumeGroupWWN)
                .BuildInsertString(DatabaseStrings.TABLE_VOLGRPSTATS);

            // This has the same shape as ProcessControllerStatistics, with the caller supplying
            // start and end times. It adds the sequential nominal physical IOPS and
            // current-physical-max fields and has no CPU columns. The row is tied to its volume
            // group by volumeGroupWWN, and the insert must finish before the select that reads its
            // ID.
            RunInsertCmd(insertStatsString);

            // Read back with SQL Select the ID for this instance
            // and return it.
            string volumeGroupStatsIDStatement = string.Format(DatabaseStrings.SELECT_STATSID_IN_STATSTBL_BY_HOSTTIMESTAMP,
                DatabaseStrings.FIELD_VOLGRPSTATSID, DatabaseStrings.TABLE_VOLGRPSTATS, TimeStamp);

            // This reads FIELD_VOLGRPSTATSID for the row just inserted in TABLE_VOLGRPSTATS, whose
            // host time stamp equals this instance's TimeStamp.
            int volumeGroupStatsID = verifyInsert(volumeGroupStatsIDStatement, DatabaseStrings.FIELD_VOLGRPSTATSID);
            // Logs the volume group statistics table name and the ID read back.
            Verbose(string.Format(PublicStrings.VERBOSE_INDEX_VAL_QUERY_RESULT, PublicStrings.DB_TABLE_NAME_VOLGRP_STATS
                , volumeGroupStatsID));

            // Returns the ID read back for this volume group statistics row.
            return volumeGroupStatsID;
        }
    }
}
