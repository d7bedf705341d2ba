extern alias legacy;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ArrayDiscoveryGUI;
using Microsoft.Win32;
using Storage.Tests.Arrays;
using Xunit;
using ArrayCredential = legacy::StorageTypeLibrary.Credential.ArrayCredential;
using ArrayCredentialPersistence = legacy::StorageTypeLibrary.Utility.ArrayCredentialPersistence;

namespace Storage.Tests.ArrayDiscovery
{
    /// <summary>
    /// The stand-in array, the stand-in web service, and the registry values that give the program a fresh
    /// credential folder and the service's wsconfig.xml; the values are removed again at the end.
    /// </summary>
    public sealed class DiscoveryGuiFixture : IDisposable
    {
        /// <summary>
        /// Key under HKLM, written through the full path below, whose IntegrationPackRoot value
        /// names the credential folder.
        /// </summary>
        private const string IntegrationPackKey = @"Software\GaldaLor\MP";
        /// <summary>
        /// REGISTRY_PATH_ROOT is a full path starting with HKEY_LOCAL_MACHINE\. Cutting that prefix
        /// by its length gives the subkey form Registry.LocalMachine needs, so the resource must
        /// keep that prefix.
        /// </summary>
        private static readonly string InstallKey = Storage.Terms.Properties.Resources.REGISTRY_PATH_ROOT.Substring(@"HKEY_LOCAL_MACHINE\".Length);
        /// <summary>
        /// Field initializers run before the constructor body, so these keys are found before
        /// SetValue creates any. A null entry means the whole path already existed and nothing is
        /// removed for it.
        /// </summary>
        private readonly string[] _createdKeys = { FirstMissing(IntegrationPackKey), FirstMissing(InstallKey) };
        public const string FinanceWwn = "600A0B800026C8A2000000004E5F1A10";

        public readonly ArrayStandIn Array = new ArrayStandIn();
        public readonly Stubs.WebService.StandIn WebService;
        public readonly string CredentialFolder = Path.Combine(Path.GetTempPath(), "adg-" + Guid.NewGuid().ToString("N"));
        private readonly string _url;

        public DiscoveryGuiFixture()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            WebService = new Stubs.WebService.StandIn(port, devmgr.versioned.symbol.SYMbolAPIConstants.__Fields.PORT);
            _url = "http://localhost:" + port + Stubs.WebService.StandIn.Route;
            Directory.CreateDirectory(Path.Combine(CredentialFolder, "webserver"));
            File.WriteAllText(Path.Combine(CredentialFolder, "webserver", "wsconfig.xml"), "<config><port>" + port + "</port></config>");
            // Registry.SetValue creates any missing keys along the path; FirstMissing recorded
            // them beforehand so they can be removed.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + IntegrationPackKey, "IntegrationPackRoot", CredentialFolder);
            Registry.SetValue(Storage.Terms.Properties.Resources.REGISTRY_PATH_ROOT, Storage.Terms.Properties.Resources.REGISTRY_KEY_INSTALLPATH, CredentialFolder);
        }

        /// <summary>The outermost key of the path that does not exist yet (null: all exist), to be removed at the end.</summary>
        private static string FirstMissing(string path)
        {
            // Tries each prefix of the path from the outside in and returns the first that cannot
            // be opened. For A\B\C with A present and B absent it returns A\B, whose tree holds
            // everything SetValue later creates.
            string[] parts = path.Split('\\');
            return Enumerable.Range(1, parts.Length).Select(i => string.Join("\\", parts.Take(i)))
                .FirstOrDefault(key => Registry.LocalMachine.OpenSubKey(key) == null);
        }

        /// <summary>
        /// Formats an array as the form lists it, its two controller addresses joined by " / ". A
        /// first of 0 gives the first array and 2 the second.
        /// </summary>
        public string Controllers(int first)
        {
            return Array.Addresses[first] + " / " + Array.Addresses[first + 1];
        }

        /// <summary>Persists an array's credential as the program does, and tells the web service of it.</summary>
        public void Persist(int first, string wwn)
        {
            ArrayCredentialPersistence.PersistArrayCredential(new ArrayCredential
            {
                IP1 = Array.Addresses[first].ToString(), IP2 = Array.Addresses[first + 1].ToString(), WWN = wwn, Password = "secret"
            }, true);
            using (var client = new WebClient())
            {
                // The JSON body is built by hand and names both controllers, so the service
                // registers the array with those addresses.
                client.UploadString(_url, "{\"controllerAddresses\":[\"" + Array.Addresses[first] + "\",\"" + Array.Addresses[first + 1] + "\"]}");
            }
        }

