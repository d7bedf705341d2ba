/*
 * Encrypts and decrypts strings with the platform's default symmetric algorithm, using a fixed key
 * and IV taken as ASCII bytes of the class constants. EncryptString turns UTF-8 text into Base64
 * ciphertext, and DecryptString reverses it. A round trip works only because both methods build
 * the same algorithm, key and IV.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace StorageTypeLibrary.Utility
{
    class EncryptionUtil
    {
        const string KEY = "PLACEHOLDER_KEY_0123456789ABCDEF";
        static string INITIALIZATION_VECTOR = "PLACEHOLDER_IV00";

        public static String DecryptString(string EncryptedText)
        {
            // The input must be valid Base64, or Convert.FromBase64String throws a FormatException
            // before any decryption starts.
            var encoded = Convert.FromBase64String(EncryptedText);

            MemoryStream ms = new MemoryStream();
            SymmetricAlgorithm sa = SymmetricAlgorithm.Create();
            
            byte[] rg = Encoding.ASCII.GetBytes(INITIALIZATION_VECTOR);
            byte[] rgKey = Encoding.ASCII.GetBytes(KEY);
           
            CryptoStream cs = new CryptoStream(ms, sa.CreateDecryptor(rgKey, rg), CryptoStreamMode.Write);
            
            cs.Write(encoded, 0, encoded.Length);
            // Closing the stream flushes the final block and strips padding into ms, so ms must
            // not be read before this call.
            cs.Close();
            
            // UTF-8 is used here to match the encoding EncryptString applies to the clear text.
            String DecryptedText = Encoding.UTF8.GetString(ms.ToArray());
            
            return DecryptedText;
        }

        public static string EncryptString(string ClearText)
        {
            byte[] cleartext = Encoding.UTF8.GetBytes(ClearText);

            SymmetricAlgorithm sa = SymmetricAlgorithm.Create();
            MemoryStream ms = new MemoryStream();

            byte[] rgIV = Encoding.ASCII.GetBytes(INITIALIZATION_VECTOR);
            byte[] rgKey = Encoding.ASCII.GetBytes(KEY);
           
            CryptoStream Encryptor = new CryptoStream(ms, sa.CreateEncryptor(rgKey, rgIV), CryptoStreamMode.Write);
           
            Encryptor.Write(cleartext, 0, cleartext.Length);
            // Close writes the final padded block, so ms holds the complete ciphertext only after
            // this call.
            Encryptor.Close();
           
            // The ciphertext is returned as Base64 so it can be stored as text and passed back to
            // DecryptString.
            return Convert.ToBase64String(ms.ToArray());
        }
    }
}
