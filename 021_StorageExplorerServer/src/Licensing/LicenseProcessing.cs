using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Storage.Terms.Resources;
using StorageExplorerServer;
using Utility;

namespace Licensing
{
    /// <summary>
    /// The licence of an array: the key stored for the array's safe ID in the License table (hex text),
    /// and the encrypted expiration timestamps kept with the array.
    /// A key is the text "&lt;safe ID&gt;:&lt;days&gt;" followed by its RSA (SHA-256, PKCS#1) signature of
    /// <see cref="SIGNATURE_LENGTH"/> bytes, checked here with the issuer's public key; only the issuer can make one.
    /// </summary>
    public static class LicenseProcessing
    {
        private const int SIGNATURE_LENGTH = 256;
        private const string TIME_FORMAT = "yyyyMMddHHmmss";
        private const string SELECT_NONCE = "SELECT Nonce FROM dbo.Storage_Device WHERE Storage_Device_ID = @id";

        private static readonly RSAParameters ISSUER = new RSAParameters
        {
            Modulus = Convert.FromBase64String(
                "n3nOVL99Crq0uIuWgPTZyYyVP09uenM+lG0uaKo+aYwmWaricIlV931/BusqwGR3XTgaT9dm5bGPDtngdRnsVa8l0ADu803PxUCSuTVMyj3PXP8R6dwhyFeRpYoctB3/" +
                "JNohjpYlx1Ei8VvalEAQ4mZXO1OKPgkUVEyhoeEKxilJqcVJl1B6JXnk59BVyeExnTK4rRdzhy6GWvfYp+BXgZ8Z/ENwLU4HZOcUhsU82jIdcIaHJ7x07/L4CVU1hODj" +
                "x691tkuPlYKxoxtwTYni2YQy37Xvf78GN1NuaYPXe3eNEEZcJZdXnNPINHwARYq/LvUnvj6wojb2OCcAvByRww=="),
            Exponent = new byte[] { 1, 0, 1 }
        };

        private static Logger.ILogger Logger
        {
            get { return EnvironmentSettings.ServerLogger; }
        }

        /// <summary>True when the License table holds a valid key for the array's safe ID and, once the array
        /// is stored, its expiration time has not passed.</summary>
        public static bool IsLicensed(SqlConnection conn, string arrayWwn, string safeId, string ipAddress)
        {
            int keyId = GetLicenseKeyIdFromDB(conn, safeId);
            if (keyId <= 0)
            {
                Logger.Info("No license key for the array {0} ({1}, {2})", arrayWwn, safeId, ipAddress);
                return false;
            }
            byte[] key = GetLicenseKeyFromDB(conn, safeId, keyId);
            if (key == null || !IsValidKey(key, safeId))
            {
                Logger.Info("The license key of the array {0} ({1}, {2}) is not valid", arrayWwn, safeId, ipAddress);
                return false;
            }
            return true;
        }

        /// <summary>The check of <see cref="IsLicensed"/> for an array already stored (its Storage_Device row):
        /// a valid key, and an expiration time that has not passed.</summary>
        public static bool IsLicensedQuick(SqlConnection conn, string arrayWwn, string storageDeviceId, string ipAddress)
        {
            var keyIds = SqlCommon.GetSqlQuery(conn, string.Format(DatabaseStrings.SELECT_LCNSKEYID_IN_STRGDEVICE_BY_WWN, arrayWwn.Replace("'", "''")),
                                               new System.Collections.Generic.List<string> { DatabaseStrings.FIELD_LICENSEKEYID }, false);
            int keyId;
            if (keyIds.Count == 0 || !int.TryParse(keyIds[0], out keyId))
                return false;
            var safeIds = SqlCommon.GetSqlQuery(conn, string.Format(DatabaseStrings.SELECT_SAFEID_IN_LICENSEKEY_BY_LCNSEKEYID, keyId),
                                                new System.Collections.Generic.List<string> { DatabaseStrings.FIELD_SAFEID }, false);
            if (safeIds.Count == 0 || !IsLicensed(conn, arrayWwn, safeIds[0], ipAddress))
                return false;
            byte[] nonce;
            using (var command = new SqlCommand(SELECT_NONCE, conn))
            {
                command.Parameters.AddWithValue("@id", storageDeviceId);
                nonce = command.ExecuteScalar() as byte[];
            }
            return nonce != null && GetExpirationTime(nonce, safeIds[0]) > DateTime.UtcNow;
        }

        /// <returns>the License_Key_ID stored for the safe ID, or -1.</returns>
        public static int GetLicenseKeyIdFromDB(SqlConnection conn, string safeId)
        {
            var ids = SqlCommon.GetSqlQuery(conn, string.Format(DatabaseStrings.SELECT_LICENSEKEYID_BY_SAFEID, safeId.Replace("'", "''")),
                                            new System.Collections.Generic.List<string> { DatabaseStrings.FIELD_LICENSEKEYID }, false);
            int id;
            return ids.Count > 0 && int.TryParse(ids[0], out id) ? id : -1;
        }

