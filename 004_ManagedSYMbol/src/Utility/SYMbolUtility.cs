/*
 * Collects static helpers that turn values from the versioned symbol library into plain .NET
 * types: lists, hex strings, bit rates and readable names, with status and size constants beside
 * them. The two name lookups use reflection over the public static int fields of the library's
 * code classes. When no field matches, they fall back to a formatted unknown-value string.
 */
using System;
using System.Collections.Generic;
using StorageTypeLibrary.Units;
using Utility;
using devmgr.versioned.symbol;
using System.Reflection;

namespace ManagedSYMbol.Utility
{
    public class SYMbolUtility
    {
        // Static stuff
        public static double GB = Math.Pow(1024, 3);

        /// <summary>
        /// Drive status codes, listed alphabetically rather than by value.
        /// </summary>
        public const int DRIVE_STAT_BYPASSED = 4;
        public const int DRIVE_STAT_FAILED = 2;
        public const int DRIVE_STAT_INCOMPATIBLE = 7;
        public const int DRIVE_STAT_OPTIMAL = 1;
        public const int DRIVE_STAT_REMOVED = 6;
        public const int DRIVE_STAT_REPLACED = 3;
        public const int DRIVE_STAT_UNRESPONSIVE = 5;

        public const int CONT_STAT_DEGRADED = 7;
        public const int CONT_STAT_FAILED = 2;
        public const int CONT_STAT_OPTIMAL = 1;
        public const int CONT_STAT_REMOVED = 3;
        public const int CONT_STAT_RPA_PAR_ERR = 4;
        public const int CONT_STAT_SERVICE_MODE = 5;
        public const int CONT_STAT_SUSPENDED = 6;
        public const int CONT_STAT_UNKNOWN = 0;

        public const int KB = 1024;

        /// <summary>
        /// Copies the items into a new List in enumeration order; an empty collection gives an
        /// empty list, and a null one throws in the foreach.
        /// </summary>
        public static List<T> SYMbolArrayToList<T>(IList<T> collection)
        {
            var list = new List<T>();
            foreach (var item in collection)
            {
                list.Add(item);
            }
            return list;
        }

        public static string WorldWideNameToString(byte[] wwn)
        {
            return GeneralUtilities.ConvertToHexString(wwn);
        }

        public static string UserLabelToString(UserAssignedLabel label)
        {
            return GeneralUtilities.ConvertToString(label.getValue());
        }

        public static string RefToString(byte[] bytes)
        {
            return GeneralUtilities.ConvertToHexString(bytes);
        }

        /// <summary>
        /// Produces the same hex text as RefToString, so a reference's GUID equals its string form.
        /// </summary>
        public static string RefToGUID(byte[] bytes)
        {
            return RefToString(bytes);
        }

        /// <summary>
        /// Maps each known speed code to bits per second using BitRate's Mbps and Gbps factors.
        /// Fractional speeds are multiplied before the ulong cast, so 1.5 * Gbps keeps its half.
        /// Unknown codes give a zero rate rather than an exception.
        /// </summary>
        public static BitRate InterfaceSpeedToBitRate(InterfaceSpeed speed)
        {
            switch (speed.getValue())
            {
                case InterfaceSpeed.SPEED_10MBPS:
                    return new BitRate((ulong)(10 * BitRate.Mbps));
                case InterfaceSpeed.SPEED_100MBPS:
                    return new BitRate((ulong)(100 * BitRate.Mbps));
                case InterfaceSpeed.SPEED_1GBPS:
                    return new BitRate((ulong)(1 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_1_5GBPS:
                    return new BitRate((ulong)(1.5 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_2GBPS:
                    return new BitRate((ulong)(2 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_2_5GBPS:
                    return new BitRate((ulong)(2.5 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_3GBPS:
                    return new BitRate((ulong)(3 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_4GBPS:
                    return new BitRate((ulong)(4 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_5GBPS:
                    return new BitRate((ulong)(5 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_6GBPS:
                    return new BitRate((ulong)(6 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_8GBPS:
                    return new BitRate((ulong)(8 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_10GBPS:
                    return new BitRate((ulong)(10 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_20GBPS:
                    return new BitRate((ulong)(20 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_30GBPS:
                    return new BitRate((ulong)(30 * BitRate.Gbps));
                case InterfaceSpeed.SPEED_60GBPS:
                    return new BitRate((ulong)(60 * BitRate.Gbps));
                default:
                    return new BitRate((ulong)0);
            }
        }

        /// <summary>
        /// Looks up a code's name by scanning ReturnCode's public static fields. A null code
        /// returns the undefined text, and a value that no int field holds returns the unknown
        /// format filled with the number.
        /// </summary>
        public static string RetCodeToString(ReturnCode retCode)
        {
            if (null == retCode)
            {
                return Properties.Resources.RETCODE_UNDEFINED;
            }

            const BindingFlags flags = BindingFlags.Static | BindingFlags.Public;
            var tFields = typeof (ReturnCode).GetFields(flags);

            foreach (var field in tFields)
            {
                try {
                   // The type check runs before the cast, so non-int fields are skipped, and any
                   // error reading a field is swallowed so the scan moves on. If two fields share
                   // a value, the first one GetFields yields wins.
                   if (field.FieldType == typeof(int) && ((int)field.GetValue(null) == retCode.getValue()))
                   {
                      return field.Name;
                   }
                }
                catch {
                    //ignore any exception here and do best effort to get the name.
                }
            }
            return string.Format(Properties.Resources.RETCODE_UNKNOWN_FORMAT, retCode.getValue());
        }

        /// <summary>
        /// Same reflection lookup as RetCodeToString, applied to RecoveryFailureType with its own
        /// undefined and unknown-format texts.
        /// </summary>
        public static string RecFailTypeToString(RecoveryFailureType recCode)
        {
            if (null == recCode)
            {
                return Properties.Resources.RECFAILTYPE_UNDEFINED;
            }

            const BindingFlags flags = BindingFlags.Static | BindingFlags.Public;
            var tFields = typeof(RecoveryFailureType).GetFields(flags);
            foreach (var field in tFields)
            {
                try {
                    if (field.FieldType == typeof(int) && ((int)field.GetValue(null) == recCode.getValue()))
                    {
                        return field.Name;
                    }
                }
                catch
                {
                    //ignore any exception here and do best effort to get the name.
                }
            }
            return string.Format(Properties.Resources.RECFAILTYPE_UNKNOWN_FORMAT, recCode.getValue());
        }

    }
}
