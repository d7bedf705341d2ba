using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;
using ManagedSYMbol.Client;
using ManagedSYMbol.Types;
using StorageTypeLibrary.Discovery;
using StorageTypeLibrary.Type;

namespace ManagedSYMbol.Discovery
{
    /// <summary>
    /// Finds arrays: one by its controllers' addresses, or all that answer a SYMbol broadcast.
    /// The broadcast goes to the DiscoveryBroadcastAddress setting (255.255.255.255 by default),
    /// port DiscoveryPort (2463), and waits DiscoveryTimeout seconds (3) for replies.
    /// </summary>
    public class Discovery : IDiscovery
    {
        public static IPAddress[] ipStringsToList(string ip1, string ip2)
        {
            return new[] { ip1, ip2 }.Where(ip => !string.IsNullOrEmpty(ip)).Select(IPAddress.Parse).ToArray();
        }

        public IStorageSystem FindArray(params IPAddress[] ipaddrs)
        {
            return DiscoverAllHandler.getDiskSystem(ipaddrs);
        }

        public List<IStorageSystem> FindAccessibleArrays()
        {
            var settings = ConfigurationManager.AppSettings;
            var address = IPAddress.Parse(settings["DiscoveryBroadcastAddress"] ?? IPAddress.Broadcast.ToString());
            var handler = new DiscoverAllHandler();
            var broadcaster = new RPCClientBroadcast(SYMbolAPIClientV1.PROGRAM_NUMBER, SYMbolAPIClientV1.PROGRAM_VERSION,
                int.Parse(settings["DiscoveryPort"] ?? SYMbolAPIConstants.__Fields.PORT.ToString()), address);
            try
            {
                broadcaster.setTimeout(int.Parse(settings["DiscoveryTimeout"] ?? "3"));
                broadcaster.broadcast(0, new XDRvoid(), new XDRvoid(), handler);
            }
            finally
            {
                broadcaster.close();
            }
            return handler.StorageSystems();
        }
    }

    /// <summary>
    /// Collects the controllers that answer a broadcast and reads each array once.
    /// </summary>
    public class DiscoverAllHandler : RPCBroadcastReplyHandler
    {
        private readonly List<IPAddress> m_Controllers = new List<IPAddress>();

        public void processReply(java.net.InetAddress server, XDRType result)
        {
            var address = new IPAddress(server.getAddress());
            if (!m_Controllers.Contains(address))
            {
                m_Controllers.Add(address);
            }
        }

        /// <summary>
        /// One storage system per array: a controller of an array already read is skipped.
        /// </summary>
        public List<IStorageSystem> StorageSystems()
        {
            var systems = new List<IStorageSystem>();
            foreach (IPAddress controller in m_Controllers)
            {
                if (!systems.Any(s => controller.Equals(s.IP1) || controller.Equals(s.IP2)))
                {
                    systems.Add(getDiskSystem(controller));
                }
            }
            return systems;
        }

        /// <summary>
        /// Reads the array whose controllers have these addresses.
        /// </summary>
        public static StorageSystem getDiskSystem(params IPAddress[] ipAddrs)
        {
            var client = SYMbolClient.GetClient(ipAddrs.ToList());
            return (StorageSystem)client.StorageSystem;
        }
    }
}
