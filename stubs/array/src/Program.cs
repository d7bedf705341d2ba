// Stand-in for a storage array's controllers: the program that starts them with the settings.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using devmgr.versioned.symbol;

namespace Stubs.StorageArray
{
    /// <summary>The stand-in's settings: App.config's appSettings, each overridable as Key=value on the command line.</summary>
    public class Settings
    {
        /// <summary>The data file; a relative path is taken from the program's folder (the application base).</summary>
        public string DataFile = "arrays.xml";
        public int Port = SYMbolAPIConstants.__Fields.PORT;
        /// <summary>Where clients broadcast to find arrays; null: no broadcasts are answered.</summary>
        public IPAddress BroadcastAddress = IPAddress.Parse("127.255.255.255");
        /// <summary>Replaces the data file's controller addresses, in the file's order; empty: the file's.</summary>
        public List<IPAddress> Addresses = new List<IPAddress>();

        public static Settings Read(IEnumerable<string> args)
        {
            var values = ConfigurationManager.AppSettings.AllKeys.ToDictionary(k => k, k => ConfigurationManager.AppSettings[k], StringComparer.OrdinalIgnoreCase);
            foreach (var arg in args)
            {
                var i = arg.IndexOf('=');
                if (i > 0) values[arg.Substring(0, i).TrimStart('-')] = arg.Substring(i + 1);
            }
            var settings = new Settings();
            string value;
            if (values.TryGetValue("DataFile", out value)) settings.DataFile = value;
            if (values.TryGetValue("Port", out value)) settings.Port = int.Parse(value);
            if (values.TryGetValue("BroadcastAddress", out value)) settings.BroadcastAddress = value == "" ? null : IPAddress.Parse(value);
            if (values.TryGetValue("Addresses", out value))
                settings.Addresses = value.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(IPAddress.Parse).ToList();
            return settings;
        }
    }

    /// <summary>
    /// The arrays of the data file, each controller answering on its loopback address.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public readonly Settings Settings;
        public readonly List<ArrayData> Arrays;
        private readonly RpcServer m_Server;

        public StandIn(Settings settings)
        {
            Settings = settings;
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            Arrays = ArrayData.Load(Path.Combine(folder, settings.DataFile));
            var controllers = Arrays.SelectMany(a => a.Addresses.Select((address, i) => new { Array = a, Index = i })).ToList();
            if (settings.Addresses.Count > 0)
            {
                if (settings.Addresses.Count != controllers.Count)
                    throw new ArgumentException(string.Format("Addresses names {0} addresses for {1} controllers", settings.Addresses.Count, controllers.Count));
                for (int i = 0; i < controllers.Count; i++) controllers[i].Array.SetAddress(controllers[i].Index, settings.Addresses[i]);
            }
            var addresses = Arrays.SelectMany(a => a.Addresses).ToList();
            // Real controllers answer on their network management addresses, but this program
            // refuses to start when any controller address is not a loopback address. The
            // broadcast address must be loopback too, and when no broadcast address is set,
            // loopback is checked in its place, so the check passes.
            if (addresses.Concat(new[] { settings.BroadcastAddress ?? IPAddress.Loopback }).Any(a => !IPAddress.IsLoopback(a)))
                throw new ArgumentException("The stand-in serves loopback addresses only");
            m_Server = new RpcServer(SYMbolAPIClientV1.PROGRAM_NUMBER, SYMbolAPIClientV1.PROGRAM_VERSION, new SymbolService(Arrays).Dispatch);
            try
            {
                foreach (IPAddress address in addresses) m_Server.Listen(address, settings.Port);
                if (settings.BroadcastAddress != null) m_Server.ListenBroadcast(settings.BroadcastAddress, settings.Port, addresses);
            }
            catch
            {
                m_Server.Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            m_Server.Dispose();
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            using (var standIn = new StandIn(Settings.Read(args)))
            {
                foreach (ArrayData array in standIn.Arrays)
                {
                    Console.WriteLine("Array {0} ({1}): controllers on {2}, port {3}",
                        UnicodeTranslator.getString(array.Bundle.getSa().getSaData().getStorageArrayLabel().getValue()),
                        devmgr.versioned.symbol.Convert.toHexNoSpaces(array.WorldWideName), string.Join(", ", array.Addresses), standIn.Settings.Port);
                }
                if (standIn.Settings.BroadcastAddress != null) Console.WriteLine("Broadcasts to {0} answered", standIn.Settings.BroadcastAddress);
                Console.WriteLine("Ctrl+C stops it.");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
