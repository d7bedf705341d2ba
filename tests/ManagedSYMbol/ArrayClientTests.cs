using System.Linq;
using System.Text;
using ManagedSYMbol.Exceptions;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;
using Storage.Tests.Arrays;
using Xunit;

namespace Storage.Tests.ManagedSYMbol
{
    /// <summary>
    /// The array client as the cmdlets load it: ManagedSYMbol's TypeFactory against the stand-in.
    /// </summary>
    public class ArrayClientTests : IClassFixture<ArrayStandIn>
    {
        private readonly ArrayStandIn _array;

        public ArrayClientTests(ArrayStandIn array)
        {
            _array = array;
        }

        private IStorageSystemClient Client(string password)
        {
            ITypeFactory factory = new global::ManagedSYMbol.Utility.TypeFactory();
            var credential = factory.NewCredential();
            credential.IP1 = _array.Addresses[0].ToString();
            credential.IP2 = _array.Addresses[1].ToString();
            credential.Password = password;
            return factory.ArrayClient(credential);
        }

        [Fact]
        public void FactoryClientReadsTheStorageSystem()
        {
            var client = Client("secret");
            IStorageSystem system = client.StorageSystem;

            Assert.Equal("Finance", system.FriendlyName);
            // The system must report the same two addresses back, in the same order.
            Assert.Equal(new[] { _array.Addresses[0], _array.Addresses[1] }, new[] { system.IP1, system.IP2 });
            Assert.Equal(2, system.Controllers.Count);
            Assert.Single(system.Trays);
            Assert.Equal(9, system.DiskDrives.Count);
            // Exactly one of the nine drives reports a status that is not OK. The system as a
            // whole reports NEEDS_ATTENTION.
            Assert.Equal(1, system.DiskDrives.Count(d => !d.Status.isOK()));
            Assert.Equal(new[] { "Data", "Pool" }, system.VolumeGroups.Select(g => g.UserLabel));
            Assert.Contains("SQLData", system.Volumes.Select(v => v.Name));
            Assert.Equal(DiskSystemStatus.NEEDS_ATTENTION, system.Status.SystemStatus);

            // The first volume's statistics must already show some read operations.
            var first = system.Volumes[0].Statistics;
            Assert.True(first.ReadOperations > 0);
            client.CleanUp();
        }

        [Fact]
        public void MaintenanceLogCarriesTheRecoveryTextOfEachFailure()
        {
            var client = Client("secret");
            // ToList collects the entries before CleanUp, so the assertions run on data already
            // read.
            var present = client.getMaintenanceLog().getMaintenanceEntries().Where(e => e.FailurePresent).ToList();
            client.CleanUp();

            Assert.Equal(2, present.Count);
            // Each entry with a failure present must carry a non-empty description.
            Assert.All(present, e => Assert.False(string.IsNullOrEmpty(e.FailureDescription)));
        }

        [Fact]
        public void DataRecordWrittenIsReadBackAndAWrongPasswordIsRefused()
        {
            var client = Client("secret");
            byte[] content = Encoding.UTF8.GetBytes("collected 2026-12-13");
            client.StorageSystem.WriteDataRecord(DataRecordGroupID.GENERIC_DATA, 7, content);
            // Record 7 of the generic group must read back byte for byte as it was written.
            Assert.Equal(content, client.StorageSystem.ReadDataRecord(DataRecordGroupID.GENERIC_DATA, 7));
            client.CleanUp();

            var intruder = Client("wrong");
            // A client with the wrong password must fail with SYMbolException, whether on reaching
            // the system or on the write, since both happen inside the lambda.
            Assert.Throws<SYMbolException>(() => intruder.StorageSystem.WriteDataRecord(DataRecordGroupID.GENERIC_DATA, 7, content));
            intruder.CleanUp();
        }
    }
}
