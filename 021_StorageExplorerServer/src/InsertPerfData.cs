/*
 * Writes one sample of performance metrics for a controller, a drive, a volume group or a volume
 * into a statistics table, then reads back the id of the new row. Each public method builds an
 * INSERT with KeyValuePairBuilder and runs it on the caller's open connection through
 * SqlCommon.RunNonQuery. It then queries the same table by the host timestamp string through
 * SqlCommon.GetSqlQuery. A found id is returned; an empty lookup is reported through
 * ProcessPerfInsertError and gives -1. The optional cmdlet sets debug mode and receives verbose
 * messages, and when it is null neither happens.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Data.SqlClient;
using Utilities.Database;
using Alerting;

using Uti = Utilities;
using PubStr = StorageExplorerServer.Resources.PublicStrings;
using ServerTypes = StorageExplorerServer.ServerTypes;
using ErrorStr = StorageExplorerServer.Resources.PublicStrings;
using Strings = Storage.Terms.Resources;

namespace StorageExplorerServer
{
	/// <summary>
	/// Class that helps to insert the performance data metrics for Cntlr, Drv, Vol and VolGrp
	/// </summary>
	public class InsertPerfData
	{
		/// <summary>
		/// Stores one controller sample keyed by arrayWWN and returns the new row id, or -1 when
		/// the read-back finds nothing. The start and end times come from parameters, separately
		/// from controllerStats.sampleTime, and are stored as Ticks, which count 100-nanosecond
		/// units. For example, a one-minute window gives endTime.Ticks - startTime.Ticks =
		/// 600,000,000.
		/// </summary>
		public static int ProcessControllerStatistics(string timestamp, SqlConnection myConnection, DateTime startTime,
			DateTime endTime, ServerTypes.StatsData controllerStats, string arrayWWN, ServerInstanceCmdletBase parentCmdlet)
		{
			// -1 is the failure sentinel. No exception is raised on the empty-lookup path, so
			// callers must test for it.
			int controllerPerfId = -1;

			// Debug mode needs a cmdlet. With a null parentCmdlet the SQL helpers get false and no
			// verbose output is written anywhere in the method.
			bool debugMode = (parentCmdlet != null) && parentCmdlet.DEBUG_SCRIPT;
			// Held in a local because the same name feeds both the INSERT and the id lookup.
			// Changing one without the other would read ids from a different table than the one
			// written.
			string tablename = Strings.DatabaseStrings.TABLE_CNTLRSTATS;
			// Text values (the host timestamp and the array WWN) go through addString and numeric
			// values through add. BuildInsertString turns the accumulated column and value pairs
			// into the statement for tablename.
			string insert = new KeyValuePairBuilder()
							.addString(Strings.DatabaseStrings.FIELD_HOSTTIMESTAMP, timestamp)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_SAMPLING_TIME, controllerStats.sampleTime.Ticks)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_START_TIME, startTime.Ticks)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_END_TIME, endTime.Ticks)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_UTILIZATION, controllerStats.utilization)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_READ_IOPS, controllerStats.readIOPs)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_READ_PHY_IOPS, controllerStats.readPhyIOPs)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_WRITE_IOPS, controllerStats.writeIOPs)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_OTHER_IOPS, controllerStats.otherIOPs)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_COMBINED_IOPS, controllerStats.combinedIOPs)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_COMBINED_PHY_IOPS, controllerStats.combinedPhyIOPs)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_NOMINAL_PHY_IOPS, controllerStats.nominalPhyIOPs)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_READ_THROUGHPUT, controllerStats.readThroughput)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_WRITE_THROUGHPUT, controllerStats.writeThroughput)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_COMBINED_THROUGHPUT, controllerStats.combinedThroughput)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_READ_CACHEHIT_PERCENTAGE, controllerStats.readCacheHitPct)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_READ_RESPONSE_TIME, controllerStats.readResponseTime)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_WRITE_RESPONSE_TIME, controllerStats.writeResponseTime)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_COMBINED_RESPONSE_TIME, controllerStats.combinedResponseTime)
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_CPU_UTIL_A, null)  // Placeholders for Metrocluster
							.add(Strings.DatabaseStrings.CNTLRPERFFLD_CPU_UTIL_B, null)  // Placeholders for Metrocluster
							.addString(Strings.DatabaseStrings.FIELD_ARRAYWWN, arrayWWN)
							.BuildInsertString(tablename);
			// The result of the statement isn't inspected here. Whether a row was written is
			// judged only by the lookup that follows, so a missing row shows up as an empty result
			// and a -1 return.
			SqlCommon.RunNonQuery(myConnection, insert, debugMode);

			// GetSqlQuery receives the names of the columns to read from the returned rows, and
			// only the stats id column is requested.
			List<string> keysForQuery = new List<string>();
			string queryField = Strings.DatabaseStrings.FIELD_CNTLRSTATSID;
			// The new row is found by host timestamp and by the identity this connection inserted
			// last, rather than by an id returned from the insert. The timestamp string must match
			// exactly what was written above.
			string query = string.Format(Strings.DatabaseStrings.SELECT_STATSID_IN_STATSTBL_BY_HOSTTIMESTAMP,
											queryField, tablename, timestamp);
			keysForQuery.Add(queryField);

			// The result holds the requested column's values as strings, so result[0] is the id
			// from the first row returned.
			List<string> result = SqlCommon.GetSqlQuery(myConnection, query, keysForQuery, debugMode);

			// An empty result is the only failure signal. More than one row is not treated as an
			// error, and the first row is used.
			if (result.Count > 0)
			{
				// Convert.ToInt32 parses the string form, so "1532" becomes 1532. A non-numeric
				// string or a value outside the Int32 range throws here instead of falling back to
				// -1.
				controllerPerfId = Convert.ToInt32(result[0]);
			}
			else
			{
				// Reports the missing row by its user-facing table name and carries on, so
				// controllerPerfId stays -1.
				ProcessPerfInsertError(parentCmdlet, PubStr.DB_TABLE_NAME_CNTLR_STATS, Strings.DatabaseStrings.TABLE_CNTLRSTATS);
			}

			if (parentCmdlet != null)
			{
				// Runs on both paths, so a failed lookup is also logged as an index value of -1
				// right after the error message.
				parentCmdlet.WriteVerbose(String.Format(PubStr.VERBOSE_INDEX_VAL_QUERY_RESULT, PubStr.DB_TABLE_NAME_CNTLR_STATS, controllerPerfId));
			}
			return controllerPerfId;
		}

		/// <summary>
		/// Stores one drive sample keyed by driveWWN and returns the new row id or -1. It combines
		/// counters and durations read from the driveStats interface with the values carried in
		/// driveStatsAppend. Unlike the controller method, the start and end times come from the
		/// statistics object (BaseTime and ObservationTime), not from parameters.
		/// </summary>
		public static int ProcessDriveStatistics(string timestamp, SqlConnection myConnection,
			StorageTypeLibrary.Type.IDiskDriveStatistics driveStats, ServerTypes.StatsData driveStatsAppend, string driveWWN,
			ServerInstanceCmdletBase parentCmdlet)
		{
			int driveStatsId = -1;

			// Same rule as the controller method: without a cmdlet there is no debug mode and no
			// verbose output.
			bool debugMode = (parentCmdlet != null) && parentCmdlet.DEBUG_SCRIPT;
			string tablename = Strings.DatabaseStrings.TABLE_DRIVESTATS;
			// Durations such as IdleTime and the per-operation time maxima and totals are stored
			// as their Ticks, and byte counts through their Bytes property. Every value therefore
			// reaches the table as a plain number, not a structured type.
			string insert = new KeyValuePairBuilder()
							.addString(Strings.DatabaseStrings.FIELD_HOSTTIMESTAMP, timestamp)
							.add(Strings.DatabaseStrings.DRVPERFFLD_START_TIME, driveStats.BaseTime.Ticks)
							.add(Strings.DatabaseStrings.DRVPERFFLD_END_TIME, driveStats.ObservationTime.Ticks)
							.add(Strings.DatabaseStrings.DRVPERFFLD_IDLE_TIME, driveStats.IdleTime.Ticks)
							.add(Strings.DatabaseStrings.DRVPERFFLD_OTHER_OPS, driveStats.OtherOperations)
							.add(Strings.DatabaseStrings.DRVPERFFLD_OTHER_TIME_MAX, driveStats.OtherTimeMax.Ticks)
							.add(Strings.DatabaseStrings.DRVPERFFLD_OTHER_TIME_TOTAL, driveStats.OtherTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.DRVPERFFLD_READ_BYTES, driveStats.ReadBytes.Bytes)
							.add(Strings.DatabaseStrings.DRVPERFFLD_READ_OPS, driveStats.ReadOperations)
							.add(Strings.DatabaseStrings.DRVPERFFLD_READ_TIME_MAX, driveStats.ReadTimeMax.Ticks)
							.add(Strings.DatabaseStrings.DRVPERFFLD_READ_TIME_TOTAL, driveStats.ReadTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.DRVPERFFLD_RECOVERED_ERRORS, driveStats.RecoveredErrors)
							.add(Strings.DatabaseStrings.DRVPERFFLD_RETRIED_IOS, driveStats.RetriedIOs)
							.add(Strings.DatabaseStrings.DRVPERFFLD_TIMEOUTS, driveStats.Timeouts)
							.add(Strings.DatabaseStrings.DRVPERFFLD_UNRECOVERED_ERRORS, driveStats.UnrecoveredErrors)
							.add(Strings.DatabaseStrings.DRVPERFFLD_WRITE_BYTES, driveStats.WriteBytes.Bytes)
							.add(Strings.DatabaseStrings.DRVPERFFLD_WRITE_OPS, driveStats.WriteOperations)
							.add(Strings.DatabaseStrings.DRVPERFFLD_WRITE_TIME_MAX, driveStats.WriteTimeMax.Ticks)
							.add(Strings.DatabaseStrings.DRVPERFFLD_WRITE_TIME_TOTAL, driveStats.WriteTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.DRVPERFFLD_SAMPLING_TIME, driveStatsAppend.sampleTime.Ticks)
							.add(Strings.DatabaseStrings.DRVPERFFLD_UTILIZATION, driveStatsAppend.utilization)
							.add(Strings.DatabaseStrings.DRVPERFFLD_READ_OPS_DELTA, driveStatsAppend.readOpsDelta)
							.add(Strings.DatabaseStrings.DRVPERFFLD_WRITE_OPS_DELTA, driveStatsAppend.writeOpsDelta)
							.add(Strings.DatabaseStrings.DRVPERFFLD_READ_IOPS, driveStatsAppend.readIOPs)
							.add(Strings.DatabaseStrings.DRVPERFFLD_WRITE_IOPS, driveStatsAppend.writeIOPs)
							.add(Strings.DatabaseStrings.DRVPERFFLD_OTHER_IOPS, driveStatsAppend.otherIOPs)
							.add(Strings.DatabaseStrings.DRVPERFFLD_COMBINED_IOPS, driveStatsAppend.combinedIOPs)
							.add(Strings.DatabaseStrings.DRVPERFFLD_NOMINAL_PHY_IOPS, driveStatsAppend.nominalPhyIOPs)
							.add(Strings.DatabaseStrings.DRVPERFFLD_READ_THROUGHPUT, driveStatsAppend.readThroughput)
							.add(Strings.DatabaseStrings.DRVPERFFLD_WRITE_THROUGHPUT, driveStatsAppend.writeThroughput)
							.add(Strings.DatabaseStrings.DRVPERFFLD_COMBINED_THROUGHPUT, driveStatsAppend.combinedThroughput)
							.add(Strings.DatabaseStrings.DRVPERFFLD_READ_RESPONSE_TIME, driveStatsAppend.readResponseTime)
							.add(Strings.DatabaseStrings.DRVPERFFLD_WRITE_RESPONSE_TIME, driveStatsAppend.writeResponseTime)
							.add(Strings.DatabaseStrings.DRVPERFFLD_COMBINED_RESPONSE_TIME, driveStatsAppend.combinedResponseTime)
							.addString(Strings.DatabaseStrings.FIELD_DRIVE_WWN, driveWWN)
							.BuildInsertString(tablename);
			// As with controllers, success is checked only through the lookup by timestamp that
			// follows.
			SqlCommon.RunNonQuery(myConnection, insert, debugMode);

			// Get Drive Statistics ID to set the individual drive in the config table
			List<string> keysForQuery = new List<string>();
			// Each statistics table has its own id column, so this field must belong to tablename
			// or the lookup returns nothing and the method returns -1.
			string queryField = Strings.DatabaseStrings.FIELD_DRIVESTATSID;
			string query = string.Format(Strings.DatabaseStrings.SELECT_STATSID_IN_STATSTBL_BY_HOSTTIMESTAMP,
											queryField, tablename, timestamp);
			keysForQuery.Add(queryField);

			List<string> result = SqlCommon.GetSqlQuery(myConnection, query, keysForQuery, debugMode);

			// An empty result leads to -1 and an error message; otherwise the first row's id is
			// parsed.
			if (result.Count > 0)
			{
				driveStatsId = Convert.ToInt32(result[0]);
			}
			else
			{
				// Reports the missing drive statistics row and continues with driveStatsId still
				// -1.
				ProcessPerfInsertError(parentCmdlet, PubStr.DB_TABLE_NAME_DRIVESTATS, Strings.DatabaseStrings.TABLE_DRIVESTATS);
			}

			if (parentCmdlet != null)
			{
				// Logged whether or not the lookup succeeded, so -1 appears in the verbose stream
				// on failure.
				parentCmdlet.WriteVerbose(String.Format(PubStr.VERBOSE_INDEX_VAL_QUERY_RESULT, PubStr.DB_TABLE_NAME_DRIVESTATS, driveStatsId));
			}
			return driveStatsId;
		}

		/// <summary>
		/// Stores one volume group sample keyed by volumeGroupWWN. It follows the controller
		/// method's shape but adds the nominalPhyIOPsSeq and currentPhysicalMax columns. Start and
		/// end times are caller-supplied, and the method returns the new row id or -1.
		/// </summary>
		public static int ProcessVolumeGroupStatistics(string timestamp, SqlConnection myConnection, DateTime startTime,
			DateTime endTime, ServerTypes.StatsData vgStats, string volumeGroupWWN, ServerInstanceCmdletBase parentCmdlet)
		{
			// Stays -1 unless the read-back finds the inserted row.
			int volumeGroupPerfId = -1;

			bool debugMode = (parentCmdlet != null) && parentCmdlet.DEBUG_SCRIPT;
			string tablename = Strings.DatabaseStrings.TABLE_VOLGRPSTATS;
			// Column order follows the builder chain. Text values (timestamp, WWN) use addString
			// and all metrics use add.
			string insert = new KeyValuePairBuilder()
							.addString(Strings.DatabaseStrings.FIELD_HOSTTIMESTAMP, timestamp)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_SAMPLING_TIME, vgStats.sampleTime.Ticks)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_START_TIME, startTime.Ticks)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_END_TIME, endTime.Ticks)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_UTILIZATION, vgStats.utilization)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_READ_IOPS, vgStats.readIOPs)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_READ_PHY_IOPS, vgStats.readPhyIOPs)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_WRITE_IOPS, vgStats.writeIOPs)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_OTHER_IOPS, vgStats.otherIOPs)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_COMBINED_IOPS, vgStats.combinedIOPs)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_COMBINED_PHY_IOPS, vgStats.combinedPhyIOPs)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_NOMINAL_PHY_IOPS, vgStats.nominalPhyIOPs)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_NOMINAL_PHY_IOPS_SEQ, vgStats.nominalPhyIOPsSeq)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_CPM, vgStats.currentPhysicalMax)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_READ_THROUGHPUT, vgStats.readThroughput)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_WRITE_THROUGHPUT, vgStats.writeThroughput)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_COMBINED_THROUGHPUT, vgStats.combinedThroughput)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_READ_CACHEHIT_PERCENTAGE, vgStats.readCacheHitPct)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_READ_RESPONSE_TIME, vgStats.readResponseTime)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_WRITE_RESPONSE_TIME, vgStats.writeResponseTime)
							.add(Strings.DatabaseStrings.VOLGRPPERFFLD_COMBINED_RESPONSE_TIME, vgStats.combinedResponseTime)
							.addString(Strings.DatabaseStrings.FIELD_VOLGRP_WWN, volumeGroupWWN)
							.BuildInsertString(tablename);
			// The outcome is judged only by the lookup below, not by this call.
			SqlCommon.RunNonQuery(myConnection, insert, debugMode);

			// Get VolumeGroup Statitics ID to set the individual VolumeGroup in the config table
			List<string> keysForQuery = new List<string>();
			string queryField = Strings.DatabaseStrings.FIELD_VOLGRPSTATSID;
			// The shared query template is formatted with the id column as argument 0, the table
			// as argument 1 and the timestamp as argument 2, the same order used by every lookup
			// in this class.
			string query = string.Format(Strings.DatabaseStrings.SELECT_STATSID_IN_STATSTBL_BY_HOSTTIMESTAMP,
											queryField, tablename, timestamp);
			keysForQuery.Add(queryField);

			List<string> result = SqlCommon.GetSqlQuery(myConnection, query, keysForQuery, debugMode);

			if (result.Count > 0)
			{
				// The first row's id is parsed from its string form; a non-numeric value would
				// throw here.
				volumeGroupPerfId = Convert.ToInt32(result[0]);
			}
			else
			{
				// Reports the missing row by its user-facing name; volumeGroupPerfId remains -1.
				ProcessPerfInsertError(parentCmdlet, PubStr.DB_TABLE_NAME_VOLGRP_STATS, Strings.DatabaseStrings.TABLE_VOLGRPSTATS);
			}

			if (parentCmdlet != null)
			{
				parentCmdlet.WriteVerbose(String.Format(PubStr.VERBOSE_INDEX_VAL_QUERY_RESULT, PubStr.DB_TABLE_NAME_VOLGRP_STATS, volumeGroupPerfId));
			}
			return volumeGroupPerfId;
		}

		/// <summary>
		/// Stores one volume sample in two tables, both keyed by the same timestamp and volumeWWN.
		/// TABLE_VOLUMESTATS gets volStats plus volStatsAppend, then TABLE_IMPLSTATS gets
		/// volPerfStats. Only the first table's id is returned; the second id is looked up and
		/// shown only in verbose output. A failed second stage does not change the return value.
		/// </summary>
		public static int ProcessVolumeStatistics(string timestamp, SqlConnection myConnection,
			StorageTypeLibrary.Type.IVolumeStatistics volStats, ServerTypes.StatsData volStatsAppend,
			StorageTypeLibrary.Type.IVolumePerformanceStatistics volPerfStats, string volumeWWN, ServerInstanceCmdletBase parentCmdlet)

		{
			// The value returned at the end; -1 means the first-stage lookup found nothing.
			int volumePerfId = -1;

			bool debugMode = (parentCmdlet != null) && parentCmdlet.DEBUG_SCRIPT;
			// tablename is reassigned for the second table further down, so the first-stage lookup
			// must run before that reassignment.
			string tablename = Strings.DatabaseStrings.TABLE_VOLUMESTATS;
			// Cache-hit bytes, operations and times are stored alongside the plain read and write
			// counters. Durations are stored as Ticks and sizes through Bytes.
			string insert = new KeyValuePairBuilder()
							.addString(Strings.DatabaseStrings.FIELD_HOSTTIMESTAMP, timestamp)
							.add(Strings.DatabaseStrings.VOLPERFFLD_START_TIME, volStats.BaseTime.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_END_TIME, volStats.ObservationTime.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_IDLE_TIME, volStats.IdleTime.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_OTHER_OPS, volStats.OtherOperations)
							.add(Strings.DatabaseStrings.VOLPERFFLD_OTHER_TIME_MAX, volStats.OtherTimeMax.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_OTHER_TIME_TOTAL, volStats.OtherTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_BYTES, volStats.ReadBytes.Bytes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_HIT_BYTES, volStats.ReadCacheHitBytes.Bytes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_HIT_OPS, volStats.ReadCacheHitOperations)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_HIT_TIME_MAX, volStats.ReadCacheHitTimeMax.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_HIT_TIME_TOTAL, volStats.ReadCacheHitTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_OPS, volStats.ReadOperations)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_TIME_MAX, volStats.ReadTimeMax.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_TIME_TOTAL, volStats.ReadTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_BYTES, volStats.WriteBytes.Bytes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_HIT_BYTES, volStats.WriteCacheHitBytes.Bytes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_HIT_OPS, volStats.WriteCacheHitOperations)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_HIT_TIME_MAX, volStats.WriteCacheHitTimeMax.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_HIT_TIME_TOTAL, volStats.WriteCacheHitTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_OPS, volStats.WriteOperations)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_TIME_MAX, volStats.WriteTimeMax.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_TIME_TOTAL, volStats.WriteTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_SAMPLING_TIME, volStatsAppend.sampleTime.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_UTILIZATION, volStatsAppend.utilization)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_OPS_DELTA, volStatsAppend.readOpsDelta)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_OPS_DELTA, volStatsAppend.writeOpsDelta)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_IOPS, volStatsAppend.readIOPs)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_PHY_IOPS, volStatsAppend.readPhyIOPs)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_IOPS, volStatsAppend.writeIOPs)
							.add(Strings.DatabaseStrings.VOLPERFFLD_OTHER_IOPS, volStatsAppend.otherIOPs)
							.add(Strings.DatabaseStrings.VOLPERFFLD_COMBINED_IOPS, volStatsAppend.combinedIOPs)
							.add(Strings.DatabaseStrings.VOLPERFFLD_COMBINED_PHY_IOPS, volStatsAppend.combinedPhyIOPs)
							.add(Strings.DatabaseStrings.VOLPERFFLD_NOMINAL_PHY_IOPS, volStatsAppend.nominalPhyIOPs)
							.add(Strings.DatabaseStrings.VOLPERFFLD_NOMINAL_PHY_IOPS_SEQ, volStatsAppend.nominalPhyIOPsSeq)
							.add(Strings.DatabaseStrings.VOLPERFFLD_CPM, volStatsAppend.currentPhysicalMax)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_THROUGHPUT, volStatsAppend.readThroughput)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_THROUGHPUT, volStatsAppend.writeThroughput)
							.add(Strings.DatabaseStrings.VOLPERFFLD_COMBINED_THROUGHPUT, volStatsAppend.combinedThroughput)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_CACHEHIT_PERCENTAGE, volStatsAppend.readCacheHitPct)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_RESPONSE_TIME, volStatsAppend.readResponseTime)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_RESPONSE_TIME, volStatsAppend.writeResponseTime)
							.add(Strings.DatabaseStrings.VOLPERFFLD_COMBINED_RESPONSE_TIME, volStatsAppend.combinedResponseTime)
							.addString(Strings.DatabaseStrings.FIELD_VOLUME_WWN, volumeWWN)
							.BuildInsertString(tablename);
			// Runs the first insert. Its success is judged only by the lookup that follows.
			SqlCommon.RunNonQuery(myConnection, insert, debugMode);

			// Get Volume Statitics ID to set the individual Volume in the config table
			List<string> keysForQuery = new List<string>();
			// The volume statistics id column, matched to TABLE_VOLUMESTATS while tablename still
			// holds that table.
			string queryField = Strings.DatabaseStrings.FIELD_VOLSTATSID;
			string query = string.Format(Strings.DatabaseStrings.SELECT_STATSID_IN_STATSTBL_BY_HOSTTIMESTAMP,
											queryField, tablename, timestamp);
			keysForQuery.Add(queryField);

			List<string> result = SqlCommon.GetSqlQuery(myConnection, query, keysForQuery, debugMode);

			// Empty means -1 for the value this method returns. A found row sets it before the
			// second stage starts.
			if (result.Count > 0)
			{
				volumePerfId = Convert.ToInt32(result[0]);
			}
			else
			{
				ProcessPerfInsertError(parentCmdlet, PubStr.DB_TABLE_NAME_VOL_STATS, Strings.DatabaseStrings.TABLE_VOLUMESTATS);
			}

			if (parentCmdlet != null)
			{
				// Logs the first-stage id, or -1, before anything is written to the second table.
				parentCmdlet.WriteVerbose(String.Format(PubStr.VERBOSE_INDEX_VAL_QUERY_RESULT, PubStr.DB_TABLE_NAME_VOL_STATS, volumePerfId));
			}


			// Second stage. The same timestamp string is written and looked up again, so the
			// read-back depends on it matching in this table too.
			tablename = Strings.DatabaseStrings.TABLE_IMPLSTATS;
			// Reuses the VOLPERFFLD_ column constants for TABLE_IMPLSTATS, so both tables must
			// share those column names, and renaming a constant affects both inserts. Segment and
			// stripe counts appear only in this table.
			insert = new KeyValuePairBuilder()
							.addString(Strings.DatabaseStrings.FIELD_HOSTTIMESTAMP, timestamp)
							.add(Strings.DatabaseStrings.VOLPERFFLD_START_TIME, volPerfStats.BaseTime.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_END_TIME, volPerfStats.ObservationTime.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_IDLE_TIME, volPerfStats.IdleTime.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_OTHER_OPS, volPerfStats.OtherOperations)
							.add(Strings.DatabaseStrings.VOLPERFFLD_OTHER_TIME_MAX, volPerfStats.OtherTimeMax.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_OTHER_TIME_TOTAL, volPerfStats.OtherTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_BYTES, volPerfStats.ReadBytes.Bytes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_HIT_BYTES, volPerfStats.ReadCacheHitBytes.Bytes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_HIT_OPS, volPerfStats.ReadCacheHitOperations)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_HIT_SEGMENTS, volPerfStats.ReadCacheHitSegments)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_HIT_STRIPES, volPerfStats.ReadCacheHitStripes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_HIT_TIME_MAX, volPerfStats.ReadCacheHitTimeMax.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_HIT_TIME_TOTAL, volPerfStats.ReadCacheHitTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_OPS, volPerfStats.ReadOperations)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_SEGMENTS, volPerfStats.ReadSegments)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_STRIPES, volPerfStats.ReadStripes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_TIME_MAX, volPerfStats.ReadTimeMax.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_READ_TIME_TOTAL, volPerfStats.ReadTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_BYTES, volPerfStats.WriteBytes.Bytes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_HIT_BYTES, volPerfStats.WriteCacheHitBytes.Bytes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_HIT_OPS, volPerfStats.WriteCacheHitOperations)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_HIT_SEGMENTS, volPerfStats.WriteCacheHitSegments)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_HIT_STRIPES, volPerfStats.WriteCacheHitStripes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_HIT_TIME_MAX, volPerfStats.WriteCacheHitTimeMax.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_HIT_TIME_TOTAL, volPerfStats.WriteCacheHitTimeTotal.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_OPS, volPerfStats.WriteOperations)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_SEGMENTS, volPerfStats.WriteSegments)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_STRIPES, volPerfStats.WriteStripes)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_TIME_MAX, volPerfStats.WriteTimeMax.Ticks)
							.add(Strings.DatabaseStrings.VOLPERFFLD_WRITE_TIME_TOTAL, volPerfStats.WriteTimeTotal.Ticks)
							.addString(Strings.DatabaseStrings.FIELD_VOLUME_WWN, volumeWWN)
							.BuildInsertString(tablename);
			// Runs the second insert on the same connection after the first-stage lookup has
			// already finished.
			SqlCommon.RunNonQuery(myConnection, insert, debugMode);


			// Get Volume Performance stats ID to set the individual Volume in the config table
			int implStatsId = -1;
			// The lists are reused. Clearing keysForQuery leaves only the impl id column
			// requested, since otherwise GetSqlQuery would also be asked for the volume id column.
			keysForQuery.Clear();
			result.Clear();
			queryField = Strings.DatabaseStrings.FIELD_IMPLSTATSID;
			query = string.Format(Strings.DatabaseStrings.SELECT_STATSID_IN_STATSTBL_BY_HOSTTIMESTAMP,
											queryField, tablename, timestamp);
			keysForQuery.Add(queryField);

			// result is replaced by the new list returned for the second table's lookup.
			result = SqlCommon.GetSqlQuery(myConnection, query, keysForQuery, debugMode);

			if (result.Count > 0)
			{
				// The second table's id, used only for the verbose message below.
				implStatsId = Convert.ToInt32(result[0]);
			}
			else
			{
				// Reports the missing row for the second table but leaves volumePerfId untouched.
				ProcessPerfInsertError(parentCmdlet, PubStr.DB_TABLE_NAME_IMPL_STATS, Strings.DatabaseStrings.TABLE_IMPLSTATS);
			}

			if (parentCmdlet != null)
			{
				parentCmdlet.WriteVerbose(string.Format(PubStr.VERBOSE_INDEX_VAL_QUERY_RESULT, PubStr.DB_TABLE_NAME_IMPL_STATS, implStatsId));
			}

            
			// Returns the first table's id whatever happened in the second stage. A caller can
			// learn of a second-stage failure only from the verbose output.
			return volumePerfId;
		}

		/// <summary>
		/// Only reports and never throws, so each caller continues and returns -1. With a null
		/// cmdlet, a failed insert leaves no message at all.
		/// </summary>
		private static void ProcessPerfInsertError(	ServerInstanceCmdletBase parentCmdlet, string tableNameForUser, string rawTableName)
		{
			if (parentCmdlet != null)
			{
				// The user-facing table name fills the error message template, written to the
				// verbose stream rather than raised as an error record.
				parentCmdlet.WriteVerbose(String.Format(PubStr.ERROR_PROCESS_CONFIG_INSERT_FAILED, tableNameForUser));
			}
		}
	}
}
