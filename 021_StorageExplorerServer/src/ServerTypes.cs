/*
 * Static helpers and plain data structs that move storage, host and performance values around the
 * server as text or fields. The print helpers each build their output in a fresh StringWriter and
 * return its text, sharing no state between calls. The nested structs are filled entirely by their
 * constructors, and StatsData copies rates from a CalculatedStatistics instance before running
 * every float field through CheckNumber, so right after construction none holds NaN or Infinity.
 * HashConfigData and ControllerConfigData fill some fields with fixed or empty values instead of
 * arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using StorageExplorerServer.Types.Statistics;
using StorageTypeLibrary.Type;
using System.Linq;
using Storage.Terms.Resources;
using Utility;
using CollectionUtility = Utility.GeneralUtilities;
using StorageTypeLibraryType = StorageTypeLibrary.Type;
using System.Text;

namespace StorageExplorerServer
{
    /// <summary>
    /// Has only static members and nested types; it keeps no instance state.
    /// </summary>
    public class ServerTypes
    {
        /// <summary>
        /// Returns 0 if the passed value is NaN or Infinity, else returns the passed value.
        /// </summary>
        /// <param name="u">The value to check.</param>
        /// <returns></returns>
        public static float CheckNumber(float u)
        {
            if (float.IsNaN(u))
                return 0f;
            // IsInfinity matches both positive and negative infinity, so 1f/0f and -1f/0f both
            // come back as 0.
            if (float.IsInfinity(u))
                return 0f;
            return u;
        }

        /// <summary>
        /// This and GetHashTableString delegate to the same formatter and differ only in the label
        /// string passed as its first argument.
        /// </summary>
        public static string PrintHashTable(Hashtable ht)
        {
            return CollectionUtility.HashToString("hashCnfgData", ht, null);
        }

        public static string GetHashTableString(Hashtable ht)
        {
            return CollectionUtility.HashToString("hshTabl", ht, null);
        }

        public static string PrintWmiData(IList<HostPartition> data)
        {
            var catStr = new StringWriter();

            // Header columns are tab-separated; each row below adds four leading spaces and double
            // tabs between values so they fall roughly under their headings.
            catStr.WriteLine("PhysDevNum\tDriveLetter\tVolumeLabel");

            foreach (var partition in data)
            {
                catStr.WriteLine("    " + partition.PhysDevNum + "\t\t" + partition.DriveLetter + "\t\t" + partition.VolumeLabel);
            }

            catStr.WriteLine(string.Empty);
            // Closing a StringWriter keeps its buffer, so ToString still returns everything
            // written, including the trailing blank line.
            catStr.Close();

            return catStr.ToString();
        }

        /// <summary>
        /// Each string in data is one '|'-separated record; the method makes two passes, first
        /// measuring column widths and then writing padded rows.
        /// </summary>
        public static string PrintDatabaseFilenames(List<string> data)
        {
            var catStr = new StringWriter();
            // One slot per field position: each record must split into exactly six fields, because
            // more than six overruns this array in the width pass and fewer than six leaves field
            // 5 missing in the print pass.
            int[] maxWidth = new int[6];

            foreach (var line in data)
            {
                var lineData = line.Split('|');

                // Keeps the longest value seen at each field position across all records; records
                // whose first fields are "A" and "Server01" give maxWidth[0] = 8, so "A" is later
                // padded to eight characters.
                for (var i = 0; i < lineData.Count(); i++)
                {
                    if (lineData[i].Length > maxWidth[i])
                    {
                        maxWidth[i] = lineData[i].Length;
                    }
                }
            }

            catStr.WriteLine("ServerName | DbId | LogicalDbName | LogicalDbfName | PhysFileName | FileGUID");

            foreach (var line in data)
            {
                var lineData = line.Split('|');

                // Fields print in the order 0, 1, 3, 4, 5, each padded to its column width and
                // followed by a tab, and field 2 is appended last without padding.
                catStr.WriteLine(lineData[0].PadRight(maxWidth[0]) + "\t" +
                                  lineData[1].PadRight(maxWidth[1]) + "\t" +
                                  lineData[3].PadRight(maxWidth[3]) + "\t" +
                                  lineData[4].PadRight(maxWidth[4]) + "\t" +
                                  lineData[5].PadRight(maxWidth[5]) + "\t" +

                                 lineData[2]
                                  );
            }

            catStr.WriteLine(string.Empty);
            catStr.Close();

            return catStr.ToString();
        }

        #region Config Types

        /// <summary>
        /// Struct that stores only the data necessary to run the configuration 
        /// cmdlet that runs on the client.
        /// </summary>
        public struct HashConfigData
        {
            /// <summary>
            /// Placeholders 0 to 7 take RawPhysicalDisk, DeviceLun, LunId, VolumeLabel, VolumeWWN,
            /// SaWWN, ControllerIP1 and the joined file info, so Hostname, MountPoint, DriveLabel,
            /// ControllerIP2 and HostIpAddress never appear in ToString output.
            /// </summary>
            private const string TO_STRING_FORMAT = "{0} DevLun:{1} LunId:{2} Vol:{3} {4} Sa:{5} IP:{6}File info: {7}";
            /// <summary>
            /// Placeholder text the constructor stores in DriveLabel and ControllerIP2, which have
            /// no constructor parameter.
            /// </summary>
            private const string UNSET_FIELD = "Not Set";

            public string Hostname;
            public string MountPoint;
            public string DriveLabel;
            public List<string> DatabaseFileInfo;
            public string RawPhysicalDisk;
            public string DeviceLun;
            public string LunId;
            public string VolumeLabel;
            public string VolumeWWN;
            public string SaWWN;
            public string ControllerIP1;
            public string ControllerIP2;
            public string HostIpAddress;

            /// <summary>
            /// Parameters map in order to Hostname, MountPoint, DatabaseFileInfo, RawPhysicalDisk,
            /// DeviceLun, LunId, VolumeLabel, VolumeWWN, SaWWN, ControllerIP1 and HostIpAddress.
            /// </summary>
            public HashConfigData(string h, string mp, List<string> f, string rpd,
                                  string dl, string li, string vl, string vw,
                                  string sw, string ip, string hostIp)
            {

                this.Hostname = h;
                this.MountPoint = mp;
                this.DriveLabel = UNSET_FIELD;
                // The list reference is stored as given, so later changes by the caller show up
                // here, and copies of this struct share the same list.
                this.DatabaseFileInfo = f;
                this.RawPhysicalDisk = rpd;
                this.DeviceLun = dl;
                this.LunId = li;
                this.VolumeLabel = vl;
                this.VolumeWWN = vw;
                this.SaWWN = sw;
                this.ControllerIP1 = ip;
                this.ControllerIP2 = UNSET_FIELD;
                this.HostIpAddress = hostIp;
            }

            public override string ToString()
            {
                StringBuilder fileInfoStrBuilder = new StringBuilder();
                // DatabaseFileInfo must not be null here, since foreach over a null list throws;
                // each entry gets its own trailing newline, so entries "a" and "b" become "a",
                // newline, "b", newline in placeholder {7}.
                foreach (string fileInfo in this.DatabaseFileInfo)
                {
                    fileInfoStrBuilder.Append(fileInfo);
                    fileInfoStrBuilder.Append(System.Environment.NewLine);
                }
                var retStr = string.Format(TO_STRING_FORMAT,
                                           this.RawPhysicalDisk,
                                           this.DeviceLun,
                                           this.LunId,
                                           this.VolumeLabel,
                                           this.VolumeWWN,
                                           this.SaWWN,
                                           this.ControllerIP1,
                                           fileInfoStrBuilder.ToString());

                return retStr;
            }
        }

        /// <summary>
        /// Basic group of data for the DriveDataTable
        /// </summary>
        public struct DriveData
        {
            public string DriveTray;
            public string DriveTraySn;
            public int DriveDrawerNumber;
            public IDiskDrive Drive;

            public DriveData(IDiskDrive drive)
            {
                // A drive with no drawer gets -1; otherwise the drawer's slot number is stored.
                this.DriveDrawerNumber = (drive.Location.Drawer != null) ? drive.Location.Drawer.Location.SlotNumber : -1;
                // Location and Tray are dereferenced without null checks, so every drive passed in
                // must have a tray.
                this.DriveTray = drive.Location.Tray.ID.ToString();
                this.DriveTraySn = drive.Location.Tray.SerialNumber;
                this.Drive = drive;
            }
        }
        /// <summary>
        /// Struct for a ControllerDataTable formatted to be sent across PRS
        /// </summary>
        public struct ControllerConfigData
        {
            public string ArrayWwn;
            public string IP1;
            public string IP2;
            public string VolumeWWN;
            public List<DriveData> Drives;
            public IVolume Volume;

            /// <summary>
            /// Only the volume is null-checked: a null volume leaves ArrayWwn and VolumeWWN empty,
            /// while IP1, IP2 and Drives are stored as given.
            /// </summary>
            public ControllerConfigData(string ip1,
                                        string ip2,
                                        List<DriveData> ds,
                                        IVolume volume)
            {
                this.Volume = volume;
                // The array WWN is taken from the storage system that owns the volume.
                ArrayWwn = (volume != null) ? volume.StorageSystem.WWN.ToString() : string.Empty;
                IP1 = ip1;
                IP2 = ip2;
                VolumeWWN = (volume != null) ? volume.WWN.ToString() : string.Empty;
                Drives = ds;

            }
            /// <summary>
            /// Returns the configuration data string, which is empty.
            /// </summary>
            /// <returns></returns>
            public string PrintConfigData()
            {
                var catStr = new StringWriter();

                catStr.Close();
                return catStr.ToString();
            }
        }
        #endregion Config Types

        #region Stats Types
        /// <summary>
        /// Struct to represent raw data for statistics.
        /// </summary>
        public struct StatsRawData
        {
            /// <summary>
            /// All counters are unsigned 64-bit; the full constructor's arguments follow this
            /// declaration order one to one.
            /// </summary>
            public UInt64 starttime,
            endtime,
            idletime,
            otherops,
            othertimemax,
            othertimetotal,
            readbytes,
            readhitbytes,
            readhitops,
            readhittimemax,
            readhittimetotal,
            readops,
            readtimemax,
            readtimetotal,
            writebytes,
            writehitbytes,
            writehitops,
            writehittimemax,
            writehittimetotal,
            writeops,
            writetimemax,
            writetimetotal;
            
            public StatsRawData(UInt64 st, UInt64 et, UInt64 it, UInt64 oo, UInt64 otm, UInt64 ott,
                                UInt64 rb, UInt64 rhb, UInt64 rho, UInt64 rhtm, UInt64 rhtt, UInt64 ro, 
                                UInt64 rtm, UInt64 rtt, UInt64 wb, UInt64 whb, UInt64 who, UInt64 whtm, 
                                UInt64 whtt, UInt64 wo, UInt64 wtm, UInt64 wtt)
            {
                this.starttime = st;
                this.endtime = et;
                this.idletime = it;
                this.otherops = oo;
                this.othertimemax = otm;
                this.othertimetotal = ott;
                this.readbytes = rb;
                this.readhitbytes = rhb;
                this.readhitops = rho;
                this.readhittimemax = rhtm;
                this.readhittimetotal = rhtt;
                this.readops = ro;
                this.readtimemax = rtm;
                this.readtimetotal = rtt;
                this.writebytes = wb;
                this.writehitbytes = whb;
                this.writehitops = who;
                this.writehittimemax = whtm;
                this.writehittimetotal = whtt;
                this.writeops = wo;
                this.writetimemax = wtm;
                this.writetimetotal = wtt;
            }

            /// <summary>
            /// The bool argument is never read; every counter is set to zero, giving the same value
            /// as default(StatsRawData).
            /// </summary>
            public StatsRawData(bool ignore)
            {
                this.starttime = 0L;
                this.endtime = 0L;
                this.idletime = 0L;
                this.otherops = 0L;
                this.othertimemax = 0L;
                this.othertimetotal = 0L;
                this.readbytes = 0L;
                this.readhitbytes = 0L;
                this.readhitops = 0L;
                this.readhittimemax = 0L;
                this.readhittimetotal = 0L;
                this.readops = 0L;
                this.readtimemax = 0L;
                this.readtimetotal = 0L;
                this.writebytes = 0L;
                this.writehitbytes = 0L;
                this.writehitops = 0L;
                this.writehittimemax = 0L;
                this.writehittimetotal = 0L;
                this.writeops = 0L;
                this.writetimemax = 0L;
                this.writetimetotal = 0L;
            }
        }
        /// <summary>
        /// Holds one sample's derived statistics; rates not passed in as arguments are copied from
        /// the CalculatedStatistics it keeps.
        /// </summary>
        public struct StatsData
        {

            public CalculatedStatistics calculatedStatistics;
            public TimeSpan sampleTime;
            public float utilization, readIOPs, readPhyIOPs, writeIOPs, otherIOPs,
                combinedIOPs, combinedPhyIOPs, readThroughput, writeThroughput,
                combinedThroughput, readCacheHitPct, readResponseTime, writeResponseTime,
                combinedResponseTime;

            public ulong readOpsDelta;
            public ulong writeOpsDelta;
            public int nominalPhyIOPs;
            public int nominalPhyIOPsSeq;
            public int currentPhysicalMax;

            
            /// <summary>
            /// Arguments map as u to utilization, ro and wo to the read and write op deltas, rpiop
            /// and cpiop to the read and combined physical IOPs, ie, ies and cpm to the three
            /// integer fields in declaration order, and rchp to readCacheHitPct.
            /// </summary>
            public StatsData(CalculatedStatistics calStats, float u, ulong ro, ulong wo,
                             float rpiop, float cpiop,int ie, int ies, int cpm, float rchp)
            {
                this.calculatedStatistics = calStats;
                // The sample length comes from the statistics' TimeSpan, not from a separate
                // argument.
                this.sampleTime = calStats.TimeSpan;
                this.utilization = u;
                this.readOpsDelta = ro;
                this.writeOpsDelta = wo;
                this.readIOPs = calStats.ReadOperationsPerSecond;
                this.readPhyIOPs = rpiop;
                this.writeIOPs = calStats.WriteOperationsPerSecond;
                this.otherIOPs = calStats.OtherOperationsPerSecond;
                this.combinedIOPs = calStats.CombinedOperationsPerSecond;
                this.combinedPhyIOPs = cpiop;
                this.nominalPhyIOPs = ie;
                this.nominalPhyIOPsSeq = ies;
                this.currentPhysicalMax = cpm;
                this.readThroughput = calStats.ReadThroughput;
                this.writeThroughput = calStats.WriteThroughput;
                this.combinedThroughput = calStats.CombinedIOThroughput;
                this.readCacheHitPct = rchp;
                this.readResponseTime = calStats.ReadResponseTime;
                this.writeResponseTime = calStats.WriteResponseTime;
                this.combinedResponseTime = calStats.CombinedAverageResponseTime;

                // Cleaning runs only after every float is assigned, so copied and passed-in values
                // are treated alike; a readIOPs of NaN, for example, is stored as 0. The integer
                // and ulong fields cannot hold NaN or Infinity, so they are left as given.
                this.utilization = CheckNumber(this.utilization);
                this.readIOPs = CheckNumber(this.readIOPs);
                this.readPhyIOPs = CheckNumber(this.readPhyIOPs);
                this.writeIOPs = CheckNumber(this.writeIOPs);
                this.otherIOPs = CheckNumber(this.otherIOPs);
                this.combinedIOPs = CheckNumber(this.combinedIOPs);
                this.combinedPhyIOPs = CheckNumber(this.combinedPhyIOPs);
                this.readThroughput = CheckNumber(this.readThroughput);
                this.writeThroughput = CheckNumber(this.writeThroughput);
                this.combinedThroughput = CheckNumber(this.combinedThroughput);
                this.readCacheHitPct = CheckNumber(this.readCacheHitPct);
                this.readResponseTime = CheckNumber(this.readResponseTime);
                this.writeResponseTime = CheckNumber(this.writeResponseTime);
                this.combinedResponseTime = CheckNumber(this.combinedResponseTime);
            }
        }
        #endregion Stats Types
    }
}
