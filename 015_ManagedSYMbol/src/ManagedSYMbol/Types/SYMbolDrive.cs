/*
 * Turns the drives in a storage array's object bundle into DiskDrive records, one for each drive
 * and in the bundle's order. Map copies each drive's serial number, slot and assignment state, and
 * converts its status code and capacities into display strings. It finds the enclosure ID by
 * matching the drive's tray reference token against the bundle's trays. Every record also carries
 * the array label, which is decoded again for each drive.
 */
using System;
using System.Collections.Generic;

using ManagedSYMbol.Utility;

namespace ManagedSYMbol.Types
{
    public class SYMbolDrive
    {
        /// <summary>
        /// An empty drive array gives an empty list. The list is sized to the drive count up front
        /// because exactly one entry is added per drive.
        /// </summary>
        public static List<StorageTypeLibrary.Type.DiskDrive> Map(devmgr.versioned.symbol.ObjectBundle bundle)
        {
            devmgr.versioned.symbol.Drive[] drives = bundle.getDrive();
            List<StorageTypeLibrary.Type.DiskDrive> entries = new List<StorageTypeLibrary.Type.DiskDrive>(drives.Length);

            StorageTypeLibrary.Type.DiskDrive entry;

            foreach (devmgr.versioned.symbol.Drive d in drives) 
            {
                entry = new StorageTypeLibrary.Type.DiskDrive();

                entry.SerialNumber = d.getSerialNumber();
                entry.Status = SYMbolDrive.GetDriveStatusString(d);
                entry.Slot = Convert.ToString(d.getPhysicalLocation().getSlot());
                entry.Enclosure = SYMbolDrive.GetTray(d, bundle.getTray());
                // A drive counts as assigned when the bundle reports it as not available.
                entry.Assigned = !d.getAvailable();
                entry.StorageArray = ManagedSYMbol.Utility.SYMbolUtility.ConvertToString(bundle.getSa().getSaData().getStorageArrayLabel().getValue());
                // Capacities are byte counts shown in binary gigabytes by CapacityString, so
                // 1073741824 becomes "1.00 GB".
                entry.UsableCapacity = ManagedSYMbol.Utility.SYMbolUtility.CapacityString(d.getUsableCapacity());
                entry.TotalCapacity = ManagedSYMbol.Utility.SYMbolUtility.CapacityString(d.getRawCapacity());

                entries.Add(entry);

            }

            return entries;
        }

        /// <summary>
        /// Maps the drive's numeric status to a label through the SYMbolUtility constants. Any
        /// value without a case, including 0, gives "Unknown".
        /// </summary>
        private static string GetDriveStatusString(devmgr.versioned.symbol.Drive drive)
        {
            int v = drive.getStatus().getValue();
            switch (v)
            {
                case ManagedSYMbol.Utility.SYMbolUtility.DRIVE_STAT_BYPASSED:
                    return "Bypassed";
                case ManagedSYMbol.Utility.SYMbolUtility.DRIVE_STAT_FAILED:
                    return "Failed";
                case ManagedSYMbol.Utility.SYMbolUtility.DRIVE_STAT_INCOMPATIBLE:
                    return "Incompatible";
                case ManagedSYMbol.Utility.SYMbolUtility.DRIVE_STAT_OPTIMAL:
                    return "Optimal";
                case ManagedSYMbol.Utility.SYMbolUtility.DRIVE_STAT_REMOVED:
                    return "Removed";
                case ManagedSYMbol.Utility.SYMbolUtility.DRIVE_STAT_REPLACED:
                    return "Replaced";
                case ManagedSYMbol.Utility.SYMbolUtility.DRIVE_STAT_UNRESPONSIVE:
                    return "Unresponsive";
                default:
                    return "Unknown";
            }            
        }

        /// <summary>
        /// Returns the ID of the tray whose reference token matches, byte for byte, the tray
        /// reference in the drive's physical location. The loop does not stop at a match, so if
        /// several trays match, the last one wins. If none match, the result is null.
        /// </summary>
        private static string GetTray(devmgr.versioned.symbol.Drive drive, devmgr.versioned.symbol.Tray[] trays)
        {
            string tray = null;
            List<devmgr.versioned.symbol.Tray> list = ManagedSYMbol.Utility.SYMbolUtility.SYMbolArrayToList<devmgr.versioned.symbol.Tray>(trays);

            byte[] dToken = ((devmgr.versioned.symbol.SYMbolRef)drive.getPhysicalLocation().getTrayRef()).getRefToken();
            foreach(devmgr.versioned.symbol.Tray t in list)
            {
                if (ManagedSYMbol.Utility.SYMbolUtility.Compare(((devmgr.versioned.symbol.SYMbolRef)t.getTrayRef()).getRefToken(), dToken))
                {
                    tray = Convert.ToString(t.getTrayId());
                }
            }
            return tray;
        }
    }
}
