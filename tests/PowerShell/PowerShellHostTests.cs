using System.IO;
using Storage.Tests.Arrays;
using Stubs.PowerShell;
using Xunit;

namespace Storage.Tests.PowerShell
{
    /// <summary>The array cmdlets (006) through the PowerShell host stand-in, against the stand-in array in process.</summary>
    public class PowerShellHostTests : IClassFixture<ArrayStandIn>
    {
        /// <summary>
        /// The fixture is shared by every test of this class, so records written and credentials
        /// persisted can outlast one test. The tests use different record ids, 3 and 9.
        /// </summary>
        private readonly ArrayStandIn _array;

        public PowerShellHostTests(ArrayStandIn array)
        {
            _array = array;
        }

        private int Run(string line, out string output)
        {
            var text = new StringWriter();
            // Output and errors go to the same writer, so an error message is read from the same
            // string as normal output.
            var shell = new Shell(text, text);
            shell.AddSnapIn(typeof(PowerShellLibrary.Commands.CmdletBase).Assembly);
            shell.AddSnapIn(typeof(global::Logger.CmdLets.LoggerPSSnapin).Assembly);
            int exitCode = shell.Run(line);
            output = text.ToString();
            return exitCode;
        }

        private string NewCredential(string password)
        {
            return string.Format("New-SDCredential -IPAddress1 {0} -IPAddress2 {1} -Password {2}", _array.Addresses[0], _array.Addresses[1], password);
        }

        [Fact]
        public void NewCredentialPipedToGetSDVolumeWritesTheNamedVolume()
        {
            // Carriage returns are removed, so the check holds with either line ending.
            Assert.Equal(0, Run(NewCredential("secret") + " | Get-SDVolume -VolumeName SQLLog", out string output));
            Assert.Contains("Name                : SQLLog\n", output.Replace("\r", ""));
            Assert.Contains("Capacity            : 100.000 GB", output);
            Assert.DoesNotContain("SQLData", output);
        }

        [Fact]
        public void UnreachableArrayStopsNewCredentialWithAnError()
        {
            string first = _array.Addresses[0].ToString();
            // Replaces the last character of the first address with "9", and expects no array to
            // answer at the resulting address.
            string unreachable = first.Substring(0, first.Length - 1) + "9";
            Assert.Equal(1, Run("New-SDCredential -IPAddress1 " + unreachable + " -Password secret", out string output));
            Assert.StartsWith("New-SDCredential : Got exception when trying to connect to the storage array " + unreachable, output);
        }

        [Fact]
        public void WrongPasswordFailsTheRecordWrite()
        {
            Assert.Equal(1, Run(NewCredential("wrong") + " | Set-SDArrayData -RecordId 3 -Data 1,2", out string output));
            Assert.StartsWith("Set-SDArrayData : Validation failed. The password that is entered does not match", output);
        }

        [Fact]
        public void UnknownWwnIsReportedAsAMissingCredential()
        {
            Assert.Equal(1, Run("Get-SDCredential -WWN 00000000000000000000000000000001", out string output));
            Assert.Contains("FullyQualifiedErrorId : Credential does not exists.,", output);
        }

        [Fact]
        public void DiskFilterMatchingNothingWritesNothing()
        {
            Assert.Equal(0, Run(NewCredential("secret") + " | Get-SDDisk -SerialNumber NOSUCHDISK", out string output));
            // A filter that matches no disk is expected to write nothing, not even a table header.
            Assert.Equal("", output);
        }
    

        [Theory]
        [InlineData("{0} | Get-StorageDevice", "FriendlyName : Finance", "SerialNumbers : Controller (Controller A.): SN0000CTL01 and Controller (Controller B.): SN0000CTL02",
            "FirmwareVersion : Controller (Controller A., Controller B.): 08.14.03.00", "SafeID : 60 0A 0B 80 00 26 C8 A2 00 00 00 00 53 AF E0 10")]
        [InlineData("{0} | Get-SDDisk -SerialNumber SN0000DRV09", "SerialNumber : SN0000DRV09", "Location : Tray 99, Slot 9", "MediaType : HDD (",
            "InterfaceType : SAS (", "SpinSpeed : 10000 RPM", "CurrentInterfaceSpeed : 6 Gb/s")]
        [InlineData("{0} | Get-SDTray", "SerialNumber : SN0000TRAY1")]
        [InlineData("{0} | Get-SDVolGrp", "UserLabel : Data")]
        [InlineData("{0} | Get-SDMaintenanceLog", "Status : NEEDSATTENTION")]
        [InlineData("{0} | Get-SDDisk -RawOutput | Get-SDDiskPerformanceStatistics", "ReadOperations :")]
        [InlineData("{0} | Get-SDArrayIOStatistics", "CoreObject : Finance")]
        [InlineData("{0} | Get-SDControllerCPUStatistics -SampleTime 1", "Controller")]
        [InlineData("Search-StorageDevice -IPAddress {1}", "FriendlyName : Archive", "SafeID : 60 0A 0B 80 00 26 C8 A2 00 00 00 00 53 AF E0 20")]
        [InlineData("Search-StorageDevice", "FriendlyName : Archive")]
        [InlineData("Get-SDSupportData", "EventLogName : SPEvents")]
        public void EachCmdletWritesTheArraysData(string line, params string[] expected)
        {
            // Collapses each run of spaces and tabs to one space, so alignment padding does not
            // matter: "Name      : x" becomes "Name : x".
            Assert.Equal(0, Run(string.Format(line, NewCredential("secret"), _array.Addresses[2]), out string output));
            foreach (string text in expected)
                Assert.Contains(text, System.Text.RegularExpressions.Regex.Replace(output, "[ \t]+", " "));
        }

