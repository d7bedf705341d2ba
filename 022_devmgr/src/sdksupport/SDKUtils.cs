/*
 * Converts a byte array to a lowercase hexadecimal string with no separators, two characters per
 * byte.
 */
using System;
using java.lang;

namespace devmgr.sdksupport
{
    public class SDKUtils : java.lang.Object
    {
        public static string toHexNoSpaces(byte[] barr)
        {
            string[] hexDigits = new string[]{"0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "a", "b", "c", "d", "e", "f"};
            
            StringBuffer stringBuffer = new StringBuffer(2 * barr.Length + 1);
            int i = 0;
            
            while (i < barr.Length)
            {
                byte a = barr[i];
                // The high nibble is written before the low nibble; e.g. 0x3F gives "3" then "f",
                // so the bytes {0x3F, 0x0A} become "3f0a".
                int i1 = a >> 4 & 15;
                stringBuffer.append(hexDigits[i1]);
                int i2 = a & 15;
                stringBuffer.append(hexDigits[i2]);
                i++;
            }
            return stringBuffer.toString();
        }
    }
}
