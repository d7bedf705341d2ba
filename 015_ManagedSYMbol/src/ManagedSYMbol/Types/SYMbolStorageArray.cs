/*
 * Builds a DiskSystem summary of one storage array from its object bundle. It sets the
 * manufacturer, name, WWN, up to two management IP addresses, and total and usable capacity summed
 * over all drives. It also sets a dotted firmware string and an overall status. The private
 * helpers read the controllers: one collects Ethernet IPv4 addresses, the other turns controller
 * status codes into labels.
 */
using System;
using System.Collections.Generic;

using StorageTypeLibrary.Type;
using ManagedSYMbol.Utility;

namespace ManagedSYMbol.Types
{
    public class SYMbolStorageArray
    {

        /// <summary>
        /// Needs at least one controller in the bundle, because the manufacturer is read from the
        /// first controller. An empty controller array throws.
        /// </summary>
        public static DiskSystem Map(devmgr.versioned.symbol.ObjectBundle bundle, string VendorFilter)
        {
            DiskSystem ds = new DiskSystem();

            ds.Manufacturer = bundle.getController()[0].getManufacturer().Trim();

            devmgr.versioned.symbol.StorageArray sa = bundle.getSa();

            byte[] bytes = sa.getSaData().getStorageArrayLabel().getValue();

            ds.FriendlyName = ManagedSYMbol.Utility.SYMbolUtility.ConvertToString(bytes);
            ds.WWN = devmgr.versioned.symbol.Convert.toHexNoSpaces(sa.getSaData().getSaId().getWorldWideName());

            List<string> ips = GetManagementAddresses(bundle);
            // IP1 and IP2 take the first two addresses in controller order and then interface
            // order. A slot with no address is null.
            ds.IP1 = ips.Count > 0 ? ips[0] : null;
            ds.IP2 = ips.Count > 1 ? ips[1] : null;

            // Capacities are summed as raw long byte counts and converted to GB strings only at
            // the end, so no rounding builds up drive by drive.
            long totalCapacity = 0;
            long usableCapacity = 0;

            List<devmgr.versioned.symbol.Drive> drives = ManagedSYMbol.Utility.SYMbolUtility.SYMbolArrayToList<devmgr.versioned.symbol.Drive>(bundle.getDrive());
            foreach (devmgr.versioned.symbol.Drive d in drives)
            {
                usableCapacity += d.getUsableCapacity();
                totalCapacity += d.getRawCapacity();
            }

            ds.TotalCapacity = ManagedSYMbol.Utility.SYMbolUtility.CapacityString(totalCapacity);
            ds.AvailableCapacity = ManagedSYMbol.Utility.SYMbolUtility.CapacityString(usableCapacity);
            
            // Convert firmware version string
            bytes = sa.getSaData().getAppVersion();

            string fw = "";
            foreach (byte b in bytes)
            {
                fw += string.Format("{0,2:00}", b);
                fw += ".";
            }

            ds.Firmware = fw.TrimEnd('.');


            bool s2 = sa.getSaData().getFixing();
            bool s = sa.getSaData().getNeedsAttention();

            // Needs-attention is checked before fixing, so an array that reports both shows Error.
            if (true == s)
            {
                ds.StatusCode = (int)DiskSystemStatus.Error;
                ds.Status = SystemStatusUtil.GetStatusString(DiskSystemStatus.Error);
            }
            else if (true == s2)
            {
                ds.StatusCode = (int)DiskSystemStatus.Fixing;
                ds.Status= SystemStatusUtil.GetStatusString(DiskSystemStatus.Fixing);
            }
            else
            {
                ds.StatusCode = (int)DiskSystemStatus.Ok;
                ds.Status = SystemStatusUtil.GetStatusString(DiskSystemStatus.Ok);
            }


            return ds;
        }

        /// <summary>
        /// Collects the IPv4 management addresses of every controller Ethernet interface,
        /// as dotted decimal strings.
        /// </summary>
        private static List<string> GetManagementAddresses(devmgr.versioned.symbol.ObjectBundle bundle)
        {

            // Interfaces that are not Ethernet are skipped, and each controller can add more than
            // one address.
            List<string> ips = new List<string>();

            List<devmgr.versioned.symbol.Controller> cons = ManagedSYMbol.Utility.SYMbolUtility.SYMbolArrayToList<devmgr.versioned.symbol.Controller>(bundle.getController());

            foreach(devmgr.versioned.symbol.Controller c in cons)
            {
                devmgr.versioned.symbol.NetInterfaceTypeData[] netIts = c.getNetInterfaces();

                foreach (devmgr.versioned.symbol.NetInterfaceTypeData nitd in netIts)
                {
                    if (devmgr.versioned.symbol.NetInterfaceType.NET_IF_ETHERNET == nitd.getInterfaceType().getValue())
                    {
                        string ip = "";
                        byte[] a = nitd.getEthernet().getIpv4Address().getValue();

                        foreach (byte b in a)
                        {
                            ip += String.Format("{0}", b.ToString()) + ".";
                        }

                        ips.Add(ip.TrimEnd('.'));
                    }
                }

            }


            return ips;
        }
       
        /// <summary>
        /// Returns one label per controller, in bundle order. CONT_STAT_UNKNOWN and any value
        /// without a case both give "Unknown".
        /// </summary>
        private static List<string> GetControllerStatus(devmgr.versioned.symbol.ObjectBundle bundle)         {
            List<string> status = new List<string>();
            devmgr.versioned.symbol.Controller[] cont = bundle.getController();

            List<devmgr.versioned.symbol.Controller> list = ManagedSYMbol.Utility.SYMbolUtility.SYMbolArrayToList<devmgr.versioned.symbol.Controller>(cont);
            foreach (devmgr.versioned.symbol.Controller c in list)
            {
                switch (c.getStatus().getValue())
                {
                    case SYMbolUtility.CONT_STAT_DEGRADED:
                        status.Add("Degraded");
                        break;
                    case SYMbolUtility.CONT_STAT_FAILED:
                        status.Add("Failed");
                        break;
                    case SYMbolUtility.CONT_STAT_OPTIMAL:
                        status.Add("Optimal");
                        break;
                    case SYMbolUtility.CONT_STAT_REMOVED:
                        status.Add("Removed");
                        break;
                    case SYMbolUtility.CONT_STAT_RPA_PAR_ERR:
                        status.Add("RPA memory parity error");
                        break;
                    case SYMbolUtility.CONT_STAT_SERVICE_MODE:
                        status.Add("Service mode");
                        break;
                    case SYMbolUtility.CONT_STAT_SUSPENDED:
                        status.Add("Suspended");
                        break;
                    case SYMbolUtility.CONT_STAT_UNKNOWN:
                    default:
                        status.Add("Unknown");
                        break;
                }
            }

            return status;
        }
        
    }
}
