using System;
using System.Globalization;
using System.Net;
using Storage.Terms.Properties;

namespace Utility
{
    /// <summary>
    /// Conversions shared by the storage libraries.
    /// </summary>
    public static class GeneralUtilities
    {
        private static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// True for the Unix epoch, which the arrays report for a time that was never set.
        /// </summary>
        public static bool isAtEpochStart(DateTime dateTime)
        {
            return dateTime.ToUniversalTime() == EPOCH || dateTime == EPOCH;
        }

        /// <summary>
        /// The time the arrays give as seconds since the Unix epoch, in local time.
        /// </summary>
        public static DateTime UnixSecondsToDateTime(this long seconds)
        {
            return EPOCH.AddSeconds(seconds).ToLocalTime();
        }

        /// <summary>
        /// {0x0A, 0xFF} gives "0AFF".
        /// </summary>
        public static string ConvertToHexString(byte[] bytes)
        {
            return ConvertToHexString(bytes, string.Empty);
        }

        /// <summary>
        /// {0x0A, 0xFF} with separator " " gives "0A FF".
        /// </summary>
        public static string ConvertToHexString(byte[] bytes, string separator)
        {
            return BitConverter.ToString(bytes).Replace("-", separator);
        }

        /// <summary>
        /// One line per entry, "name[key] = value"; a null formatter writes the value's ToString().
        /// </summary>
        public static string HashToString(string name, System.Collections.IDictionary table, Func<object, string> formatValue)
        {
            var text = new System.Text.StringBuilder();
            foreach (System.Collections.DictionaryEntry entry in table)
            {
                text.AppendLine(string.Format("{0}[{1}] = {2}", name, entry.Key, formatValue == null ? entry.Value : formatValue(entry.Value)));
            }
            return text.ToString();
        }

        /// <summary>
        /// The entries of both dictionaries; a key in both gets combine(first's value, second's value).
        /// </summary>
        public static System.Collections.Generic.Dictionary<TKey, TValue> CombineDictionaries<TKey, TValue>(
            System.Collections.Generic.IDictionary<TKey, TValue> first, System.Collections.Generic.IDictionary<TKey, TValue> second,
            Func<TValue, TValue, TValue> combine)
        {
            var combined = new System.Collections.Generic.Dictionary<TKey, TValue>(first);
            foreach (var entry in second)
            {
                TValue value;
                combined[entry.Key] = combined.TryGetValue(entry.Key, out value) ? combine(value, entry.Value) : entry.Value;
            }
            return combined;
        }

        /// <summary>
        /// A label as the arrays store it: UTF-16 big-endian, padded with zeros.
        /// </summary>
        public static string ConvertToString(this byte[] bytes)
        {
            return System.Text.Encoding.BigEndianUnicode.GetString(bytes).TrimEnd('\0');
        }

        /// <summary>
        /// A firmware version as the arrays give it: {8, 20, 12, 0} gives "08.20.12.00".
        /// </summary>
        public static string ConvertToVersionString(byte[] version)
        {
            return string.Join(".", Array.ConvertAll(version, b => b.ToString("00")));
        }

        /// <summary>
        /// The exception's type and message, those of its inner exceptions, then its stack.
        /// </summary>
        public static string GetExceptionText(Exception exception)
        {
            var text = new System.Text.StringBuilder();
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                text.AppendLine(e.GetType().FullName + ": " + e.Message);
            }
            return text.Append(exception.StackTrace).ToString();
        }

        public static byte[] appendBytes(byte[][] parts)
        {
            var all = new System.Collections.Generic.List<byte>();
            foreach (byte[] part in parts)
            {
                all.AddRange(part);
            }
            return all.ToArray();
        }

        /// <summary>
        /// "0A FF", "0AFF" and "0x0AFF" all give {0x0A, 0xFF}. Anything else throws FormatException.
        /// </summary>
        public static byte[] HexStringToBytes(this string hex)
        {
            string digits = hex.Replace(" ", string.Empty);
            if (digits.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                digits = digits.Substring(2);
            }
            if (digits.Length % 2 != 0)
            {
                throw new FormatException(Resources.ERR_STRING_TO_BYTEARRAY_FORMAT);
            }
            var bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(digits.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    throw new FormatException(Resources.ERR_STRING_TO_BYTEARRAY_FORMAT);
                }
            }
            return bytes;
        }
    }

    public static class NetUtilities
    {
        public static string IPAddressToString(IPAddress address)
        {
            return address == null ? Resources.VAL_NOT_AVAILABLE : address.ToString();
        }
    }
}
