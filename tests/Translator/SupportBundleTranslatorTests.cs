/*
 * Tests the SupportBundleTranslator console program and the XML writer used for bundles. Each test
 * instance creates its own temporary folder in the constructor and deletes it, recursively, in
 * Dispose. Translate runs the program under mono with that folder as the working directory, so
 * relative -i and -o names resolve inside it. The theory gathers a real bundle from ArrayStandIn
 * controllers, translates it and checks the report. The other tests check error exit codes and how
 * XMLWriter places a child element.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using devmgr.sdksupport;
using devmgr.versioned.symbol;
using Storage.Tests.Arrays;
using Xunit;

namespace Storage.Tests.Translator
{
    public class SupportBundleTranslatorTests : IClassFixture<ArrayStandIn>, IDisposable
    {
        private readonly ArrayStandIn _array;
        /// <summary>
        /// A new GUID per test instance keeps folders from clashing between tests.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "translator-" + Guid.NewGuid().ToString("N"));

        public SupportBundleTranslatorTests(ArrayStandIn array)
        {
            _array = array;
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Runs the console command in the test folder: its exit code and what it printed.
        /// </summary>
        private Tuple<int, string> Translate(string arguments)
        {
            // The program is expected beside the test assembly, and its path is quoted because it
            // may contain spaces.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SupportBundleTranslator.exe") + "\" " + arguments)
                { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = _folder };
            using (var process = Process.Start(start))
            {
                // Reading all of standard output before WaitForExit keeps the child process from
                // blocking on a full pipe.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return Tuple.Create(process.ExitCode, output);
            }
        }

        [Theory]
        [InlineData(0, "secret", "Finance", "60280F491ADB9B4995E901EDA00132D7")]
        [InlineData(2, "archive", "Archive", "600A0B800026C8A2000000004E5F1A20")]
        public void BundleGatheredFromTheArrayTranslatesToItsLabelWwnManagementAndFirmwareVersion(int controller, string password, string label, string wwn)
        {
            var client = ArrayStandIn.Client(_array.Addresses[controller]);
            // The array's identifier is read through one controller, and that client is closed
            // before gathering starts.
            SAIdentifier array = client.getSAData().getSaId();
            client.close();
            string bundle = Path.Combine(_folder, "bundle.zip");

            int gathered = new GatherSupportData().collectSupportBundle(bundle,
                _array.Addresses.Skip(controller).Take(2).Select(a => java.net.InetAddress.getByAddress(a.GetAddressBytes())).ToArray(), array, password);
            Tuple<int, string> run = Translate("-i bundle.zip -o out.txt");

            // A return of 1 from collectSupportBundle is what this test treats as a successful
            // gather.
            Assert.Equal(1, gathered);
            Assert.Equal(0, run.Item1);
            string output = File.ReadAllText(Path.Combine(_folder, "out.txt"));
            Assert.Contains("Storage array: " + label, output);
            Assert.Contains("World-wide name: " + wwn, output);
            Assert.Contains("Management version: devmgr.v1083api01.Manager", output);
            Assert.Contains("Firmware version: 08.14.03.00", output);
        }

        [Fact]
        public void MissingInputGivesNineAndBundleWithoutManagementVersionGivesSeventeen()
        {
            // The root has an SDKVersion attribute but no management version, which leads to error
            // 17.
            File.WriteAllText(Path.Combine(_folder, "old.xml"), "<SUPPORT_BUNDLE SDKVersion=\"1.0\"/>");

            Tuple<int, string> missing = Translate("-i missing.zip -o out.txt");
            Tuple<int, string> noVersion = Translate("-i old.xml -o out.txt");

            Assert.Equal(9, missing.Item1);
            Assert.Contains("Error 9: The file missing.zip does not exist.", missing.Item2);
            Assert.Equal(17, noVersion.Item1);
            Assert.Contains("Error 17: The support bundle old.xml has no management version", noVersion.Item2);
        }

        [Fact]
        public void AChildOfTheBundleGoesUnderTheOneRootThatTakesItsParentsAttributes()
        {
            string path = Path.Combine(_folder, "bundle.xml");
            var writer = new XMLWriter(path);
            var version = new java.util.HashMap();
            version.put("Version", "1");
            writer.writeElement(null, null, "SUPPORT_BUNDLE", version);
            var array = new java.util.HashMap();
            array.put("Array", "A1");
            // The child is written under SUPPORT_BUNDLE together with parent attributes {Array:
            // A1}, which the assertions expect on the single root, next to Version.
            writer.writeElement("SUPPORT_BUNDLE", array, "Controller", new java.util.HashMap());
            writer.commit();

            var root = System.Xml.Linq.XDocument.Load(path).Root;
            Assert.Equal("Controller", root.Elements().Single().Name.LocalName);
            Assert.Equal(new[] { "1", "A1" }, new[] { root.Attribute("Version").Value, root.Attribute("Array").Value });
        }
    }
}
