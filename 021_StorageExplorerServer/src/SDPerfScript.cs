/*
 * Collects one performance sample for every volume recorded in the database, plus the drives,
 * volume group and controller behind it, and stores the derived figures through InsertPerfData.
 * RunProcessRecord opens a single SqlConnection and hands it to GetPerformanceStatistics, which
 * walks the stored volume WWNs, builds a credential per first controller IP, queries the live
 * array and skips arrays that fail the license check. For each volume, the previously stored row
 * is subtracted from the live cumulative counters, and the result is also added into two per-run
 * hashtables keyed by array WWN and by volume group WWN. Group and controller figures are computed
 * only after every volume of the array has been accumulated, because they read those tables. The
 * cmdlet writes at most one bool: false on a pending schema upgrade, or when a volume index lookup
 * or an insert returns a negative value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Management.Automation;
using StorageExplorerServer.Cmdlets;
using Storage.Terms;
using Storage.Terms.Properties;
using Storage.Terms.Resources;
using GeneralStorageAccess.Process;
using StorageExplorerServer.Resources;
using Licensing;
using StorageExplorerServer.Types.Statistics;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using ServerTypes = StorageExplorerServer.ServerTypes;
using TermsResources = Storage.Terms.Properties.Resources;

namespace StorageExplorerServer
{
    /// <summary>
    /// Exposed to PowerShell as the Get-SDPerfScript cmdlet. A run writes at most one bool to the
    /// pipeline, with progress and intermediate figures going to the verbose stream and the logger.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDPerfScript")]
    public class SDPerfScript : ServerInstanceCmdletBase
    {
        /// <summary>
        /// Upper bound on a single sample's read or write operation delta. A delta above
        /// 120,000,000 is replaced with 0 before it is copied into a volume or drive record, so
        /// 150,000,000 becomes 0 while 119,999,999 is kept.
        /// </summary>
        private const ulong MAX_VOL_OPERATIONS = 120000000;

        /// <summary>
        /// Per-run accumulator keyed by storage system WWN string. GetPerformanceStatistics adds a
        /// fresh StatsRawData for each licensed array, GetAdjustedVolumeStats adds every processed
        /// volume's adjusted figures into it, and CalculateControllerStatistics reads the total.
        /// Nothing in the class removes entries, so each array's entry ends up summing all of its
        /// processed volumes.
        /// </summary>
        private readonly Hashtable collectedArraysHashTable = new Hashtable();
        /// <summary>
        /// Same kind of accumulator keyed by volume group WWN string. Entries are created for every
        /// volume group of a licensed array, filled by GetAdjustedVolumeStats through the volume's
        /// parent storage pool WWN, and read by CalculateVolumeGroupStatistics.
        /// </summary>
        private readonly Hashtable collectedVolumeGroupsHashTable = new Hashtable();
        /// <summary>
        /// Both sample bounds are readonly and initialised to tick 0 here. They are passed
        /// unchanged as the start and end arguments of the volume group and controller inserts.
        /// </summary>
        private readonly DateTime sampleEndTime = new DateTime(0); 
        private readonly DateTime sampleStartTime = new DateTime(0); 

        #region Overrides of ServerCmdletBase

        /// <summary>
        /// Checks for a pending schema upgrade first. It then opens one connection that every query
        /// and insert of the run shares; the using block disposes it whether collection ends
        /// normally or throws.
        /// </summary>
        protected override void RunProcessRecord()
        {
            WriteVerbose("SDPerfScript()  *Begin* Passed-in Instance Name: " + SQLInstanceName);
            WriteVerbose("ConnectionString: " + ConnectionString);

            // When SchemaUpgrade returns true, false is written and the method returns before any
            // connection is opened or any statistics are read or stored.
            if(SchemaUpgrade())
            {
                WriteObject(false);
                return;
            }

            using (var myConnection = new SqlConnection(ConnectionString))
            {
                try
                {
                    myConnection.Open();
                }
                catch (Exception ex)
                {
                    // An open failure is logged with the database name and turned into a
                    // terminating error. ThrowTerminatingError throws, so control does not reach
                    // the return below and no result object is written.
                    CmdletBase.Logger.Error(ex, TermsResources.ERROR_DB_CONNECTION, 
                        EnvironmentSettings.GetDatabaseName());

                    ThrowTerminatingError(new ErrorRecord(ex,
                        TermsResources.ERROR_DB_CONNECTION_QUICK, ErrorCategory.OpenError, String.Empty));

                    return;
                }

                // get performance stats
                GetPerformanceStatistics(myConnection);
            }
            WriteVerbose("SDPerfScript()  *End* Passed-in Instance Name: " + SQLInstanceName);
        }

        #endregion

        #region Utility Functions

        /// <summary>
        /// Method to Calculate the ControllerStatistics for a given volume
        /// </summary>
        /// <param name="myConnection">database conneciton</param>
        /// <param name="volume">The IVolume volume to calculate Controller Statistics upon.</param>
        /// <returns>StatsData object containing all the calculated values</returns>
        private ServerTypes.StatsData CalculateControllerStatistics(SqlConnection myConnection,
            IVolume volume)
        {
            WriteVerbose(PublicStrings.OPERATION_PERF_DATA_FROM_CNTLR);

            // Reads the totals that GetAdjustedVolumeStats accumulated under this array's WWN.
            // This method must therefore run only after every volume of the array has been
            // processed, which GetPerformanceStatistics ensures by calling it last for each array.
            var collectedRawData =
                (ServerTypes.StatsRawData)
                collectedArraysHashTable[volume.StorageSystem.WWN.ToString()];
           
            // for controller the queuetimeaverage is the average over all volumegroups. 
            // the user could explicitly block queue for a volume group.
            var timeSpanAverage = new TimeSpan(0);
            // Averages the per-group sampling spans. Each non-empty volume group contributes
            // GetVolumeTimeSpanAverage of its first volume, and that call itself averages over the
            // group's volumes. For example, groups averaging 60 s and 120 s give 90 s. An empty
            // group is skipped and does not count toward the divisor.
            var cntr = 0; // to use when calculating the average
            foreach (IStoragePool volumeGroup in volume.StorageSystem.VolumeGroups)
            {
                if (volumeGroup.Volumes.Count == 0)
	            {
                    continue;
	            }

                var firstVolumeInVolumeGroup = volumeGroup.Volumes[0];
                var timeSpan = GetVolumeTimeSpanAverage(myConnection, firstVolumeInVolumeGroup);
                // Adding another span would overflow once the sum reaches TimeSpan.MaxValue, so
                // the loop stops there. The average then covers only the groups summed before that
                // point.
                if (TimeSpan.MaxValue - timeSpanAverage <= timeSpan)
                {
                    break;
                }

                timeSpanAverage += timeSpan;
                ++cntr;
            }
            // With no contributing groups cntr stays 0, so ticks stays 0 and the result is a zero
            // span rather than a division by zero. The integer division truncates, so 10 ticks
            // over 3 groups gives 3 ticks.
            Int64 ticks = 0;
            if (cntr > 0)
            {
                ticks = timeSpanAverage.Ticks/cntr;
            }
            timeSpanAverage = new TimeSpan(ticks);

            // The controller calculation works on the array-wide raw totals divided over the
            // averaged span, not on any single volume's counters.
            var calculatedControllerStatistics = 
                new CalculatedControllerStatistics(timeSpanAverage, collectedRawData);

            // The controller ceiling comes from StatisticsUtils for the array of this volume and
            // is stored in the record as its utilization maximum.
            int controllerUtilizationMax =
                StatisticsUtils.DetermineControllerPerformanceValue(volume);

            double controllerUtilization = 0.0f;
            // A zero ceiling leaves utilization at 0 instead of dividing by zero. Otherwise
            // utilization is the combined operations per second expressed as a percentage of the
            // ceiling, then narrowed to float.
            if (controllerUtilizationMax != 0)
            {
                controllerUtilization = (float)(
                    calculatedControllerStatistics.CombinedOperationsPerSecondRaw /
                    controllerUtilizationMax* 100);
            }

            // Compared with the volume record, the controller StatsData built below carries 0 for
            // both operation deltas and for the sequential ceiling and baseline slots, and
            // controllerUtilizationMax as its only ceiling.
            CmdletBase.Logger.Debug("CalculatedControllerStatistics: " + 
                                      calculatedControllerStatistics);

            // Fill up the struct with the relevant details
            //convert to float, because that's what the GUI is expecting
            var controllerStats = new ServerTypes.StatsData(calculatedControllerStatistics,
                                                     (float)controllerUtilization,
                                                     0, 
                                                     0, 
                                                     calculatedControllerStatistics.ReadPhysicalIOPs,
                                                     calculatedControllerStatistics.CombinedPhyIOPs,
                                                     controllerUtilizationMax,
                                                     0, 0, 
                                                     calculatedControllerStatistics.ReadCacheHitPct);
            WriteVerboseObject("ControllerStats()", controllerStats);
            return controllerStats;
        } // end of CalculateControllerStatistics()


        /// <summary>
        /// Method to Calculate the DriveStatistics for a given volume
        /// </summary>
        /// <param name="myConnection">database conneciton</param>
        /// <param name="volume">The IVolume volume</param> 
        /// <param name="drive">The IDrive drive to calculate Drive Statistics upon.</param>
        /// <returns>StatsData object containing all the calculated values</returns>
        private ServerTypes.StatsData CalculateDriveStatistics(SqlConnection myConnection, IVolume volume, IDiskDrive drive)
        {
            var operation = PublicStrings.OPERATION_PERF_DATA_FROM_DRIVE;
            WriteVerbose(operation);
            // The speed comes from the slowest drive in the volume's pool, while the interface
            // used for the ceilings comes from this particular drive, so drives of one pool can
            // get different ceilings if their interfaces differ.
            var minDriveSpeed =
                StatisticsUtils.GetMinimumDriveSpeed(volume.ParentStoragePool.DiskDrives);
            var driveType =
                drive.PhysicalInterface.InterfaceName;
            // The usable data drive count depends on the pool's drive count and the volume's RAID
            // level, so it is the same for every drive of the pool.
            int usableDataDrives = StatisticsUtils.DetermineUsableDataDrives(
                    volume.ParentStoragePool.DiskDrives.Count,
                    volume.RAIDLevel);
            // Returns the live drive counters with the previously stored row subtracted. BaseTime
            // is the stored end time, or tick 0 when there is no usable history, in which case the
            // span below runs from tick 0 up to the observation time.
            var adjustedStats = GetAdjustedDriveStats(myConnection, drive);
            var timeSpanSinceLastObservation = adjustedStats.ObservationTime - adjustedStats.BaseTime;

            WriteVerbose("Drive TS Time " + timeSpanSinceLastObservation);
            // Random and sequential per-drive ceilings from StatisticsUtils; they are passed into
            // the drive record as its two ceiling slots without being multiplied by the drive
            // count.
            int drvUtlzMax =
                StatisticsUtils.DetermineDrivePerformanceValue(
                    minDriveSpeed,
                    drive.PhysicalInterface);

            int drvUtlzMaxSeq =
                StatisticsUtils.DetermineDrivePerformanceValueSequential(
                    minDriveSpeed,
                    drive.PhysicalInterface);

            // The int product is stored as float; for example 4 usable data drives at a ceiling of
            // 150 give 600.
            float maxPhysIops = usableDataDrives * drvUtlzMax;

            WriteVerbose(
                "DriveStats() raw: drvType:" + driveType +
                "  dataDrvs:" + usableDataDrives +
                "  minSpeed:" + minDriveSpeed +
                "  RaidLvl:" + volume.RAIDLevel +
                "  utlMax:" + drvUtlzMax +
                "  utlMaxSeq:" + drvUtlzMaxSeq +
                "  maxPhysIops:" + maxPhysIops);

            // Create an object containing all the calculated performance details
            var calculatedDriveStatistics = new CalculatedDriveStatistics(
                timeSpanSinceLastObservation, 
                adjustedStats);

            double utilization = 0.0f;
            // A zero per-drive ceiling leaves utilization at 0. Otherwise utilization is the
            // drive's combined operations per second as a percentage of drvUtlzMax, narrowed to
            // float.
            if (drvUtlzMax != 0)
            {
                utilization = (float)(
                    calculatedDriveStatistics.CombinedOperationsPerSecondRaw /
                    drvUtlzMax * 100);
            }

            int tempUtl = drvUtlzMax;
            int tempUtlSeq = drvUtlzMaxSeq;

            // Deltas above MAX_VOL_OPERATIONS are set to 0 on adjustedStats before being copied
            // into the drive record; each direction is checked on its own, so a large read delta
            // does not affect the write delta.
            if (adjustedStats.ReadOperationsDelta > MAX_VOL_OPERATIONS)
            {
                WriteVerbose(
                "DriveStats() adjusting ReadOpsDelta from    "
                + adjustedStats.ReadOperationsDelta + " to " + 0);
                adjustedStats.ReadOperationsDelta = 0;
            }

            if (adjustedStats.WriteOperationsDelta > MAX_VOL_OPERATIONS)
            {
                WriteVerbose(
                "DriveStats() adjusting WriteOpsDelta from   "
                + adjustedStats.WriteOperationsDelta + " to " + 0);
                adjustedStats.WriteOperationsDelta = 0;
            }
            CmdletBase.Logger.Debug("Calculated Drive Stats : " +
                                      calculatedDriveStatistics);

            // Fill up the struct with the relevant details
            float readUtilization = 0.0f;
            float writeUtilization = 0.0f;
            float physicalCapacityUsed = 0.0f;
            int componentCount = 0;
            // Unlike the volume record, the drive record passes zeros in the slots where volumes
            // pass physical read IOPS, combined IOPS, the baseline and the read cache hit
            // percentage, and its ceilings are the raw per-drive values.
            ServerTypes.StatsData driveStats =
                new ServerTypes.StatsData(calculatedDriveStatistics,
                                      (float)utilization,                        
                                      adjustedStats.ReadOperationsDelta,         
                                      adjustedStats.WriteOperationsDelta,        
                                      readUtilization,                           
                                      writeUtilization,                          
                                      tempUtl,                                   
                                      tempUtlSeq,                                
                                      componentCount,                            
                                      physicalCapacityUsed);                     
            CmdletBase.Logger.Debug("DriveStats()", driveStats);


            return driveStats;
        } // end of CalculateDriveStatistics()


        /// <summary>
        /// Turns the live cumulative volume counters in adjustedStats into deltas against the
        /// stored row, in place. Each counter has its stored value subtracted and BaseTime becomes
        /// the stored end time, so the sample spans from the previous observation to now. Callers
        /// must first confirm that the stored start time matches the live one, because the
        /// subtraction assumes both values belong to the same counter run.
        /// </summary>
        private void CalculateVolPerformanceDelta(StatisticsVolume adjustedStats, DataRow rowCheck) 
        {
            // get latest stats saved at Discovery from database
            // calculate the delta values
            var baseTime = new DateTime((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_END_TIME]);
            // Each column is unboxed as decimal and then converted to long ticks or ulong counts.
            // A column of any other type, DBNull included, makes the unboxing throw
            // InvalidCastException, which GetAdjustedVolumeStats catches and turns into the
            // no-history state.
            var idleTime = new TimeSpan((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_IDLE_TIME]);
            var otherOps = (ulong)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_OTHER_OPS];
            var otherTimeMax = new TimeSpan((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_OTHER_TIME_MAX]);
            var otherTimeTotal = new TimeSpan((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_OTHER_TIME_TOTAL]);
            var readBytes = (ulong)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_READ_BYTES];
            var readHitBytes = (ulong)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_READ_HIT_BYTES];
            var readHitOps = (ulong)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_READ_HIT_OPS];
            var readHitTimeMax = new TimeSpan((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_READ_HIT_TIME_MAX]);
            var readHitTimeTotal = new TimeSpan((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_READ_HIT_TIME_TOTAL]);
            var readOps = (ulong)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_READ_OPS];
            var readTimeMax = new TimeSpan((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_READ_TIME_MAX]);
            var readTimeTotal = new TimeSpan((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_READ_TIME_TOTAL]);
            var writeBytes = (ulong)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_WRITE_BYTES];
            var writeHitBytes =
                (ulong)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_WRITE_HIT_BYTES];
            var writeHitOps = (ulong)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_WRITE_HIT_OPS];
            var writeHitTimeMax = new TimeSpan((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_WRITE_HIT_TIME_MAX]);
            var writeHitTimeTotal = new TimeSpan((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_WRITE_HIT_TIME_TOTAL]);
            var writeOps = (ulong)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_WRITE_OPS];
            var writeTimeMax = new TimeSpan((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_WRITE_TIME_MAX]);
            var writeTimeTotal = new TimeSpan((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_WRITE_TIME_TOTAL]);

            // After this, ObservationTime minus BaseTime is the span since the last saved sample,
            // which CalculateVolumeStatistics uses as its time base.
            adjustedStats.BaseTime = baseTime;
            // Time fields use plain TimeSpan subtraction, so a live value below the stored one
            // yields a negative span. Counts and byte sizes go through the StatisticsUtils helpers
            // instead.
            adjustedStats.IdleTime = adjustedStats.IdleTime.Subtract(idleTime);
            adjustedStats.OtherOperations = StatisticsUtils.CalculateUInt64Value(
                adjustedStats.OtherOperations,
                otherOps);
            adjustedStats.OtherTimeMax = adjustedStats.OtherTimeMax.Subtract(otherTimeMax);
            adjustedStats.OtherTimeTotal = adjustedStats.OtherTimeTotal.Subtract(otherTimeTotal);
            adjustedStats.ReadBytes = StatisticsUtils.CalculateSizeValue(adjustedStats.ReadBytes,
                                                                         readBytes);
            adjustedStats.ReadCacheHitBytes = StatisticsUtils.CalculateSizeValue(
                adjustedStats.ReadCacheHitBytes,
                readHitBytes);
            adjustedStats.ReadCacheHitOperations = StatisticsUtils.CalculateUInt64Value(
                adjustedStats.ReadCacheHitOperations,
                readHitOps);
            adjustedStats.ReadCacheHitTimeMax = adjustedStats.ReadCacheHitTimeMax.Subtract(
                readHitTimeMax);
            adjustedStats.ReadCacheHitTimeTotal = adjustedStats.ReadCacheHitTimeTotal.Subtract(
                readHitTimeTotal);
            adjustedStats.ReadOperations = StatisticsUtils.CalculateUInt64Value(
                adjustedStats.ReadOperations,
                readOps);
            adjustedStats.ReadTimeMax = adjustedStats.ReadTimeMax.Subtract(readTimeMax);
            // For example, a live ReadTimeTotal of 90 s against a stored 60 s leaves 30 s of read
            // time for this sample.
            adjustedStats.ReadTimeTotal = adjustedStats.ReadTimeTotal.Subtract(readTimeTotal);
            adjustedStats.WriteBytes = StatisticsUtils.CalculateSizeValue(
                adjustedStats.WriteBytes, 
                writeBytes);
            adjustedStats.WriteCacheHitBytes = StatisticsUtils.CalculateSizeValue(
                adjustedStats.WriteCacheHitBytes,
                writeHitBytes);
            adjustedStats.WriteCacheHitOperations = StatisticsUtils.CalculateUInt64Value(
                adjustedStats.
                    WriteCacheHitOperations, writeHitOps);
            adjustedStats.WriteCacheHitTimeMax = adjustedStats.WriteCacheHitTimeMax.Subtract(
                writeHitTimeMax);
            adjustedStats.WriteCacheHitTimeTotal = adjustedStats.WriteCacheHitTimeTotal.Subtract(
                writeHitTimeTotal);
            adjustedStats.WriteOperations = StatisticsUtils.CalculateUInt64Value(
                adjustedStats.WriteOperations,
                writeOps);
            adjustedStats.WriteTimeMax = adjustedStats.WriteTimeMax.Subtract(writeTimeMax);
            adjustedStats.WriteTimeTotal = adjustedStats.WriteTimeTotal.Subtract(writeTimeTotal);
           
            // The operation deltas are reduced by the stored read and write counts;
            // CalculateVolumeStatistics later zeroes any result above MAX_VOL_OPERATIONS.
            adjustedStats.ReadOperationsDelta = adjustedStats.ReadOperationsDelta - readOps;
            adjustedStats.WriteOperationsDelta = adjustedStats.WriteOperationsDelta - writeOps;
        }

        /// <summary>
        /// Method to Calculate the VolumeGroupStatistics for a given volume
        /// </summary>
        /// <param name="myConnection">database connection</param>
        /// <param name="volume">The IVolume volume to calculate VolumeGroup Statistics upon.</param>
        /// <returns>StatsData object containing all the calculated values</returns>
        private ServerTypes.StatsData CalculateVolumeGroupStatistics(SqlConnection myConnection, IVolume volume)
        {
            var operation = String.Format(PublicStrings.OPERATION_PERF_DATA_FROM_VOLGRP, volume.UserLabel);
            WriteVerbose(operation);
            // Ceilings for the group use the slowest drive speed in the pool and the interface of
            // its first drive. Indexing element 0 requires the pool to hold at least one drive.
            var minDriveSpeed = 
                StatisticsUtils.GetMinimumDriveSpeed(volume.ParentStoragePool.DiskDrives);
            var driveType = 
                volume.ParentStoragePool.DiskDrives[0].PhysicalInterface.InterfaceName;
            int usableDataDrives = StatisticsUtils.DetermineUsableDataDrives(
                    volume.ParentStoragePool.DiskDrives.Count,
                    volume.RAIDLevel);

            int drvUtlzMax = 
                StatisticsUtils.DetermineDrivePerformanceValue(
                    minDriveSpeed,
                    volume.ParentStoragePool.DiskDrives[0].PhysicalInterface);

            int drvUtlzMaxSeq = 
                StatisticsUtils.DetermineDrivePerformanceValueSequential(
                    minDriveSpeed,
                    volume.ParentStoragePool.DiskDrives[0].PhysicalInterface);

            // For example, 8 usable data drives at 150 random and 400 sequential give 1,200 and
            // 3,200.
            float maxPhysIops = usableDataDrives * drvUtlzMax;

            float maxPhysIopsSeq = usableDataDrives * drvUtlzMaxSeq;
            
            // Reads the group totals that GetAdjustedVolumeStats summed for every processed volume
            // of this pool, so every volume of the group has to go through that method before this
            // call.
            var collectedRawData = 
                (ServerTypes.StatsRawData) 
                collectedVolumeGroupsHashTable[volume.ParentStoragePool.WWN.ToString()];

            WriteVerbose(
                "VGStats() raw: rchp:" + collectedRawData.readhitops +
                "  rops:" + collectedRawData.readops);

            WriteVerbose(
                "VGStats() raw: drvType:" + driveType +
                "  dataDrvs:" + usableDataDrives +
                "  minSpeed:" + minDriveSpeed +
                "  RaidLvl:" + volume.RAIDLevel +
                "  utlMax:" + drvUtlzMax +
                "  utlMaxSeq:" + drvUtlzMaxSeq +
                "  maxPhysIops:" + maxPhysIops +
                "  maxPhysIopsSeq:" + maxPhysIopsSeq);

            // The span used for the summed counters is the average stored sampling time over the
            // pool's volumes.
            var timeSpanAverage = GetVolumeTimeSpanAverage(myConnection, volume);
            WriteVerbose("Volume Group TS Time " + timeSpanAverage);
            var calculatedVolumeGroupStatistics = 
                new CalculatedVolumeGroupStatistics(timeSpanAverage, collectedRawData);
            float utilization = 0.0f;
            // First estimate: combined physical IOPS as a percentage of maxPhysIops. For example,
            // 300 against 1,200 gives 25. A zero maxPhysIops leaves 0.
            if (maxPhysIops != 0.0f)
            {
                utilization = (float)(calculatedVolumeGroupStatistics.CombinedPhyIOPsRaw / 
                    maxPhysIops * 100);
            }

            // use the baseline formula to calculate rather than the typeLibrary setting
            int tempUtl = (int)maxPhysIops;
            int tempUtlSeq = (int)maxPhysIopsSeq;
            // DetermineBaseline receives the truncated random and sequential ceilings plus the
            // combined response time. A nonzero baseline replaces the first estimate, making
            // utilization IOPS as a percentage of the baseline (300 against 600 gives 50). A zero
            // baseline keeps the maxPhysIops figure.
            var baseline = StatisticsUtils.DetermineBaseline(
                calculatedVolumeGroupStatistics.CombinedPhyIOPsRaw,
                tempUtl,
                tempUtlSeq,
                calculatedVolumeGroupStatistics.CombinedAverageResponseTimeRaw);

            if (baseline != 0)
            {
                utilization = (float)(calculatedVolumeGroupStatistics.CombinedPhyIOPsRaw /
                    baseline * 100);
            }


            // The baseline, truncated to int, goes into the record as the new ceiling next to the
            // raw random and sequential ceilings.
            var newTempUtl = (int)baseline; // going to use the new utilMax for the volume group instead of maxphysiops

            WriteVerbose("VGStats() raw: usableDataDrives         " + usableDataDrives);
            WriteVerbose("VGStats() raw: utilizationMax           " + drvUtlzMax);
            WriteVerbose("VGStats() raw: maxPhysIops              " + maxPhysIops);

            WriteVerbose("VGStats() maxPhysIops: " + maxPhysIops + 
                         "  = drives:" + usableDataDrives +
                         " * utilMax:" + drvUtlzMax);
            WriteVerbose("VGStats() combinedPhyIOPs:" + 
                calculatedVolumeGroupStatistics.CombinedPhyIOPs +
                "  utilization = combinedPhyIOPs / maxPhysIops:" + utilization);

            CmdletBase.Logger.Debug("Calculated Volume Group Statistics:" +
                                      calculatedVolumeGroupStatistics);

            // The group record passes 0 for both operation deltas, which are carried only on
            // volume and drive records.
            ServerTypes.StatsData volumeGroupStats = 
                new ServerTypes.StatsData(calculatedVolumeGroupStatistics,
                                      utilization,
                                      0,
                                      0,
                                      calculatedVolumeGroupStatistics.ReadPhysicalIOPs,
                                      calculatedVolumeGroupStatistics.CombinedPhyIOPs,
                                      tempUtl,
                                      tempUtlSeq,
                                      newTempUtl,
                                      calculatedVolumeGroupStatistics.ReadCacheHitPct);
            WriteVerboseObject("VGStats()", volumeGroupStats);
            return volumeGroupStats;
        } // end of CalculateVolumeGroupStatistics()

        /// <summary>
        /// Method to Calculate the CalculateVolumeStatistics for a given volume
        /// </summary>
        /// <param name="adjustedStats">previous stats</param>
        /// <param name="volume">The IVolume volume to calculate Volume Statistics upon.</param>
        /// <returns>StatsData object containing all the calculated values</returns>
        internal ServerTypes.StatsData CalculateVolumeStatistics(StatisticsVolume adjustedStats,
            IVolume volume)
        {
            var operation = String.Format(PublicStrings.OPERATION_PERF_DATA_FROM_VOLUME, 
                volume.WWN);
            WriteVerbose(operation);

            // The usable data drive count and the slowest drive speed are taken from the volume's
            // parent pool, so every volume of one pool gets the same ceilings.
            int usableDataDrives = StatisticsUtils.DetermineUsableDataDrives(
                volume.ParentStoragePool.DiskDrives.Count, 
                volume.RAIDLevel);

            // get drive type for volume drives
            int minDriveSpeed =
                StatisticsUtils.GetMinimumDriveSpeed(volume.ParentStoragePool.DiskDrives);

            int drvUtlzMax = 
                StatisticsUtils.DetermineDrivePerformanceValue(
                    minDriveSpeed,
                    volume.ParentStoragePool.DiskDrives[0].PhysicalInterface);

            int drvUtlzMaxSeq =
                StatisticsUtils.DetermineDrivePerformanceValueSequential(
                    minDriveSpeed,
                    volume.ParentStoragePool.DiskDrives[0].PhysicalInterface);

            // These int products are stored as float and cast straight back to int below; for
            // example 6 data drives at 150 give 900 for both.
            float maxPhysIops = usableDataDrives * drvUtlzMax;
            float maxPhysIopsSeq = usableDataDrives * drvUtlzMaxSeq;

            int tempUtl = (int)maxPhysIops;
            int tempUtlSeq = (int)maxPhysIopsSeq;

            string debug = 
                "VolStats() raw: " +
                "dataDrvs:{0}  " +
                "minSpeed:{1}  " +
                "RaidLvl:{2}  " +
                "utlMax:{3}  " +
                "utlMaxSeq:{4}  " +
                "maxPhysIops:{5}  " +
                "maxPhysIopsSeq:{6}";
            
            WriteVerbose(String.Format(debug, usableDataDrives, minDriveSpeed, volume.RAIDLevel, drvUtlzMax, drvUtlzMaxSeq, maxPhysIops, maxPhysIopsSeq));


            // The span is ObservationTime minus BaseTime, so a volume whose BaseTime was set to
            // tick 0 gets a span from tick 0 up to its observation time.
            var calculatedVolumeStatistics =
                new CalculatedVolumeStatistics(adjustedStats,
                    adjustedStats.ObservationTime -
                    adjustedStats.BaseTime);

            double utilization = 0.0;

            // use the baseline formula to calculate rather than the typeLibrary setting
            double baseline = StatisticsUtils.DetermineBaseline(calculatedVolumeStatistics.CombinedPhyIOPsRaw, 
                                            tempUtl, 
                                            tempUtlSeq,
                                            calculatedVolumeStatistics.CombinedAverageResponseTimeRaw);

            // Utilization here comes only from the baseline, with no maxPhysIops fallback, so a
            // zero baseline leaves it at 0. For example, 450 combined physical IOPS against a
            // baseline of 900 gives 50.0, later narrowed to float.
            if (baseline != 0)
            {
                utilization = (float) ((double)calculatedVolumeStatistics.CombinedPhyIOPsRaw/(double)baseline * 100.0);
            }
          
            // Truncation toward zero, so a baseline of 899.7 becomes 899.
            int newTempUtl = (int)baseline; // going to use the new utilMax for the volume instead of maxphysiops


            // Deltas over MAX_VOL_OPERATIONS are set to 0 on adjustedStats itself, the object the
            // caller passed in, before they are copied into the record.
            if (adjustedStats.ReadOperationsDelta > MAX_VOL_OPERATIONS)
            {
                WriteVerbose(
                "VolStats() adjusting ReadOpsDelta from    "
                + adjustedStats.ReadOperationsDelta + " to " + 0);
                adjustedStats.ReadOperationsDelta = 0;
            }

            if (adjustedStats.WriteOperationsDelta > MAX_VOL_OPERATIONS)
            {
                WriteVerbose(
                "VolStats() adjusting WriteOpsDelta from   "
                + adjustedStats.WriteOperationsDelta + " to " + 0);
                adjustedStats.WriteOperationsDelta = 0;
            }

            // These verbose and debug lines trace the inputs behind maxPhysIops, utilization and
            // throughput; they do not change the result.
            WriteVerbose("VolStats() raw: usableDataDrives        " + usableDataDrives);
            WriteVerbose("VolStats() raw: ReadOperations          " + adjustedStats.ReadOperations);
            WriteVerbose("VolStats() raw: WriteOperations         " + adjustedStats.WriteOperations);
            WriteVerbose("VolStats() raw: OtherOperations         " + adjustedStats.OtherOperations);
            WriteVerbose("VolStats() raw: ReadCacheHitOperations  " + 
                         adjustedStats.ReadCacheHitOperations);
            WriteVerbose("VolStats() raw: utilizationMax          " + drvUtlzMax);
            WriteVerbose("VolStats() raw: maxPhysIops             " + maxPhysIops);
            WriteVerbose("VolStats() raw: ReadTimeTotal           " + 
                        adjustedStats.ReadTimeTotal);
            WriteVerbose("VolStats() raw: readBytes               " + adjustedStats.ReadBytes.KiloBytes + " KB");
            WriteVerbose("VolStats() raw: WriteTimeTotal          " + 
                           adjustedStats.WriteTimeTotal);
            WriteVerbose("VolStats() raw: writeBytes              " + 
                           adjustedStats.WriteBytes.KiloBytes + " KB");

            CmdletBase.Logger.Debug("VolStats() maxPhysIops: " + maxPhysIops + 
                         "  = drives:" + usableDataDrives +
                         " * utilMax:" + drvUtlzMax);
            CmdletBase.Logger.Debug("VolStats() combinedPhyIOPs:" + 
                    calculatedVolumeStatistics.CombinedPhyIOPs +
                    "  utilization = combinedPhyIOPs / maxPhysIops:" + utilization);
            CmdletBase.Logger.Debug("VolStats() ReadBytes:" +  
                adjustedStats.ReadBytes + "  in KB:" +
                adjustedStats.ReadBytes.KiloBytes + "  time:" +
                calculatedVolumeStatistics.TimeSpan.TotalSeconds + "  for a tput of:" + 
                calculatedVolumeStatistics.ReadThroughput);
            CmdletBase.Logger.Debug("VolStats() WriteBytes:" + 
                adjustedStats.WriteBytes + "  in KB:" +
                adjustedStats.WriteBytes.KiloBytes + "  time:" +
                calculatedVolumeStatistics.TimeSpan.TotalSeconds + "  for a tput of:" + 
                calculatedVolumeStatistics.WriteThroughput);

            // Fill up the struct with the relevant details
            ServerTypes.StatsData volStats = 
                new ServerTypes.StatsData(calculatedVolumeStatistics,
                                      (float)utilization,
                                      adjustedStats.ReadOperationsDelta,
                                      adjustedStats.WriteOperationsDelta,
                                      calculatedVolumeStatistics.ReadPhysicalIOPs,
                                      calculatedVolumeStatistics.CombinedPhyIOPs,
                                      tempUtl,
                                      tempUtlSeq,
                                      newTempUtl,
                                      calculatedVolumeStatistics.ReadCacheHitPct);
            WriteVerboseObject("VolStats()", volStats); 
            return volStats;
        } // end of CalculateVolumeStatistics()

        /// <summary>
        /// Method to Get the Adjusted Drive Stats
        /// </summary>
        /// <param name="myConnection">database conneciton</param>
        /// <param name="drive">The IDrive drive to calculate Drive Statistics upon.</param>
        /// <returns>Statistics object containing all the values</returns>
        private StatisticsDrive GetAdjustedDriveStats(SqlConnection myConnection,
            IDiskDrive drive)
        {
            // The query selects the top row of stored drive statistics for this WWN, and its first
            // row is treated as the previous sample.
            var wwn = drive.WWN.ToString();
            var stub = String.Format(PublicStrings.OPERATION_PERF_DATA_FROM_DRIVE);
            var sqlCmd = String.Format(
                DatabaseStrings.SELECT_TOP1_IN_DRVSTATS_BY_WWN, wwn);

            var changeCheckData = SqlCommon.GetDataTable(sqlCmd, myConnection);
            var statistics = drive.Statistics;
            // adjustedStats starts from the drive's live Statistics and is changed in place; every
            // path below returns it, never null.
            var adjustedStats = new StatisticsDrive(statistics);

            if (changeCheckData.Rows.Count != 0)
            {
                try
                {
                    var rowCheck = changeCheckData.Rows[0];

                    // get latest stats saved at Discovery from database
                    var baseTime = new DateTime((long)(decimal)rowCheck[
                                                    DatabaseStrings.DRVPERFFLD_START_TIME]);

                    // A stored start time that differs from the live BaseTime is taken as a
                    // counter reset. No subtraction is done, and BaseTime is set to tick 0 so the
                    // live cumulative values are used as they are.
                    if(!adjustedStats.BaseTime.Equals(baseTime))
                    {
                        // drive stats were reset; don't adjust
                        adjustedStats.BaseTime = new DateTime(0);
                        WriteVerbose(string.Format(
                            PublicStrings.INFO_RESET_STATS_DETECTED_FOR_COMPONENT, stub));
                    }
                    else
                    {
                        // Same pattern as CalculateVolPerformanceDelta without the cache-hit
                        // fields: BaseTime becomes the stored end time and each counter has its
                        // stored value subtracted.
                        var observationTime = new DateTime((long)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_END_TIME]);
                        var idleTime = new TimeSpan((long)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_IDLE_TIME]);
                        var otherOperations = (ulong)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_OTHER_OPS];
                        var otherTimeMax = new TimeSpan((long)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_OTHER_TIME_MAX]);
                        var otherTimeTotal = new TimeSpan((long)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_OTHER_TIME_TOTAL]);
                        var readBytes = (ulong)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_READ_BYTES];
                        var readOperations = (ulong)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_READ_OPS];
                        var readTimeMax = new TimeSpan((long)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_READ_TIME_MAX]);
                        var readTimeTotal = new TimeSpan((long)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_READ_TIME_TOTAL]);
                        var writeBytes = (ulong)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_WRITE_BYTES];
                        var writeOperations = (ulong)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_WRITE_OPS];
                        var writeTimeMax = new TimeSpan((long)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_WRITE_TIME_MAX]);
                        var writeTimeTotal = new TimeSpan((long)(decimal)rowCheck[
                                                                DatabaseStrings.DRVPERFFLD_WRITE_TIME_TOTAL]);

                        adjustedStats.BaseTime = observationTime;
                        adjustedStats.IdleTime = adjustedStats.IdleTime.Subtract(idleTime);
                        adjustedStats.OtherOperations = StatisticsUtils.CalculateUInt64Value(
                            adjustedStats.OtherOperations,
                            otherOperations);
                        adjustedStats.OtherTimeMax =
                            adjustedStats.OtherTimeMax.Subtract(otherTimeMax);
                        adjustedStats.OtherTimeTotal =
                            adjustedStats.OtherTimeTotal.Subtract(otherTimeTotal);
                        adjustedStats.ReadBytes = StatisticsUtils.CalculateSizeValue(
                            adjustedStats.ReadBytes,
                            readBytes);
                        adjustedStats.ReadOperations = StatisticsUtils.CalculateUInt64Value(
                            adjustedStats.ReadOperations,
                            readOperations);
                        adjustedStats.ReadTimeMax =
                            adjustedStats.ReadTimeMax.Subtract(readTimeMax);
                        adjustedStats.ReadTimeTotal =
                            adjustedStats.ReadTimeTotal.Subtract(readTimeTotal);
                        adjustedStats.WriteBytes = StatisticsUtils.CalculateSizeValue(
                            adjustedStats.WriteBytes, 
                            writeBytes);
                        adjustedStats.WriteOperations = StatisticsUtils.CalculateUInt64Value(
                            adjustedStats.WriteOperations,
                            writeOperations);
                        adjustedStats.WriteTimeMax = adjustedStats.WriteTimeMax.Subtract(
                            writeTimeMax);
                        adjustedStats.WriteTimeTotal = adjustedStats.WriteTimeTotal.Subtract(
                            writeTimeTotal);
                        
                        adjustedStats.ReadOperationsDelta = adjustedStats.ReadOperationsDelta - 
                            readOperations;
                        adjustedStats.WriteOperationsDelta = adjustedStats.WriteOperationsDelta - 
                            writeOperations;
                    }
                }
                catch(Exception e)
                {
                    // Any failure while reading or subtracting falls back to the no-history state:
                    // BaseTime tick 0 and both deltas 0. Fields already adjusted before the
                    // failure keep their new values.
                    WriteVerbose(String.Format(TermsResources.ERROR_UNKNOWN_DURING_OPERATION,
                                               stub, e.Message));
                    adjustedStats.BaseTime = new DateTime(0);
                    adjustedStats.ReadOperationsDelta = 0;
                    adjustedStats.WriteOperationsDelta = 0;
                }
            }
            else
            {
                // With no prior row the same no-history state is set: a tick-0 BaseTime and zero
                // read and write deltas.
                WriteVerbose("SDPerfScript::GetAdjustedDriveStats():  No prior statistics data " +
                         "found. changeCheckData.Rows.Count == 0");
                adjustedStats.BaseTime = new DateTime(0);
                adjustedStats.ReadOperationsDelta = 0;
                adjustedStats.WriteOperationsDelta = 0;
            }

            return adjustedStats;
        } // end of GetAdjustedDriveStats()


        /// <summary>
        /// Gets the adjusted volume stats.
        /// </summary>
        /// <param name="myConnection">database connection/ </param>
        /// <param name="volume">The volume.</param>
        /// <returns>adjusted stats</returns>
        internal StatisticsVolume GetAdjustedVolumeStats(SqlConnection myConnection,
            IVolume volume)
        {
            // stub carries this formatted operation text into every verbose message below,
            // including the ones from the accumulation block.
            var operation = String.Format(PublicStrings.OPERATION_ADJ_PERF_DATA_FROM_VOLUME,
                volume.WWN);
            var stub = operation;
            
            var wwn = volume.WWN.ToString();
            var sqlCmd = String.Format(DatabaseStrings.SELECT_TOP1_IN_VOLSTATS_BY_WWN, wwn);

            // query for the volume info in the database
            var changeCheckData = SqlCommon.GetDataTable(sqlCmd, myConnection);
            var statistics = volume.Statistics;
            var adjustedStats = new StatisticsVolume(statistics);

            if (changeCheckData.Rows.Count != 0)
            {
                try
                {
                    var rowCheck = changeCheckData.Rows[0];

                    // get latest stats saved at Discovery from database
                    var baseTime = new DateTime((long)(decimal)rowCheck[
                                                    DatabaseStrings.VOLPERFFLD_START_TIME]);

                    // A start time that differs from the stored one marks a reset. Only BaseTime
                    // is cleared here, and the cumulative counters are then added to the totals
                    // below without subtraction.
                    if(!adjustedStats.BaseTime.Equals(baseTime))
                    {
                        // volume stats were reset; don't adjust
                        adjustedStats.BaseTime = new DateTime(0);
                        WriteVerbose(string.Format(
                            PublicStrings.INFO_RESET_STATS_DETECTED_FOR_COMPONENT, stub));
                    }
                    else
                    {
                        // Matching start times mean the stored row belongs to the same counter
                        // run, so the counters can be turned into deltas.
                        CalculateVolPerformanceDelta(adjustedStats, rowCheck);
                    }
                }
                catch(Exception e)
                {
                    WriteVerbose(String.Format(TermsResources.ERROR_UNKNOWN_DURING_OPERATION,
                                               stub, e.Message));
                    adjustedStats.BaseTime = new DateTime(0);
                    adjustedStats.ReadOperationsDelta = 0;
                    adjustedStats.WriteOperationsDelta = 0;
                }
            }
            else
            {
                WriteVerbose(
                    PublicStrings.INFO_NO_PREVIOUS_STATS_FOUND);
                adjustedStats.BaseTime = new DateTime(0);
                adjustedStats.ReadOperationsDelta = 0;
                adjustedStats.WriteOperationsDelta = 0;
            }

            // for performance, now update the array/volumegroup volume stats
            // so that it can be used when calculating volumegroup/array stats
            ServerTypes.StatsRawData sdstorage, volumeGroupSD;
            // This block runs on every path above, including the reset and no-history ones, so in
            // those cases the volume's cumulative values are what gets added to the array and
            // group totals.
            try
            {
                // The array entry is created by GetPerformanceStatistics before the volume loop.
                // Any exception in this block, including one from a missing entry, is only logged,
                // and adjustedStats is still returned.
                sdstorage = (ServerTypes.StatsRawData)
                    collectedArraysHashTable[volume.StorageSystem.WWN.ToString()];
                // starting time in ticks
                sdstorage.starttime = (UInt64)adjustedStats.BaseTime.Ticks;
                sdstorage.endtime = (UInt64)adjustedStats.ObservationTime.Ticks;

                // idle time in 100nano seconds
                sdstorage.idletime = sdstorage.idletime +
                                     (UInt64)(adjustedStats.IdleTime.Ticks);

                // Other stats
                sdstorage.otherops = sdstorage.otherops + adjustedStats.OtherOperations;
                sdstorage.othertimemax = sdstorage.othertimemax +
                                         (UInt64)(adjustedStats.OtherTimeMax.Ticks);
                sdstorage.othertimetotal = sdstorage.othertimetotal +
                                           (UInt64)(adjustedStats.OtherTimeTotal.Ticks);

                // Read Stats
                sdstorage.readbytes = sdstorage.readbytes + adjustedStats.ReadBytes.Bytes;
                sdstorage.readhitbytes = sdstorage.readhitbytes + 
                    adjustedStats.ReadCacheHitBytes.Bytes;
                sdstorage.readhitops = sdstorage.readhitops + 
                    adjustedStats.ReadCacheHitOperations;
                sdstorage.readhittimemax = sdstorage.readhittimemax +
                                           (UInt64)(adjustedStats.ReadCacheHitTimeMax.Ticks);
                sdstorage.readhittimetotal = sdstorage.readhittimetotal +
                                             (UInt64) (adjustedStats.ReadCacheHitTimeTotal.Ticks);
                sdstorage.readops = sdstorage.readops + adjustedStats.ReadOperations;
                sdstorage.readtimemax = sdstorage.readtimemax + 
                    (UInt64) (adjustedStats.ReadTimeMax.Ticks);
                sdstorage.readtimetotal = sdstorage.readtimetotal +
                                          (UInt64) (adjustedStats.ReadTimeTotal.Ticks);

                // Write Stats
                sdstorage.writebytes = sdstorage.writebytes + adjustedStats.WriteBytes.Bytes;
                sdstorage.writehitbytes = sdstorage.writehitbytes + 
                    adjustedStats.WriteCacheHitBytes.Bytes;
                sdstorage.writehitops = sdstorage.writehitops + adjustedStats.WriteCacheHitOperations;
                sdstorage.writehittimemax = sdstorage.writehittimemax + (UInt64) (adjustedStats.WriteCacheHitTimeMax.Ticks);
                sdstorage.writehittimetotal = sdstorage.writehittimetotal +                
                    (UInt64) (adjustedStats.WriteCacheHitTimeTotal.Ticks);
                sdstorage.writeops = sdstorage.writeops + adjustedStats.WriteOperations;
                sdstorage.writetimemax = sdstorage.writetimemax + 
                    (UInt64) (adjustedStats.WriteTimeMax.Ticks);
                sdstorage.writetimetotal = sdstorage.writetimetotal +
                    (UInt64) (adjustedStats.WriteTimeTotal.Ticks);

                // store the merged stats in the hashtable
                collectedArraysHashTable[volume.StorageSystem.WWN.ToString()] = sdstorage;

                // get and update the volume group stats
                volumeGroupSD = (ServerTypes.StatsRawData)
                    collectedVolumeGroupsHashTable[volume.ParentStoragePool.WWN.ToString()];

                volumeGroupSD.starttime = (UInt64)adjustedStats.BaseTime.Ticks;
                volumeGroupSD.endtime = (UInt64)adjustedStats.ObservationTime.Ticks;
                volumeGroupSD.idletime = volumeGroupSD.idletime +
                                     (UInt64)(adjustedStats.IdleTime.Ticks);
                volumeGroupSD.otherops = volumeGroupSD.otherops + 
                    adjustedStats.OtherOperations;
                volumeGroupSD.othertimemax = volumeGroupSD.othertimemax +
                                         (UInt64) (adjustedStats.OtherTimeMax.Ticks);
                volumeGroupSD.othertimetotal = volumeGroupSD.othertimetotal + 
                    (UInt64) (adjustedStats.OtherTimeTotal.Ticks);
                volumeGroupSD.readbytes = volumeGroupSD.readbytes + 
                    adjustedStats.ReadBytes.Bytes;
                volumeGroupSD.readhitbytes = volumeGroupSD.readhitbytes + 
                    adjustedStats.ReadCacheHitBytes.Bytes;
                volumeGroupSD.readhitops = volumeGroupSD.readhitops + 
                    adjustedStats.ReadCacheHitOperations;
                volumeGroupSD.readhittimemax = volumeGroupSD.readhittimemax +
                    (UInt64) (adjustedStats.ReadCacheHitTimeMax.Ticks);
                volumeGroupSD.readhittimetotal = volumeGroupSD.readhittimetotal +
                    (UInt64) (adjustedStats.ReadCacheHitTimeTotal.Ticks);
                volumeGroupSD.readops = volumeGroupSD.readops + adjustedStats.ReadOperations;
                volumeGroupSD.readtimemax = volumeGroupSD.readtimemax +
                    (UInt64) (adjustedStats.ReadTimeMax.Ticks);
                volumeGroupSD.readtimetotal = volumeGroupSD.readtimetotal +
                    (UInt64) (adjustedStats.ReadTimeTotal.Ticks);
                volumeGroupSD.writebytes = volumeGroupSD.writebytes + 
                    adjustedStats.WriteBytes.Bytes;
                volumeGroupSD.writehitbytes = volumeGroupSD.writehitbytes +
                    adjustedStats.WriteCacheHitBytes.Bytes;
                volumeGroupSD.writehitops = volumeGroupSD.writehitops +
                    adjustedStats.WriteCacheHitOperations;
                volumeGroupSD.writehittimemax = volumeGroupSD.writehittimemax +
                    (UInt64) (adjustedStats.WriteCacheHitTimeMax.Ticks);
                volumeGroupSD.writehittimetotal = volumeGroupSD.writehittimetotal +
                    (UInt64) (adjustedStats.WriteCacheHitTimeTotal.Ticks);
                volumeGroupSD.writeops = volumeGroupSD.writeops + adjustedStats.WriteOperations;
                volumeGroupSD.writetimemax = volumeGroupSD.writetimemax +
                    (UInt64) (adjustedStats.WriteTimeMax.Ticks);
                volumeGroupSD.writetimetotal = volumeGroupSD.writetimetotal +
                    (UInt64) (adjustedStats.WriteTimeTotal.Ticks);

                collectedVolumeGroupsHashTable[volume.ParentStoragePool.WWN.ToString()] = 
                    volumeGroupSD;
            }
            catch(Exception x)
            {
                // A failure in either update is logged with stub and swallowed. If it happens
                // after the array entry was stored, the array total includes the volume while the
                // group total does not.
                WriteVerbose(String.Format(TermsResources.ERROR_UNKNOWN_DURING_OPERATION, stub, 
                                           x.Message));
            }

            return adjustedStats;
        }

        /// <summary>
        /// Gets the array password (to be used for SSP)
        /// </summary>
        /// <param name="conn">SQL Connection</param>
        /// <param name="volWWN">Volume WWN</param>
        /// <returns>password or string.empty if not found</returns>
        private string GetArrayPassword(SqlConnection conn, string volWWN)
        {
            // Looks up the license key id of the controller holding the volume; the password
            // itself comes from LicenseProcessing for that id.
            var sqlCmd = String.Format(DatabaseStrings.SELECT_LICENSEKEYID_IN_CONTROLLER_BY_VOLWWN, 
                volWWN);

            List<string> keyIds = SqlCommon.GetSqlQuery(conn, sqlCmd, 
                new List<string>{ DatabaseStrings.FIELD_LICENSEKEYID }, false);

            // An empty result, a null entry or an empty string all return string.Empty. Any other
            // value must parse as an int, or int.Parse throws FormatException.
            if (keyIds.Count > 0 && keyIds[0] != null && keyIds[0] != string.Empty)
                return LicenseProcessing.GetPassword(conn, int.Parse(keyIds[0]));

            return string.Empty;
        }

        /// <summary>
        /// Gets the drive index with the provided drive WWN
        /// </summary>
        /// <param name="myConnection">SQL Connection</param>
        /// <param name="driveWWN">Drive WWN</param>
        /// <returns>drive index</returns>
        int GetDriveIndex(SqlConnection myConnection, string driveWWN)
        {
            // -1 is returned when the query yields no rows; otherwise the first returned value is
            // converted with Convert.ToInt32.
            int drvid = -1;

            var fields = new List<string>();

            var sqlCmd = String.Format(
                DatabaseStrings.SELECT_DRIVEID_IN_DRIVE_BY_DRIVEWWN, driveWWN);

            fields.Add(DatabaseStrings.FIELD_DRIVEID);

            var cmdResults = SqlCommon.GetSqlQuery(myConnection, sqlCmd, fields, DEBUG_SCRIPT);
            if (cmdResults.Count > 0)
            {
                drvid = Convert.ToInt32(cmdResults[0]);
            }
            else
            {
                WriteVerbose(String.Format(TermsResources.ERROR_CMD_RESULT_LT_ONE,
                             PublicStrings.DB_TABLE_NAME_DRIVE));
            }

            CmdletBase.Logger.Debug("For GetDriveIndex() index is " + drvid);
            return drvid;
        }

        /// <summary>
        /// Gets the ip address of the controllers for the volumes
        /// </summary>
        /// <param name="volumeWwn">Volume WWN name</param>
        /// <param name="myConnection">SQL Connection</param>
        /// <returns>Ip addresses for the specific volume</returns>
        private string GetIpsFromVolume(SqlConnection myConnection, string volumeWwn)
        {
            var sqlCmd = String.Format(
                DatabaseStrings.SELECT_CNTLRIP_IN_CONTROLLER_BY_VOLWWN, volumeWwn);
            DataTable controllerIpTable = SqlCommon.GetDataTable(sqlCmd, myConnection);
            // Exactly one controller row is required. Zero or several rows throw an Exception
            // carrying the count; nothing in this class catches it, so it ends
            // GetPerformanceStatistics before the result is written.
            if (controllerIpTable.Rows.Count != 1)
            {
                throw new Exception(String.Format(
                    TermsResources.ERROR_DBQRY_RESULT_NEQ_ONE, controllerIpTable.Rows.Count));
            }

            // Both address columns are cast to string, so a DBNull in either makes the cast throw
            // InvalidCastException.
            var ipAddress1 = (string)controllerIpTable.Rows[0][DatabaseStrings.FIELD_CONTROLLERIP1];
            var ipAddress2 = (string)controllerIpTable.Rows[0][DatabaseStrings.FIELD_CONTROLLERIP2];

            // The two addresses are joined by a comma, so A and B give "A,B".
            // GetPerformanceStatistics splits at the first comma to get them back.
            var concatAddr = ipAddress1 + "," + ipAddress2;
            CmdletBase.Logger.Debug("For GetIpsFromVolume() IP Address: " + concatAddr);
            return concatAddr;
        }

        /// <summary>
        /// Begins the process for collecting the performance Stats
        /// </summary>
        private void GetPerformanceStatistics(SqlConnection myConnection)
        {
            // rc starts true and turns false on any negative volume index or insert result.
            // Volumes skipped for a credential failure or an unlicensed array do not change it.
            var rc = true;

            // These lists stop each volume, group, controller and drive from being processed
            // twice, since several stored volumes lead back to the same array, groups and drives.
            var processedVolumes = new List<string>();
            var processedGroups = new List<string>();
            var processedControllers = new List<string>();
            var processedDisks = new List<string>();

            // One timestamp, taken before the loop, is shared by every insert of the run. Its
            // minute resolution means runs started within the same minute produce the same
            // sampleTime string.
            var perfDate = DateTime.Now;

            // sampleTime as a datetime must be passed as a string
            var sampleTime = perfDate.ToString("yyyyMMdd HH:mm");

            // authCache holds first controller IPs whose credential creation failed, with a null
            // value; any later volume with the same first IP is skipped entirely. passwordCache
            // holds credentials that worked, keyed by first IP, so the password lookup and
            // credential creation run once per IP.
            var authCache =
                new Dictionary<string, IStorageSystemCredential>();
            var passwordCache =
                new Dictionary<string, IStorageSystemCredential>();

            // Drill down for each volume
            var volumes = GetVolumeList(myConnection);
            foreach (var vol in volumes)
            {
                // ip1 is everything before the first comma and ip2 everything after it.
                var ipsTemp = GetIpsFromVolume(myConnection, vol);
                var ip1 = ipsTemp.Substring(0, ipsTemp.IndexOf(","));
                var ip2 = ipsTemp.Substring(ipsTemp.IndexOf(",") + 1);

                if (!authCache.ContainsKey(ip1))
                {
                    IStorageSystemCredential credential;
                    if (!passwordCache.TryGetValue(ip1, out credential))
                    {
                        // get password
                        var array_passwd = GetArrayPassword(myConnection, vol);
                        try
                        {
                            // A failure is logged, the IP is added to authCache with null, and
                            // this volume is skipped; later volumes with the same first IP stop at
                            // the ContainsKey check above.
                            credential = ArrayProcessing.GetCredentialForIps(ip1, ip2, array_passwd);
                        } 
                        catch(Exception ex)
                        {
                            CmdletBase.Logger.Error("Unable to create a credential for the IP address of {0}, {1}",
                                                    ip1, ex.Message);
                            authCache.Add(ip1, null);
                            continue;
                        }
                    }
                    var credentials = new List<IStorageSystemCredential> {credential};
                    // Queries the live array for exactly this volume by WWN. The first found item
                    // is taken as the volume, and its StorageSystem and ParentStoragePool drive
                    // the rest of this iteration.
                    var volumeCollector = new VolumeCollector(credentials)
                                          {
                                              WorldWideName = new WWN(vol)                                              
                                          };

                    var items = volumeCollector.FindItems();
                    var i_volume = items[0];

                    // The credential is cached only after the array query returns; the ContainsKey
                    // check skips the add when the credential already came from the cache.
                    if (!passwordCache.ContainsKey(ip1))
                    {
                        passwordCache.Add(ip1, credential);
                    }

                    // The array identity used for the license check: the short form of SafeID, the
                    // WWN string and the first IP.
                    var storage_device = i_volume.StorageSystem;
                    var storageDeviceID = storage_device.SafeID.ToShortString();
                    var storageSystemWwn = storage_device.WWN.ToString();
                    var ipTempAddress = storage_device.IP1.ToString();


                    //only collect and modify stats for licensed arrays
                    if (!LicenseProcessing.IsLicensedQuick(myConnection, storageSystemWwn, 
                                                           storageDeviceID, ipTempAddress))
                    {
                        // Unlicensed arrays are skipped before any accumulator is created and
                        // before any statistics are read or inserted for them.
                        WriteVerbose(string.Format(
                            TermsResources.WARN_VOL_IN_UNLICENSED_ARRAY, vol));
                        continue;
                    }

                    // used to merge the volume group's volume stats together
                    if (!collectedArraysHashTable.ContainsKey(storageSystemWwn))
                    {
                        // A fresh accumulator per array, created before its volumes are processed,
                        // because GetAdjustedVolumeStats adds into it and
                        // CalculateControllerStatistics reads it.
                        var sdstorage = new ServerTypes.StatsRawData(true);
                        collectedArraysHashTable.Add(storageSystemWwn, sdstorage);
                    }

                    // update the array and volumegroup collected arrays
                    foreach (var vg in i_volume.StorageSystem.VolumeGroups)
                    {
                        // Every volume group of the array is walked, not only the one holding vol,
                        // so one pass covers all of the array's volumes.
                        var stub = String.Format(PublicStrings.OPERATION_PERF_DATA_FROM_VOLGRP, vg.UserLabel);
                        WriteVerbose(stub);

                        // used to merge the volume group's volume stats together
                        if (!collectedVolumeGroupsHashTable.ContainsKey(vg.WWN.ToString()))
                        {
                            // A fresh group accumulator, created before the group's volumes are
                            // processed, for GetAdjustedVolumeStats to add into and
                            // CalculateVolumeGroupStatistics to read.
                            var volumeGroupSD = new ServerTypes.StatsRawData(true);
                            collectedVolumeGroupsHashTable.Add(vg.WWN.ToString(), volumeGroupSD); 
                        }

                        // Drill down for each volume inside the vg
                        foreach(var volume in vg.Volumes)
                        {
                            // Volumes handled in an earlier outer iteration are skipped, so each
                            // volume is adjusted, added to the totals and inserted once per run.
                            if (processedVolumes.Contains(volume.WWN.ToString()))
                            {
                                continue;
                            }
                            
                            var volumeStats = volume.Statistics;
                            // Order matters: GetAdjustedVolumeStats produces the delta and adds it
                            // to the array and group totals, then CalculateVolumeStatistics
                            // derives the per-volume record from the same adjusted object.
                            var adjustedVolumeStatistics =
                                GetAdjustedVolumeStats(myConnection, volume);
                            var calculatedVolumeStats =
                                CalculateVolumeStatistics(adjustedVolumeStatistics, volume);

                            var volumePerfStats = volume.PerformanceStatistics;

                            // Get the specific index 
                            var volumeIndex = GetVolumeIndex(myConnection, vol);
                            if (volumeIndex < 0)
                            {
                                rc = false;
                            }

                            // Insert the volume performance data into the database
                            var volumeId = InsertPerfData.ProcessVolumeStatistics(sampleTime, myConnection, 
                                volumeStats, calculatedVolumeStats, 
                                volumePerfStats, volume.WWN.ToString(), this);

                            // A negative id from the insert clears rc; the volume is still marked
                            // processed either way.
                            if (volumeId < 0)
                            {
                                rc = false;
                            }
                            processedVolumes.Add(volume.WWN.ToString());
                        }
                    } // end for

                    // drill down the drives inside the specific volume group
                    foreach (var drive in i_volume.ParentStoragePool.DiskDrives)
                    {
                        // Drives come only from the pool of the volume found for vol, and each
                        // drive is handled once per run.
                        if (processedDisks.Contains(drive.WWN.ToString()))
                        {
                            continue;
                        }

                        // get the performance stats of the drive
                        GetDriveIndex(myConnection, drive.WWN.ToString());
                        var driveStats = drive.Statistics;
                        // i_volume is passed so that its pool's slowest drive speed and its RAID
                        // level apply to every drive of the pool.
                        var calculatedDriveStats =
                            CalculateDriveStatistics(myConnection, i_volume, drive);
                        var drivePfStatus = InsertPerfData.ProcessDriveStatistics(sampleTime, myConnection,
                                                                     driveStats,
                                                                     calculatedDriveStats,
                                                                     drive.WWN.ToString(), this);

                        if (drivePfStatus < 0)
                        {
                            rc = false;
                        }

                        processedDisks.Add(drive.WWN.ToString());
                    }

                    // Process the volumegroup performance data
                    if (!processedGroups.Contains(i_volume.ParentStoragePool.WWN.ToString()))
                    {
                        // Get the volume group index
                        GetVolumeGroupIndex(myConnection, 
                            i_volume.ParentStoragePool.WWN.ToString());
                        // The group record is computed only after the volume group loop above has
                        // finished, so the pool's totals already include all of its volumes.
                        var calculatedVolumeGroupStat =
                            CalculateVolumeGroupStatistics(myConnection, i_volume);

                        var volumeGroupId = InsertPerfData.ProcessVolumeGroupStatistics(sampleTime, myConnection, sampleStartTime, 
                                                                    sampleEndTime,
                                                                    calculatedVolumeGroupStat,
                                                                    i_volume.ParentStoragePool.WWN.ToString(), 
                                                                    this);

                        if (volumeGroupId < 0)
                        {
                            rc = false;
                        }
                        processedGroups.Add(i_volume.ParentStoragePool.WWN.ToString());
                    }

                    // Process the controller performance data
                    if (!processedControllers.Contains(i_volume.StorageSystem.WWN.ToString()))
                    {                            
                        // Controller statistics are computed once per array, after its volumes and
                        // groups, because they read the array total and the per-group sampling
                        // spans.
                        var arrayWwn = i_volume.StorageSystem.WWN.ToString();
                        GetStorageDeviceIndex(myConnection, arrayWwn);
                        var calculatedControllerStat =
                            CalculateControllerStatistics(myConnection, i_volume);
                        var controllerID = InsertPerfData.ProcessControllerStatistics(sampleTime, myConnection, 
                                                             sampleStartTime, sampleEndTime, 
                                                             calculatedControllerStat, arrayWwn, this);

                        if (controllerID < 0)
                        {
                            rc = false;
                        }
                        processedControllers.Add(
                            i_volume.StorageSystem.WWN.ToString());
                    }
                }
            }

            // The single result: true only when no volume index lookup or insert returned a
            // negative value for any processed item.
            WriteObject(rc);
        }

        /// <summary>
        /// Gets the storage device index.
        /// </summary>
        /// <param name="myConnection">SQL Connection</param>
        /// <param name="arrayWWN">Array WWN</param>
        /// <returns>storage device index</returns>
        int GetStorageDeviceIndex(SqlConnection myConnection, string arrayWWN)
        {
            // Same lookup shape as GetDriveIndex, but against the storage device table by array
            // WWN; -1 means no row was found.
            int storageDeviceIndex = -1;

            var fields = new List<string>();
            var sqlCmd = String.Format(
                DatabaseStrings.SELECT_STGDVCID_IN_STRGDVC_BY_ARRAYWWN, arrayWWN);
            fields.Add(DatabaseStrings.FIELD_STGDVCID);

            var cmdResults = SqlCommon.GetSqlQuery(myConnection, sqlCmd, fields, DEBUG_SCRIPT);
            if (cmdResults.Count > 0)
            {
                storageDeviceIndex = Convert.ToInt32(cmdResults[0]);
            }
            else
            {
                WriteVerbose(String.Format(TermsResources.ERROR_CMD_RESULT_LT_ONE,
                             PublicStrings.DB_TABLE_NAME_CONTROLLER));
            }

            CmdletBase.Logger.Debug("For GetStorageDeviceIndex() index is " + storageDeviceIndex);
            return storageDeviceIndex;
        }

        /// <summary>
        /// Gets the volume group index
        /// </summary>
        /// <param name="myConnection">SQL Connection</param>
        /// <param name="volumegroupWWN">Volume group WWN</param>
        /// <returns>volume group index</returns>
        int GetVolumeGroupIndex(SqlConnection myConnection, string volumegroupWWN)
        {
            // Same lookup shape for the volume group table by group WWN; -1 means no row was
            // found.
            int volumegroup = -1;

            var fields = new List<string>();
            var sqlCmd = String.Format(
                DatabaseStrings.SELECT_VOLGRPID_IN_VOLGRP_BY_VOLGRPWWN, volumegroupWWN);
            fields.Add(DatabaseStrings.FIELD_VOLGRPID);

            var cmdResults = SqlCommon.GetSqlQuery(myConnection, sqlCmd, fields, DEBUG_SCRIPT);
            if (cmdResults.Count > 0)
            {
                volumegroup = Convert.ToInt32(cmdResults[0]);
            }
            else
            {
                WriteVerbose(String.Format(TermsResources.ERROR_CMD_RESULT_LT_ONE,
                             PublicStrings.DB_TABLE_NAME_VOLGRP));
            }

            CmdletBase.Logger.Debug("For GetVolumeGroupIndex() index is " + volumegroup);
            return volumegroup;
        }

        /// <summary>
        /// Gets the volume index
        /// </summary>
        /// <param name="myConnection">SQL Connection</param>
        /// <param name="volumeWWN">Volume WWN</param>
        /// <returns>volume index</returns>
        int GetVolumeIndex(SqlConnection myConnection, string volumeWWN)
        {
            // Same lookup shape for the volume table by volume WWN; -1 means no row was found,
            // which GetPerformanceStatistics treats as a failed run.
            var volumeIndex = -1;

            var fields = new List<string>();
            var sqlCmd = String.Format(
                DatabaseStrings.SELECT_VOLUMEID_IN_VOLUME_BY_VOLUMEWWN, volumeWWN);
            fields.Add(DatabaseStrings.FIELD_VOLUMEID);

            var cmdResults = SqlCommon.GetSqlQuery(myConnection, sqlCmd, fields, DEBUG_SCRIPT);
            if (cmdResults.Count > 0)
            {
                volumeIndex = Convert.ToInt32(cmdResults[0]);
            }
            else
            {
                WriteVerbose(String.Format(TermsResources.ERROR_CMD_RESULT_LT_ONE,
                             PublicStrings.DB_TABLE_NAME_VOLUME));
            }

            CmdletBase.Logger.Debug("For GetVolumeIndex() index is " + volumeIndex);
            return volumeIndex;
        }

        /// <summary>
        /// Gets the list of volumes
        /// </summary>
        /// <param name="myConnection">SQL Connection</param>
        /// <returns>List of volumes</returns>
        IEnumerable<string> GetVolumeList(SqlConnection myConnection)
        {
            // Returns every volume WWN from the volume table in the order the query yields them;
            // the loop below only logs each one with a running index starting at 0.
            var fields = new List<string>();
            var sqlCmd = DatabaseStrings.SELECT_VOLWWN_IN_VOLUME;
            fields.Add(DatabaseStrings.FIELD_VOLUME_WWN);

            var resultsList = SqlCommon.GetSqlQuery(myConnection, sqlCmd, fields, DEBUG_SCRIPT);

            CmdletBase.Logger.Debug("For GetVolumeList() result is ");
            int i = 0;
            foreach (var wwn in resultsList)
            {
                CmdletBase.Logger.Debug(i++ + ": " + wwn);
            }

            return resultsList;
        }

        /// <summary>
        /// Calculates the average sampling time span over the volumes of the volume's group
        /// </summary>
        /// <param name="myConnection">database conneciton</param>
        /// <param name="volume">The volume</param>
        /// <returns>average time span</returns>
        private TimeSpan GetVolumeTimeSpanAverage(SqlConnection myConnection, IVolume volume)
        {
            // Averages stored sampling times over every volume of the volume's pool, the volume
            // itself included. A volume without a stored row contributes a zero span but still
            // counts, so 30 s, 0 and 30 s average to 20 s.
            var timeSpanAverage = new TimeSpan(0);
            var cntr = 0;  // used to determine whether or not to calculate average
            foreach (IVolume member in volume.ParentStoragePool.Volumes)
            {
                var timeSpan = QueryForVolumeStatSamplingTime(myConnection, member);
                // Adding another span would overflow once the sum reaches TimeSpan.MaxValue, so
                // the loop stops there and the average covers only the volumes summed so far.
                if (TimeSpan.MaxValue - timeSpanAverage <= timeSpan)
                {
                    break;
                }
                timeSpanAverage += timeSpan;
                ++cntr;
            }
           
            Int64 ticks = 0;
            // An empty pool leaves cntr at 0, giving a zero span rather than a division by zero.
            if (cntr > 0)
            {
                ticks = timeSpanAverage.Ticks/cntr;
            }
            return new TimeSpan(ticks);
        } // end of GetVolumeTimeSpanAverage()

        /// <summary>
        /// Queries the db for the last sampling time.
        /// </summary>
        /// <param name="myConnection">database connection</param>
        /// <param name="v">The volume</param>
        /// <returns>timespan</returns>
        private TimeSpan QueryForVolumeStatSamplingTime(SqlConnection myConnection, IVolume v)
        {
            // A zero span is the default result. It stays when no stored row exists or when the
            // sampling column cannot be read as decimal ticks.
            var rtc = new TimeSpan(0);

            // query for the volume info in the database
            var sqlCmd = String.Format(
                DatabaseStrings.SELECT_TOP1_IN_VOLSTATS_BY_WWN, v.WWN);
            var changeCheckData = SqlCommon.GetDataTable(sqlCmd, myConnection);

            if (changeCheckData.Rows.Count != 0)
            {
                try
                {
                    var rowCheck = changeCheckData.Rows[0];
                    // The sampling column holds ticks stored as decimal; for example 300,000,000
                    // ticks is 30 s.
                    rtc = new TimeSpan((long)(decimal)rowCheck[DatabaseStrings.VOLPERFFLD_SAMPLING_TIME]);
                }
                catch (Exception x)
                {
                    WriteVerbose(String.Format(TermsResources.ERROR_UNKNOWN_DURING_OPERATION, "", x.Message));
                }
                
            }
            else
            {
                WriteVerbose("ERROR:  SDPerfScript::CalculateVolumeGroupStatistics(): Tried reading in " +
                             "volstats from database for volume " + v.WWN);
            }

            return rtc;
        }

        /// <summary>
        /// Writes to verbose.
        /// </summary>
        /// <param name="preText">The pre text.</param>
        /// <param name="obj">The obj.</param>
        private void WriteVerboseObject(string preText, Object obj)
        {
            // String concatenation appends obj's ToString output directly after preText with no
            // separator, and a null obj adds nothing.
            WriteVerbose(preText + obj);
        }

        #endregion // UtilityFunctions

    } // class SDPerfScript
}
