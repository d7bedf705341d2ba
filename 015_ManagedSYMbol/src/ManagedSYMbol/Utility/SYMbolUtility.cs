/*
 * Holds the shared helpers for SYMbol data: the drive and controller status codes used in the type
 * mappers' switches, a copy into a List, byte-array equality, hex and big-endian UTF-16 decoding,
 * and byte-to-GB formatting.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ManagedSYMbol.Utility
{
    class SYMbolUtility
    {
        /// <summary>
        /// GB is binary, 1024^3 = 1073741824 bytes.
        /// </summary>
        public static double GB = Math.Pow(1024, 3);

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

        /// <summary>
        /// Copies any IList, including a plain array, into a new List in the same order. A null
        /// collection throws.
        /// </summary>
        public static List<T> SYMbolArrayToList<T>(IList<T> collection) 
        {
            List<T> l = new List<T>();

            foreach (T _var in collection) {
                l.Add(_var);
            }

             return l; 
        }

        /// <summary>
        /// Two nulls, one null, or arrays of different lengths all count as unequal. Otherwise the
        /// arrays are equal only if every byte matches.
        /// </summary>
        public static bool Compare(byte[] one, byte[] two) 
        {
            if (one == null || two == null) {
                return false;
            } else if (one.Length != two.Length) {
                return false;
            }

            for (int i = 0; i < one.Length; i++) {
                if (one[i].CompareTo(two[i]) != 0) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes two uppercase hex digits per byte, separated by spaces, so 0x0a, 0xff gives "0A
        /// FF". An empty array gives "".
        /// </summary>
        public static string ConvertToHexString(byte[] source)         {
            
            string s = "";

            foreach (byte b in source) {
                s += string.Format("{0:x2}", b) + " ";
            }

            return s.TrimEnd(' ').ToUpper();
        }

        public static string ConvertToString(byte[] bytes) 
        {
            // Labels are decoded as big-endian UTF-16, so every character takes two bytes.
            return Encoding.BigEndianUnicode.GetString(bytes);
        }

        /// <summary>
        /// Divides by GB and rounds to two decimals, so 536870912 becomes "0.50 GB". The decimal
        /// separator follows the current culture.
        /// </summary>
        static public string CapacityString(long capacity)
        {
            double c = Convert.ToDouble(capacity);

            c = c / GB;
            return c.ToString("0.00") + " GB";
        }
        
    }
}