        [Fact]
        public void ArrayIOStatisticsGrowWithTime()
        {
            System.Func<double> hostDataIn = () => {
                Assert.Equal(0, Run(NewCredential("secret") + " | Get-SDArrayIOStatistics", out string output));
                // Captures the HostDataIn number, thousands separators included, and its unit.
                var size = System.Text.RegularExpressions.Regex.Match(output, @"HostDataIn\s*: ([0-9.,]+) (\w+)").Groups;
                // The number is scaled by 1024 for each unit step, so "1.5 KB" gives 1.5 × 1024 =
                // 1536 bytes. A unit missing from the list gives index -1, which scales by 1/1024.
                return double.Parse(size[1].Value.Replace(",", ""), System.Globalization.CultureInfo.InvariantCulture)
                    * System.Math.Pow(1024, System.Array.IndexOf(new[] { "B", "KB", "MB", "GB", "TB" }, size[2].Value));
            };
            double first = hostDataIn();
            // After a 1.5-second pause, the second reading is expected to be larger than the
            // first.
            System.Threading.Thread.Sleep(1500);
            Assert.True(first > 0 && hostDataIn() > first);
        }

        [Fact]
        public void RecordWrittenWithSetSDArrayDataIsReadBack()
        {
            // Record 9 gets the two values 72 and 105, and reading it back is expected to write
            // one value per line.
            Assert.Equal(0, Run(NewCredential("secret") + " | Set-SDArrayData -RecordId 9 -Data 72,105", out string output));
            Assert.Equal(0, Run(NewCredential("secret") + " | Get-SDArrayData -RecordId 9", out output));
            Assert.Equal("72\n105\n", output.Replace("\r", ""));
        }

        [Fact]
        public void PersistedCredentialIsFoundThenRemoved()
        {
            // -Persist stores the credential, and the WWN below is expected to find it in later
            // runs.
            Assert.Equal(0, Run(NewCredential("secret") + " -Persist", out string output));
            const string wwn = "600A0B800026C8A2000000004E5F1A10";
            Assert.Equal(0, Run("Get-SDCredential -WWN " + wwn, out output));
            Assert.Contains("Password : secret", System.Text.RegularExpressions.Regex.Replace(output, "[ \t]+", " "));
            // -WhatIf only prints "What if: ", so the next Get still succeeds. -Force then removes
            // the credential, after which Get is expected to fail with exit code 1.
            Assert.Equal(0, Run("Remove-SDCredential -WWN " + wwn + " -WhatIf", out output));
            Assert.Contains("What if: ", output);
            Assert.Equal(0, Run("Get-SDCredential -WWN " + wwn, out output));
            Assert.Equal(0, Run("Remove-SDCredential -WWN " + wwn + " -Force", out output));
            Assert.Equal(1, Run("Get-SDCredential -WWN " + wwn, out output));

            // A file that holds anything but a credential is refused before its object is made.
            string foreign = Path.GetTempFileName();
            // Writes a BinaryFormatter-serialized ArrayList, not a credential, into a temporary
            // file. Reading that file is expected to throw ArrayCredentialPersistenceException,
            // wrapping a SerializationException.
            using (var file = File.Create(foreign)) new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(file, new System.Collections.ArrayList());
            var refused = Assert.Throws<global::ManagedSYMbol.Utility.ArrayCredentialPersistenceException>(() => global::ManagedSYMbol.Utility.ArrayCredentialPersistence.RetrieveArrayCredential(foreign));
            File.Delete(foreign);
            Assert.IsType<System.Runtime.Serialization.SerializationException>(refused.InnerException);
        }
    }
}
