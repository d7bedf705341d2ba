/*
 * Discovers storage arrays on the network by sending UDP RPC broadcasts, collecting the address of
 * each device that replies, then asking each new address for its disk system. Replies arrive
 * through processReply, which the broadcaster calls back and which adds each unique address under
 * a lock. Once both broadcasts have returned, FilterIps turns the addresses into DiskSystem
 * objects through getDiskSystem, adding each one to foundDiskSystems and keying it in foundArrays
 * by each controller address it reports. Neither collection is cleared here, so a later discovery
 * run on the same instance skips arrays already known.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using devmgr.versioned.jrpc;
using System.Net;
using java.net;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Type;
using PowerShellLibrary.Client;

namespace ArrayDiscoveryGUI.Discovery
{
    /// <summary>
    /// Each broadcast is given this object as its reply handler, so processReply runs once for
    /// every reply the broadcaster delivers.
    /// </summary>
    public class Discovery : RPCBroadcastReplyHandler
    {
        #region Constants
        /// <summary>
        /// Passed as the vendor argument when a connected array client is asked for its storage
        /// array.
        /// </summary>
        private static string VENDOR = "ZENMETIX"; 

        private const long AUTO_DISCOVERY_TIMEOUT = 45 * 1000; // 45 seconds
        private const long AUTO_DISCOVERY_TIMEOUT_FIRST_BROADCAST = 3 * 1000; // 3 seconds
        private const long AUTO_DISCOVERY_CONSUMER_DELAY = 5 * 1000; // 5 seconds
        private const int AUTO_DISCOVERY_BROADCAST_SLEEP = 10000; // 10 seconds
        private const long TIME_BETWEEN_LINK_CHECKS = 5 * 60 * 1000; // 5 minutes
        private const long VIRTUAL_CONTROLLER_TRAY_ID = -200;
        private const int PROGRESS_CONNECTION_DONE = 60;
        private const int PROGRESS_QUERY_DONE = 70;
        private const int PROGRESS_RESULTS_DONE = 80;
        private const int DISCOVERY_THREADPOOL_SIZE = 30;
        private const long CONNECTION_TIMEOUT = 30000; // 30 seconds
        /// <summary>
        /// Used both as the destination port of the broadcasts and as the port for the per-address
        /// array client in getDiskSystem.
        /// </summary>
        private const int PORT = 2463;
        #endregion

        private RPCClientBroadcast broadcaster;
        /// <summary>
        /// Cleared at the start of each discovery run, filled by processReply during the broadcasts
        /// and read by FilterIps afterwards.
        /// </summary>
        private List<IPAddress> foundAddresses = new List<IPAddress>();
        private List<DiskSystem> theFoundDiskSystems;
        /// <summary>
        /// Backing field for foundArrays, created on first access and never cleared here, so
        /// entries accumulate across runs.
        /// </summary>
        private IDictionary<IPAddress, DiskSystem> theFoundArrays;

        #region Logging
        /// <summary>
        /// Prefixes each message with the name of the calling method, taken from stack frame 1;
        /// when reached through logError that name is logError itself.
        /// </summary>
        private static void log(string format, params object[] args)
        {
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
            System.Diagnostics.StackFrame sf = st.GetFrame(1);

            System.Reflection.MethodBase mb = sf.GetMethod();
            String line = String.Format("{0}: {1}", mb.Name, format);
            Console.WriteLine(line, args);
        }
        private static void logError(string format, params object[] args)
        {
            log(format, args);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Created lazily on first read, so callers get a non-null dictionary even before any
        /// discovery has run.
        /// </summary>
        public IDictionary<IPAddress, DiskSystem> foundArrays
        {
            get
            {
                if (theFoundArrays == null)
                {
                    theFoundArrays = new Dictionary<IPAddress, DiskSystem>();
                }
                return theFoundArrays;
            }
        }
        /// <summary>
        /// Created lazily in the same way as foundArrays; each array found is appended once, when
        /// its first reported address is filtered.
        /// </summary>
        public List<DiskSystem> foundDiskSystems
        {
            get
            {
                if (theFoundDiskSystems == null)
                {
                    theFoundDiskSystems = new List<DiskSystem>();
                }
                return theFoundDiskSystems;
            }
        }
        #endregion

        #region Functions
        /*
         * waitOnDiscoverAllBroadcast()
         * 
         * This function issues a UDP broadcast (two actually).  Any replies received are 
         * routed to the processReply() function.
         * 
         * This function does not return until its timeouts have expired.
         * 
         * Param: None
         * Return: None
         */
        public void WaitOnDiscoverAllBroadcast()
        {
            // Only the reply list is reset; arrays found in earlier runs stay in foundArrays and
            // are skipped by FilterIps.
            foundAddresses.Clear();
            XDRvoid args = new XDRvoid();
            XDRvoid result = new XDRvoid();
            bool manual_timeout = false;

            // Perform broadcast with short timeout
            broadcaster = new RPCClientBroadcast(1398361410, 1, PORT,
                IPAddress.Parse(ConfigurationManager.AppSettings["DiscoveryBroadcastAddress"] ?? IPAddress.Broadcast.ToString()));
            broadcaster.setTimeout(3);
            // Both broadcasts pass the same handler, so replies to either one land in the same
            // deduplicated list.
            broadcaster.broadcast(0, args, args, this);

            // Perform broadcast with long timeout
            broadcaster.setTimeout(42);
            broadcaster.broadcast(0, args, args, this);

            // Manual timeout
            if (manual_timeout)
            {
                try
                {
                    Thread.Sleep(AUTO_DISCOVERY_BROADCAST_SLEEP);
                }
                catch (Exception ex)
                {
                    logError("Exception during timeout : {0}", ex.Message);
                }
            }

            cleanUp();

            // Release the broadcast socket
            broadcaster.close();

            // done discovering devices (managers); begin processing
            log("DONE with broadcasting");
            // Filtering starts only after both broadcasts have returned and the socket is closed.
            FilterIps(foundAddresses);
        }
        /*
         * processReply(server)
         * 
         * This function records the address of a responding device.
         * 
         * Param: server = IP address of responding device
         * Return: None
         */
        public void processReply(InetAddress server, XDRType result)
        {
            log("FOUND A SERVER {0}", server.getHostAddress());
            // The replying host's dotted text address is turned into four bytes to build an IPv4
            // IPAddress; a string that is not four dotted numbers throws here.
            IPAddress ip = new IPAddress(FromIPAddressString(server.getHostAddress()));

            // The lock guards the shared list against concurrent callbacks, and the Contains check
            // keeps a device that answers both broadcasts from being listed twice.
            lock (this)
            {
                if (foundAddresses.Contains(ip) == false)
                {
                    foundAddresses.Add(ip);
                }
            }
        }
        #endregion

        private void cleanUp()
        {
        }

        public static DiskSystem getDiskSystem(params IPAddress[] ipaddrs)
        {
            List<String> _addrs = new List<String>();
            // Only the first two addresses are used: with three addresses idx is 2, with one it is
            // 1, and with none the client is requested with an empty list.
            for (int idx = (ipaddrs.Length > 2) ? 2 : ipaddrs.Length, ii = 0; ii < idx; ii += 1)
            {
                _addrs.Add(ipaddrs[ii].ToString());
                log("getting Disk System for {0}", ipaddrs[ii]);
            }

            // A null client leads straight to a null result; an exception while fetching the array
            // is logged and also yields null.
            ArrayClient arrayClient = ManagedSYMbol.GetClient(_addrs, PORT);

            if (arrayClient != null)
            {
                try
                {
                    return arrayClient.getStorageArray(VENDOR);
                }
                catch (Exception ex)
                {
                    logError("OOPS : {0}", ex.Message);
                    logError(ex.StackTrace);
                }
            }
            return null;
        }

        private void FilterIps(List<IPAddress> addresses)
        {
            DiskSystem ds;
            IPAddress ip1;
            IPAddress ip2;

            log("Starting FILTER");

            foreach (IPAddress ip in addresses)
            {
                log("Filtering IP {0}", ip);
                // Skips any address already keyed, including the second controller of an array
                // that was stored earlier through its first.
                if (foundArrays.ContainsKey(ip) == false)
                {
                    log("NEW ARRAY {0}", ip);
                    try
                    {
                        if ((ds = getDiskSystem(ip)) != null)
                        {
                            foundDiskSystems.Add(ds);
                            log("STORING NEW ARRAY {0} / {1}", ds.IP1, ds.IP2);
                            // The array is keyed by the addresses it reports rather than by the
                            // reply address, and IP2 is added as a key only when present.
                            ip1 = new IPAddress(FromIPAddressString(ds.IP1));
                            foundArrays[ip1] = ds;
                            if (ds.IP2 != null)
                            {
                                ip2 = new IPAddress(FromIPAddressString(ds.IP2));
                                foundArrays[ip2] = ds;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing address is logged and skipped so that the remaining addresses
                        // are still examined.
                        logError("OOPS : {0}", ex.Message);
                        logError(ex.StackTrace);
                    }
                }
            }
            log("Finished FILTER");
        }

        /// <summary>
        /// Given an IP address in the form of 10.113.1.13, return a
        /// byte array containing the 4 bytes of the IP address.
        /// </summary>
        /// <param name="Address"></param>
        /// <returns></returns>
        public static Byte[] FromIPAddressString(String Address)
        {
            string[] ipBytes = Address.Split('.');
            if (ipBytes.Length != 4)
            {
                throw new Exception("bad IP address format");
            }
            Byte[] ipAddressBytes = new Byte[4];
            for (int i = 0; i < ipBytes.Length; i++)
            {
                ipAddressBytes[i] = Byte.Parse(ipBytes[i]);
            }
            return ipAddressBytes; ;
        }
    }
}