        /// <returns>the key's bytes, or null when the row holds no key.</returns>
        public static byte[] GetLicenseKeyFromDB(SqlConnection conn, string safeId, int keyId)
        {
            var keys = SqlCommon.GetSqlQuery(conn, string.Format(DatabaseStrings.SELECT_LICENSEKEY_BY_SAFE_ID_AMD_LCNSKEYID, ServerConstants.q(safeId), keyId),
                                             new System.Collections.Generic.List<string> { DatabaseStrings.FIELD_LICENSEKEY }, false);
            if (keys.Count == 0 || string.IsNullOrEmpty(keys[0]))
                return null;
            try
            {
                return GeneralUtilities.HexStringToBytes(keys[0]);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <returns>the array password stored with the key, or an empty string.</returns>
        public static string GetPassword(SqlConnection conn, int keyId)
        {
            var passwords = SqlCommon.GetSqlQuery(conn, string.Format(DatabaseStrings.SELECT_CONTROLLERPWD_IN_STRGDVC_BY_LCNSEKEYID, keyId),
                                                  new System.Collections.Generic.List<string> { DatabaseStrings.FIELD_CONTROLLERPWD }, false);
            return passwords.Count > 0 ? passwords[0] : string.Empty;
        }

        /// <returns>the days the key grants (the key must have passed <see cref="IsLicensed"/>).</returns>
        public static int GetKeyDuration(byte[] key)
        {
            string payload = Encoding.UTF8.GetString(key, 0, key.Length - SIGNATURE_LENGTH);
            return int.Parse(payload.Substring(payload.LastIndexOf(':') + 1), CultureInfo.InvariantCulture);
        }

        public static string FormatTime(DateTime time)
        {
            return time.ToUniversalTime().ToString(TIME_FORMAT, CultureInfo.InvariantCulture);
        }

        /// <summary>The time <paramref name="days"/> days from now, encrypted with <paramref name="key"/>.</summary>
        public static byte[] GenerateEncryptedTimestamp(int days, string key)
        {
            return GenerateEncryptedTimestamp(FormatTime(DateTime.UtcNow.AddDays(days)), key);
        }

        /// <summary>The time text (<see cref="FormatTime"/>) encrypted with AES under the key text.</summary>
        public static byte[] GenerateEncryptedTimestamp(string time, string key)
        {
            using (var aes = Cipher(key))
            using (var encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.ASCII.GetBytes(time);
                return encryptor.TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        /// <exception cref="CryptographicException">the bytes were not encrypted with this key.</exception>
        public static DateTime GetExpirationTime(byte[] encryptedTime, string key)
        {
            using (var aes = Cipher(key))
            using (var decryptor = aes.CreateDecryptor())
            {
                string time = Encoding.ASCII.GetString(decryptor.TransformFinalBlock(encryptedTime, 0, encryptedTime.Length));
                return DateTime.SpecifyKind(DateTime.ParseExact(time, TIME_FORMAT, CultureInfo.InvariantCulture), DateTimeKind.Utc);
            }
        }

        private static bool IsValidKey(byte[] key, string safeId)
        {
            if (key.Length <= SIGNATURE_LENGTH)
                return false;
            int payloadLength = key.Length - SIGNATURE_LENGTH;
            string payload = Encoding.UTF8.GetString(key, 0, payloadLength);
            int days;
            if (!payload.StartsWith(safeId + ":", StringComparison.OrdinalIgnoreCase) ||
                !int.TryParse(payload.Substring(safeId.Length + 1), NumberStyles.None, CultureInfo.InvariantCulture, out days))
                return false;
            byte[] signature = new byte[SIGNATURE_LENGTH];
            Buffer.BlockCopy(key, payloadLength, signature, 0, SIGNATURE_LENGTH);
            using (var rsa = new RSACryptoServiceProvider())
            using (var sha = SHA256.Create())
            {
                rsa.ImportParameters(ISSUER);
                return rsa.VerifyHash(sha.ComputeHash(key, 0, payloadLength), CryptoConfig.MapNameToOID("SHA256"), signature);
            }
        }

        private static Aes Cipher(string key)
        {
            var aes = Aes.Create();
            using (var sha = SHA256.Create())
            using (var md5 = MD5.Create())
            {
                byte[] keyBytes = Encoding.UTF8.GetBytes(key);
                aes.Key = sha.ComputeHash(keyBytes);
                aes.IV = md5.ComputeHash(keyBytes);
            }
            return aes;
        }
    }
}
