using System;
using System.Text;

namespace devmgr.versioned.symbol
{
    /// <summary>
    /// Turns the array's bytes into display text.
    /// </summary>
    public class Convert
    {
        /// <summary>
        /// One byte as two hex digits: 0x0A gives "0A".
        /// </summary>
        public static string toHex(byte value)
        {
            return value.ToString("X2");
        }

        /// <summary>
        /// {0x0A, 0xFF} gives "0AFF".
        /// </summary>
        public static string toHexNoSpaces(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>
        /// {0x0A, 0xFF} gives "0A:FF", the way world-wide names are shown.
        /// </summary>
        public static string toHexWithColonSeparator(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace('-', ':');
        }

        public static int unsignedByteValueToInt(byte value)
        {
            return value;
        }

        /// <summary>
        /// A firmware version: {8, 20, 12, 0} gives "08.20.12.00".
        /// </summary>
        public static string toVersionString(byte[] version)
        {
            return string.Join(".", Array.ConvertAll(version, b => b.ToString("00")));
        }
    }

    /// <summary>
    /// Labels as the array keeps them: UTF-16 big-endian, padded with zeros.
    /// </summary>
    public class UnicodeTranslator
    {
        public static string getString(byte[] bytes)
        {
            return Encoding.BigEndianUnicode.GetString(bytes).TrimEnd('\0');
        }

        public static byte[] getBytes(string text)
        {
            return Encoding.BigEndianUnicode.GetBytes(text);
        }
    }
}
