/*
 * Static text helpers that decode UTF-16 big-endian bytes, render bytes as space-separated hex
 * pairs, and mask the password in a connection string.
 */
using System;
namespace StorageTypeLibrary.Utility
{
    public class StringUtility
    {
        private const string PASSWORD_MATCHING = "Password=";
        private const string PASSWORD_REPLACE = "*****";

        public static string ConvertToString(byte[] bytes)
        {
            return System.Text.Encoding.BigEndianUnicode.GetString(bytes);
        }

        /// <summary>
        /// Example: {0x0A, 0xFF} becomes "0A FF", and an empty array gives an empty string.
        /// </summary>
        public static string BytesToHexString(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-"," ");
        }

        /// <summary>
        /// The match ignores case, but everything from the match to the end is replaced. For
        /// example, "User=a;Password=x;Timeout=5" becomes "User=a;Password=*****".
        /// </summary>
        public static string ScrubPasswordFromConnectionString(string connectionString)
        {
            string newConnectionString = connectionString;
            int pwIndex = connectionString.IndexOf(PASSWORD_MATCHING, StringComparison.OrdinalIgnoreCase);
            if (pwIndex != -1)
            {
                newConnectionString = connectionString.Substring(0, pwIndex) + "Password=" + PASSWORD_REPLACE;
            }
            return newConnectionString;
        }
    }
}