        /// <summary>
        /// Deletes every .cxn credential file, then sends one DELETE per system the service holds,
        /// addressed by its WWN under the route.
        /// </summary>
        public void Clear()
        {
            foreach (string file in Directory.GetFiles(CredentialFolder, "*.cxn")) File.Delete(file);
            foreach (var system in WebService.Systems)
            {
                var request = WebRequest.Create(_url + "/" + system.Wwn);
                request.Method = "DELETE";
                // Closing the response releases the connection for the next request.
                request.GetResponse().Close();
            }
        }

        public void Dispose()
        {
            Registry.LocalMachine.OpenSubKey(IntegrationPackKey, true)?.DeleteValue("IntegrationPackRoot", false);
            Registry.LocalMachine.OpenSubKey(InstallKey, true)?.DeleteValue(Storage.Terms.Properties.Resources.REGISTRY_KEY_INSTALLPATH, false);
            foreach (string key in _createdKeys.Where(k => k != null)) Registry.LocalMachine.DeleteSubKeyTree(key, false);
            WebService.Dispose();
            Array.Dispose();
            Directory.Delete(CredentialFolder, true);
        }
    }

    /// <summary>
    /// ArrayDiscoveryGUI's jobs through the form's own buttons, under Xvfb; every message box is answered OK
    /// and its caption recorded.
    /// </summary>
    public class ArrayDiscoveryFormTests : IClassFixture<DiscoveryGuiFixture>
    {
        private readonly DiscoveryGuiFixture _fixture;

        public ArrayDiscoveryFormTests(DiscoveryGuiFixture fixture)
        {
            _fixture = fixture;
            // xUnit builds a new test class instance per test, so every test starts with no
            // persisted credentials and no systems on the service.
            _fixture.Clear();
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; Single fails the test if the name matches no control
            // or more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string[] Listed(Form form, string name)
        {
            return Find<ListBox>(form, name).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>Runs the form on its own UI thread; the steps run once it is shown and has loaded the persisted arrays.</summary>
        private static List<string> Run(Action<addStorageArraysForm> steps)
        {
            // Captions of the answered dialogs, in the order the timer found them. The list is
            // filled on the form's thread and read only after Join.
            var captions = new List<string>();
            Exception failure = null;
            // The form runs on its own thread, which the test thread waits for, so an exception
            // from the steps is carried back through failure.
            var thread = new Thread(() =>
            {
                var form = new addStorageArraysForm();
                // The timer ticks on the UI thread every 100 ms, also while a modal dialog runs
                // its own message loop. Dialogs opened by a button click inside the steps
                // therefore get answered.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Every other visible open form, except the discovery wait form, counts as
                        // a dialog; setting DialogResult on a modal form closes it with OK.
                        if (open != form && !(open is AutoDiscoveryWaitForm) && open.Visible)
                        {
                            captions.Add(open.Text);
                            open.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
                // BeginInvoke queues the steps behind the messages already pending when Shown
                // fires, so they run after showing and loading finish rather than inside the Shown
                // handler.
                form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        steps(form);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    // Closing the main form ends Application.Run, whether the steps succeeded or
                    // threw.
                    form.Close();
                }));
                Application.Run(form);
                timer.Dispose();
            });
            // WinForms needs a single-threaded apartment; a background thread cannot keep the test
            // process alive if the form hangs.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Fails after two minutes if the form never closed. A step's exception is rethrown
            // below as the inner exception.
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the form did not close");
            if (failure != null) throw new Exception("A step failed", failure);
            return captions;
        }

        private string CredentialFile(string wwn)
        {
            return Path.Combine(_fixture.CredentialFolder, wwn + ".cxn");
        }

        [Fact]
        public void StartListsThePersistedArrays()
        {
            // Persisted before Run because the form reads the persisted arrays when it loads.
            _fixture.Persist(0, DiscoveryGuiFixture.FinanceWwn);
            string[] listed = null;
            Run(form => listed = Listed(form, "selectedStorageArrays"));
            Assert.Equal(new[] { _fixture.Controllers(0) }, listed);
        }

