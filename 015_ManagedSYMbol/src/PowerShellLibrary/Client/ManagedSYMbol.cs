/*
 * Gives the storage-library array client its answers over one SYMbol connection to a controller.
 * GetClient tries each non-empty address in turn and returns the first client whose Connect does
 * not throw. Connect must run before any getter, since every getter reads through m_Client and
 * Connect is what sets it. Drives, volumes, the storage array and the maintenance log are all
 * mapped from an object graph fetched again on each call, and the WWN comes from the array data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ManagedSYMbol.Types;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Type;

namespace PowerShellLibrary.Client
{
    /// <summary>
    /// The older array client: one SYMbol connection (devmgr's SYMbolAPIClientV1) to a controller
    /// of the array, its answers mapped to the older storage types.
    /// </summary>
    public class ManagedSYMbol : ArrayClient
    {
        /// <summary>
        /// Null until Connect has run.
        /// </summary>
        private devmgr.versioned.symbol.SYMbolAPIClientV1 m_Client;

        /// <summary>
        /// The two null arguments go to the base ArrayClient constructor. The port is stored as a
        /// string and parsed back to a number in Connect.
        /// </summary>
        public ManagedSYMbol(string ip, int port)
            : base(ip, port.ToString(), null, null)
        {
        }

        /// <summary>
        /// Connects to the first of the addresses whose controller answers; null when none does.
        /// </summary>
        public static ArrayClient GetClient(List<string> ips, int port)
        {
            // When a connect fails, the failure is written to the console and the loop tries the
            // next address. With an empty list, or with no controller answering, the method
            // returns null.
            foreach (string ip in ips.Where(ip => !string.IsNullOrEmpty(ip)))
            {
                var client = new ManagedSYMbol(ip, port);
                try
                {
                    client.Connect();
                    return client;
                }
                catch (Exception e)
                {
                    Console.WriteLine("Unable to connect to the controller at {0}: {1}", ip, e.Message);
                }
            }
            return null;
        }

        public override void Connect()
        {
            // .NET parses the address text, and its bytes are handed to the Java InetAddress that
            // the SYMbol client takes. A malformed address throws here, and GetClient reports it
            // and skips that address.
            var address = java.net.InetAddress.getByAddress(System.Net.IPAddress.Parse(IPAddress).GetAddressBytes());
            m_Client = new devmgr.versioned.symbol.SYMbolAPIClientV1(address, int.Parse(Port), true);
        }

        public override List<DiskDrive> getDrives()
        {
            return SYMbolDrive.Map(m_Client.getObjectGraph());
        }

        public override List<Volume> getVolumes()
        {
            return m_Client.getObjectGraph().getVolume().Select(v => (Volume)new SYMbolVolume()).ToList();
        }

        public override DiskSystem getStorageArray(string Vendor)
        {
            return SYMbolStorageArray.Map(m_Client.getObjectGraph(), Vendor);
        }

        public override MaintenanceLog getMaintenanceLog()
        {
            return SYMbolRecoveryGuru.GetRecoveryGuruData(m_Client.getRecoveryFailureList(), m_Client.getObjectGraph());
        }

        public override string getWWN()
        {
            return devmgr.versioned.symbol.Convert.toHexNoSpaces(m_Client.getSAData().getSaId().getWorldWideName());
        }
    }
}
