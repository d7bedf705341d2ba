/*
 * Static and instance helpers for handling many arrays at once. They convert IP strings to address
 * arrays, save a collection of ArrayInfo while collecting per-item failures, and rebuild ArrayInfo
 * objects from every credential file in the connection directory. They can also report whether
 * such files exist and run broadcast discovery, wrapping each DiskSystem found.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;

using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Utility;

namespace ArrayDiscoveryGUI.control
{
    class ArrayInterface
    {
        public static System.Net.IPAddress [] ipStringsToList(String addr1Str, String addr2Str)
        {
            IPAddress [] array = null;
            IPAddress addr1 = null, addr2 = null;
            try
            {
                if (addr1Str != null)
                {
                    addr1 = IPAddress.Parse(addr1Str);
                }
                if (addr2Str != null)
                {
                    addr2 = IPAddress.Parse(addr2Str);
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            // If only one string is given, the result is a one-element array holding that address.
            // If both are null, the single element is null.
            if (addr1 == null || addr2 == null)
            {
                array = new IPAddress[] { ((addr1 != null ? addr1 : addr2)) };
            }
            else
            {
                array = new IPAddress[] { addr1, addr2 };
            }
            return array;
        }

        /// <summary>
        /// Persist to disk the values within the arrayInfo object.
        /// </summary>
        /// <param name="diskSystems">The objects to persist.</param>
        public List<Exception> PersistArrays(System.Collections.Generic.ICollection <ArrayInfo> diskSystems)
        {
            List<Exception> allExceptions = new List<Exception>();
            // A failure on one item does not stop the rest, so an empty returned list means every
            // item was saved.
            foreach(ArrayInfo info in diskSystems)
            {
                try
                {
                    info.persist();
                }
                catch (Exception e)
                {
                    // The message uses ArrayInfo.ToString(), which is the item's IP text.
                    allExceptions.Add(new Exception("Unable to persist " + info, e));
                }
            }
            return allExceptions;
        }

        public List<ArrayInfo> getPersistedArrays()
        {
            List<ArrayInfo> arrays = new List<ArrayInfo>();
            try
            {
                // Any failure while listing or reading the files discards the partial list and
                // surfaces as one wrapping exception.
                String[] fqns = getPersistedCredentialFiles();
                foreach (String fqn in fqns)
                {
                    arrays.Add(new ArrayInfo(fqn));
                }
            }
            catch (Exception e)
            {
                throw new Exception("Check directory permissions." + "\n" + 
                    "Check existence of connection credential file", e);
            }
            return arrays;
        }

        private string[] getPersistedCredentialFiles()
        {
            // This uses the same directory lookup and extension as ArrayInfo.PersistancePath, so
            // the files listed here match the paths that removePersistance() deletes.
            String connectorFileDirectory = RegistryUtility.GetConnectionDirectory(RegistryUtility.REG_PATH, RegistryUtility.INTEGRATION_PACK_ROOT, System.IO.Path.GetTempPath());
            return System.IO.Directory.GetFiles(connectorFileDirectory, "*" + RegistryUtility.EXT);
        }

        public bool persistedDiskSystemsExist()
        {
            return getPersistedCredentialFiles().Length > 0;
        }

        public System.Collections.Generic.List <ArrayInfo> runAutoDiscovery()
        {
            List<ArrayInfo> diskSystems = new List<ArrayInfo>();
            ArrayDiscoveryGUI.Discovery.Discovery discovery = new ArrayDiscoveryGUI.Discovery.Discovery();
            // Waits for the broadcast to finish before foundDiskSystems is read. Each result is
            // already verified, because the DiskSystem constructor of ArrayInfo stores the system.
            discovery.WaitOnDiscoverAllBroadcast();
            foreach(DiskSystem ds in discovery.foundDiskSystems)
            {
                diskSystems.Add(new ArrayInfo(ds));
            }
            return diskSystems;
        }
    }
}