        [Fact]
        public void AddingByAddressPersistsTheArrayAndTellsTheWebService()
        {
            string[] listed = null;
            var captions = Run(form =>
            {
                Find<TextBox>(form, "UserInputForIP1").Text = _fixture.Array.Addresses[0].ToString();
                Find<TextBox>(form, "UserInputForIP2").Text = _fixture.Array.Addresses[1].ToString();
                Find<Button>(form, "manualAddBtn").PerformClick();
                listed = Listed(form, "selectedStorageArrays");
            });
            // Two dialogs are expected in order: the confirmation to begin the manual add, then
            // the completion notice.
            Assert.Equal(new[] { ResourceLib.Strings.GUI_TITLE_OK_TO_BEGIN_MANUALADD, ResourceLib.Strings.GUI_TITLE_MANUALADD_COMPLETE }, captions);
            Assert.Equal(new[] { _fixture.Controllers(0) }, listed);
            Assert.True(File.Exists(CredentialFile(DiscoveryGuiFixture.FinanceWwn)));
            // The service must hold exactly one system: the first array, by WWN, with both
            // controller addresses in order.
            var held = _fixture.WebService.Systems.Single();
            Assert.Equal(DiscoveryGuiFixture.FinanceWwn, held.Wwn);
            Assert.Equal(_fixture.Array.Addresses.Take(2).Select(a => a.ToString()), held.ControllerAddresses);
        }

        [Fact]
        public void DiscoveryFindsBothArraysAndAddsTheCheckedOne()
        {
            string[] discovered = null, left = null, listed = null;
            var captions = Run(form =>
            {
                Find<Button>(form, "autoDiscoverBtn").PerformClick();
                var list = Find<CheckedListBox>(form, "autoDiscoveredStorageArrays");
                discovered = Listed(form, "autoDiscoveredStorageArrays");
                // Checks the entry for the second array, found by its text, before adding it.
                list.SetItemChecked(System.Array.IndexOf(discovered, _fixture.Controllers(2)), true);
                Find<Button>(form, "automaticAddButton").PerformClick();
                left = Listed(form, "autoDiscoveredStorageArrays");
                listed = Listed(form, "selectedStorageArrays");
            });
            Assert.Equal(new[] { ResourceLib.Strings.GUI_TITLE_OK_TO_BEGIN_AUTO_DISC, ResourceLib.Strings.GUI_TITLE_AUTO_DISC_COMPLETE }, captions);
            // Discovery order is not fixed, so the list is sorted. With one shared prefix, ".2 /
            // .3" sorts before ".4 / .5".
            Assert.Equal(new[] { _fixture.Controllers(0), _fixture.Controllers(2) }, discovered.OrderBy(d => d));
            Assert.Equal(new[] { _fixture.Controllers(0) }, left);
            Assert.Equal(new[] { _fixture.Controllers(2) }, listed);
            string wwn = _fixture.WebService.Systems.Single().Wwn;
            Assert.NotEqual(DiscoveryGuiFixture.FinanceWwn, wwn);
            Assert.Equal(new[] { CredentialFile(wwn) }, Directory.GetFiles(_fixture.CredentialFolder, "*.cxn"));
        }

        [Fact]
        public void RemoveDeletesTheCredentialAndTellsTheWebService()
        {
            _fixture.Persist(0, DiscoveryGuiFixture.FinanceWwn);
            string[] listed = null;
            var captions = Run(form =>
            {
                // Selects the only listed array, persisted by this test, before removing it.
                Find<ListBox>(form, "selectedStorageArrays").SetSelected(0, true);
                Find<Button>(form, "rmveSlctdButton").PerformClick();
                listed = Listed(form, "selectedStorageArrays");
            });
            // Only the delete warning appears, and answering it OK lets the removal go ahead.
            Assert.Equal(new[] { ResourceLib.Strings.GUI_TITLE_DELETE_PERSISTENCE_WARN }, captions);
            Assert.Empty(listed);
            Assert.False(File.Exists(CredentialFile(DiscoveryGuiFixture.FinanceWwn)));
            Assert.Empty(_fixture.WebService.Systems);
        }

        [Fact]
        public void AddressWhereNoArrayAnswersShowsNotFoundAndPersistsNothing()
        {
            string first = _fixture.Array.Addresses[0].ToString();
            var captions = Run(form =>
            {
                Find<TextBox>(form, "UserInputForIP1").Text = first.Substring(0, first.Length - 1) + "9";
                Find<Button>(form, "manualAddBtn").PerformClick();
            });
            Assert.Equal(new[] { ResourceLib.Strings.GUI_TITLE_OK_TO_BEGIN_MANUALADD, ResourceLib.Strings.GUI_TITLE_ARRAY_NOT_FOUND }, captions);
            // The failed add leaves no credential file and registers nothing with the service.
            Assert.Empty(Directory.GetFiles(_fixture.CredentialFolder, "*.cxn"));
            Assert.Empty(_fixture.WebService.Systems);
        }
    }
}
