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
