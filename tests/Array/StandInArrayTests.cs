using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;
using Stubs.StorageArray;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Storage.Tests.Arrays
{
    /// <summary>
    /// The array stand-in in process, serving the shipped arrays.xml on port 2463 of four random
    /// loopback addresses (the two arrays' controllers), and answering broadcasts to
    /// 127.255.255.255.
    /// </summary>
    public sealed class ArrayStandIn : IDisposable
    {
        /// <summary>
        /// Four addresses ending in .2 to .5 under one random 127.x.y. prefix. Indexes 0 and 1 are
        /// the first array's controllers and 2 and 3 the second's, as the tests below rely on.
        /// </summary>
        public readonly IPAddress[] Addresses;
        public readonly StandIn Server;

        public ArrayStandIn()
        {
            var random = new Random();
            string prefix = string.Format("127.{0}.{1}.", random.Next(1, 255), random.Next(1, 255));
            Addresses = Enumerable.Range(2, 4).Select(i => IPAddress.Parse(prefix + i)).ToArray();
            Server = new StandIn(Settings.Read(new[] { "Addresses=" + string.Join(",", Addresses.Select(a => a.ToString())) }));
        }

        public static SYMbolAPIClientV1 Client(IPAddress address)
        {
            return new SYMbolAPIClientV1(java.net.InetAddress.getByAddress(address.GetAddressBytes()), SYMbolAPIConstants.__Fields.PORT, true);
        }

        /// <summary>
        /// Signs the client's further calls with the password, as an authenticated client does.
        /// </summary>
        public static void Authenticate(SYMbolAPIClientV1 client, string password)
        {
            // Makes two unsigned calls first: getSAData for the array's identifier and
            // getObjectGraph for its config generation. The generator must therefore be built on
            // an already connected client, and only calls made after setAuthGenerator carry the
            // signature.
            var auth = new SYMbolAuthGenerator(client.getLocalAddress(), client.getSAData().getSaId());
            auth.setConfigGeneration(client.getObjectGraph().getConfigGeneration());
            auth.setPassword(password);
            client.setAuthGenerator(auth);
        }

        public void Dispose()
        {
            // Runs once, after every test in the class, because xUnit creates and disposes a class
            // fixture a single time.
            Server.Dispose();
        }
    }

    public class StandInArrayTests : IClassFixture<ArrayStandIn>
    {
        private readonly ArrayStandIn _array;

        public StandInArrayTests(ArrayStandIn array)
        {
            _array = array;
        }

        [Fact]
        public void SecondControllerServesTheFirstArraysGraphAndFailuresFromTheDataFile()
        {
            // Index 1 is the first array's second controller, yet the served graph must still list
            // both controllers.
            var client = ArrayStandIn.Client(_array.Addresses[1]);
            SAData data = client.getSAData();
            ObjectBundle bundle = client.getObjectGraph();
            FailureTypeEntry[] failures = client.getRecoveryFailureList().getFailureList();
            client.close();

            Assert.Equal("Finance", UnicodeTranslator.getString(data.getStorageArrayLabel().getValue()));
            Assert.Equal("600A0B800026C8A2000000004E5F1A10", devmgr.versioned.symbol.Convert.toHexNoSpaces(data.getSaId().getWorldWideName()));
            // The addresses are random per run, so this checks that each controller's first IPv4
            // address in the graph is the configured address, in order, and not a value fixed in
            // the data file.
            Assert.Equal(_array.Addresses.Take(2).Select(a => a.ToString()),
                bundle.getController().Select(c => new IPAddress(c.getNetInterfaces()[0].getEthernet().getIpv4Address().getValue()).ToString()));
            Assert.Equal(new[] { "Data", "Pool" }, bundle.getVolumeGroup().Select(g => UnicodeTranslator.getString(g.getLabel().getValue())));
            // Index 1 is the "Pool" group, by the order asserted just above.
            Assert.Equal(VolumeGroupType.VOLUME_GROUP_DISK_POOL, bundle.getVolumeGroup()[1].getVolumeGroupData().getType().getValue());
            Assert.Equal(new[] { "SQLData", "SQLLog", "Backup", "repos_0001" }, bundle.getVolume().Select(v => UnicodeTranslator.getString(v.getLabel().getValue())));
            // The thin volume comes from the high-level bundle and is not among the volumes
            // returned by getVolume.
            Assert.Equal("Reports", UnicodeTranslator.getString(bundle.getHighLevelVolBundle().getThinVolume().Single().getLabel().getValue()));
            Assert.Equal(9, bundle.getDrive().Length);
            // The ninth drive is the failed one, and the first failure entry must point at it by
            // the same reference token.
            Assert.Equal(DriveStatus.DRIVE_FAILED, bundle.getDrive()[8].getStatus().getValue());
            Assert.Equal(new[] { RecoveryFailureType.REC_FAILED_DRIVE, RecoveryFailureType.REC_BATTERY_NEAR_EXPIRATION },
                failures.Select(f => f.getRecFailureType().getValue()));
            Assert.Equal(bundle.getDrive()[8].getDriveRef().getRefToken(), failures[0].getDriveFail().getRefToken());
        }

        [Fact]
        public void BroadcastToLoopbackIsAnsweredFromEachControllerAddress()
        {
            var broadcaster = new RPCClientBroadcast(SYMbolAPIClientV1.PROGRAM_NUMBER, SYMbolAPIClientV1.PROGRAM_VERSION,
                SYMbolAPIConstants.__Fields.PORT, IPAddress.Parse("127.255.255.255"));
            broadcaster.setTimeout(1);
            var replies = new Replies();
            // Procedure 0 with a void argument and void result is the ONC RPC null procedure, so
            // any controller that receives the broadcast can answer it.
            broadcaster.broadcast(0, new XDRvoid(), new XDRvoid(), replies);
            broadcaster.close();

            // xUnit's Subset checks that the second set lies inside the first. Every one of the
            // four addresses must have replied, while extra repliers and duplicate replies are
            // tolerated.
            Assert.Subset(new HashSet<string>(replies.Servers), new HashSet<string>(_array.Addresses.Select(a => a.ToString())));
        }

        /// <summary>
        /// Records the source address of each broadcast reply in arrival order and ignores the
        /// result.
        /// </summary>
        private class Replies : RPCBroadcastReplyHandler
        {
            public readonly List<string> Servers = new List<string>();

            public void processReply(java.net.InetAddress server, XDRType result)
            {
                Servers.Add(server.getHostAddress());
            }
        }

        /// <summary>
        /// Expected codes are 30 for the unsigned call, for the wrongly signed validate and for the
        /// wrongly signed write, then 1 once signed with the right password. 1 is also the code the
        /// other tests expect from successful calls.
        /// </summary>
        [Fact]
        public void PasswordIsCheckedAgainstTheCredentialDigest()
        {
            var client = ArrayStandIn.Client(_array.Addresses[0]);
            int unsigned = client.validatePassword().getValue();
            ArrayStandIn.Authenticate(client, "wrong");
            int wrong = client.validatePassword().getValue();
            // Record 7 of group 1 lies outside the range 3 to 4 read in
            // RecordsWrittenAreReadBackByRange, so this refused write cannot disturb that test.
            int wrongWrite = client.writeMgmtClientRecords(Records(7, "x")).getValue();
            ArrayStandIn.Authenticate(client, "secret");
            int right = client.validatePassword().getValue();
            client.close();

            Assert.Equal(new[] { 30, 30, 30, 1 }, new[] { unsigned, wrong, wrongWrite, right });
        }

        [Fact]
        public void RecordsWrittenAreReadBackByRange()
        {
            // Writes signed through the second array's first controller, then reads unsigned
            // through its other controller, so the records must be kept per array, not per
            // address.
            var client = ArrayStandIn.Client(_array.Addresses[2]);
            ArrayStandIn.Authenticate(client, "archive");
            int written = client.writeMgmtClientRecords(Records(3, "three", "four")).getValue();
            client.close();
            var reader = ArrayStandIn.Client(_array.Addresses[3]);
            var read = reader.readMgmtClientRecords(Range(3, 4));
            reader.close();

            Assert.Equal(1, written);
            Assert.Equal(1, read.getRetCode().getValue());
            Assert.Equal(new[] { "three", "four" }, read.getRecords().Select(r => System.Text.Encoding.UTF8.GetString(r.getContent())));
        }

        /// <summary>
        /// Gives the contents consecutive record numbers in group 1, starting at first. Records(3,
        /// "three", "four") makes record 3 "three" and record 4 "four", each stored as UTF-8 bytes.
        /// </summary>
        private static MgmtClientRecordWriteDescriptor Records(int first, params string[] contents)
        {
            var descriptor = new MgmtClientRecordWriteDescriptor();
            descriptor.setRecords(contents.Select((text, i) =>
            {
                var record = new MgmtClientRecord();
                record.getId().getGroupId().setValue(1);
                record.getId().setRecordNum(first + i);
                record.setContent(System.Text.Encoding.UTF8.GetBytes(text));
                return record;
            }).ToArray());
            return descriptor;
        }

        /// <summary>
        /// Both ends are in group 1. RecordsWrittenAreReadBackByRange shows the end is included,
        /// since Range(3, 4) returns two records.
        /// </summary>
        private static MgmtClientRecordReadDescriptor Range(int begin, int end)
        {
            var descriptor = new MgmtClientRecordReadDescriptor();
            descriptor.getRangeBegin().getGroupId().setValue(1);
            descriptor.getRangeBegin().setRecordNum(begin);
            descriptor.getRangeEnd().getGroupId().setValue(1);
            descriptor.getRangeEnd().setRecordNum(end);
            return descriptor;
        }

        [Fact]
        public void CountersGrowUntilResetAndCpuSamplesStreamUntilDeactivated()
        {
            var client = ArrayStandIn.Client(_array.Addresses[0]);
            ArrayStandIn.Authenticate(client, "secret");
            var volume = new CumulativeStatisticsDescriptor();
            volume.getGroupType().setValue(CounterGroupType.COUNTER_GROUP_TYPE_VOLUME);
            volume.getObjectRef().setSymbolRef(client.getObjectGraph().getVolume()[0].getVolumeRef());
            // Sums the read operations over all counter groups returned for the first volume; each
            // call fetches a fresh bundle.
            Func<long> readOps = () => client.getCumulativeStatisticsBundle(volume).getStatBundle().getCounterGroup()
                .Sum(g => g.getVolCounterGroup().getReadOps());
            long first = readOps();
            Thread.Sleep(100);
            long second = readOps();
            // The assertion below only requires the sum after the reset to be under the second
            // reading, not zero.
            int reset = client.resetCumulativeStatistics().getValue();
            long afterReset = readOps();

            var cpu = new DiscreteTimeSeriesDescriptor();
            cpu.getStreamType().setValue((int)StatTimeSeriesType.HOST_CPU_UTILIZATION_STAT_TIME_SERIES);
            cpu.getObjectRef().getRefType().setValue(ObjectReferenceType.OBJ_REF_TYPE_CONTROLLER);
            // The stream is for the first array's second controller; the duration of 20 is passed
            // as it stands.
            cpu.getObjectRef().setControllerRef(client.getObjectGraph().getController()[1].getControllerRef());
            cpu.setDuration(20);
            StatStreamId stream = client.activateDiscreteTimeSeries(cpu).getStreamId();
            // Exactly one series is expected in the bundle, and its samples are checked as
            // percentages between 0 and 100.
            long[] samples = client.getDiscreteTimeSeriesBundle(stream).getDtsBundle().getDts().Single().getSeries();
            int deactivated = client.deactivateDiscreteTimeSeries(stream).getValue();
            // After deactivation, asking for the same stream id must no longer return 1.
            int afterwards = client.getDiscreteTimeSeriesBundle(stream).getReturnCode().getValue();
            client.close();

            Assert.True(first > 0 && second > first, first + " then " + second);
            Assert.Equal(1, reset);
            Assert.True(afterReset < second, second + " then " + afterReset + " after the reset");
            Assert.NotEmpty(samples);
            Assert.All(samples, s => Assert.InRange(s, 0, 100));
            Assert.Equal(1, deactivated);
            Assert.NotEqual(1, afterwards);
        }

        [Fact]
        public void TestRGPrintsTheRecoveryTextOfTheFailuresOrOptimal()
        {
            Func<IPAddress, string> testRG = address =>
            {
                // Runs TestRG.exe under mono from the test output folder, with the controller
                // address as its only argument.
                var start = new ProcessStartInfo("mono", "TestRG.exe " + address)
                    { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
                using (var process = Process.Start(start))
                {
                    // Standard output is read to the end before waiting, so the child cannot block
                    // on a full pipe while the test waits for it to exit.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return output;
                }
            };
            // Address 0 reaches the first array with its two failures; address 3 reaches the
            // second array, which must report itself optimal.
            string finance = testRG(_array.Addresses[0]), archive = testRG(_array.Addresses[3]);

            // Carriage returns are removed so the multi-line expectation matches on either line
            // ending; the single-line check below needs no such step.
            Assert.Contains("* * * Failure type: 23\nStorage Array - Finance\nComponent Reporting Error - Drive", finance.Replace("\r", ""));
            Assert.Contains("Component requiring service Drive at: 9", finance);
            Assert.Contains("* * * Failure type: 5\nStorage Array - Finance\nComponent Reporting Error - Battery", finance.Replace("\r", ""));
            Assert.Equal("The storage array is optimal.", archive.Trim());
        }
    }
}
