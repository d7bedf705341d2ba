/*
 * A value type for a World Wide Name held as bytes, built from a byte array (copied) or a hex
 * string. Equality and hashing go by the byte contents, so WWNs work as hash keys; the hash is
 * computed once on first use and then cached. ToString gives space-separated hex pairs, and
 * ToShortString drops the spaces. The DefaultProperty attribute names String as the default
 * property.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Storage.Terms.Properties;


namespace StorageTypeLibrary.Units
{
    [DefaultProperty("String")]
    public class WWN
    {
        public const string BYTE_SEPARATOR = " ";
        private readonly byte[] _WWNBytes;
        private int? _CalculatedHash;

        /// <summary>
        /// Requires a non-null array. The bytes are copied, so the caller's array can change
        /// afterwards without affecting this WWN.
        /// </summary>
        public WWN(byte[] wwnBytes)
        {
            _WWNBytes = new byte[wwnBytes.Length];
            System.Array.Copy(wwnBytes, _WWNBytes, wwnBytes.Length);
        }

        public WWN(string wwn)
        {
            _WWNBytes = global::Utility.GeneralUtilities.HexStringToBytes(wwn);
        }

        /// <summary>
        /// Unlike ByteArray.IsNull, an all-zero WWN is not null here; only missing or empty bytes
        /// count.
        /// </summary>
        public bool IsNull
        {
            get { return _WWNBytes == null || _WWNBytes.Length == 0; }
        }

        public int Length
        {
            get
            {
                if (_WWNBytes != null)
                {
                    return _WWNBytes.Length;
                }
                return 0;
            }
        }

        public string String
        {
            get { return ToString(); }
        }

        public byte[] Value
        {
            get { return _WWNBytes; }
        }

        /// <summary>
        /// Computes the hash on first read and keeps it, using the same 17/31 scheme as ByteArray.
        /// For example, the single byte 0x10 gives 17*31+16 = 543.
        /// </summary>
        private int CalculatedHash
        {
            get
            {
                if (!_CalculatedHash.HasValue)
                {
                    int hashCode = 17;
                    unchecked
                    {
                        foreach (byte b in _WWNBytes)
                        {
                            hashCode = (hashCode * 31) + b;
                        }
                    }
                    _CalculatedHash = hashCode;

                }
                return _CalculatedHash.Value;
            }
        }

        /// <summary>
        /// Creates an empty WWN whose IsNull is true. Each call makes a new instance, and these
        /// compare equal to each other by content.
        /// </summary>
        public static WWN Null()
        {
            return new WWN(new byte[0] { });
        }

        public static bool operator !=(WWN c1, WWN c2)
        {
            return !(c1 == c2);
        }

        public static bool operator ==(WWN c1, WWN c2)
        {
            if (ReferenceEquals(c1, c2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)c1 == null) || ((object)c2 == null))
            {
                return false;
            }

            return c1.Equals(c2);
        }

        /// <summary>
        /// Returns null when the hex decoder throws a FormatException; other exceptions propagate.
        /// </summary>
        public static WWN Parse(string wwnString)
        {
            try
            {
                return new WWN(wwnString);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, as Value does.
        /// </summary>
        public byte[] asBytes()
        {
            return _WWNBytes;
        }

        /// <summary>
        /// Matches another WWN or a raw byte[] with the same bytes. The type check is exact, so
        /// subclasses and any other type give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() == GetType())
            {
                return _WWNBytes.SequenceEqual(((WWN)obj)._WWNBytes);
            }
            else if (obj.GetType() == _WWNBytes.GetType())
            {
                return _WWNBytes.SequenceEqual((byte[])obj);
            }
            return false;
        }

        /// <summary>
        /// Overriden to get a hash code for the particular value of this object. This allows the WWN class to 
        /// be used in hashing collections.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return CalculatedHash;
        }

        /// <summary>
        /// Example: the bytes 0x20 0x00 give "20 00" from ToString and "2000" here.
        /// </summary>
        public string ToShortString()
        {
            string toString = ToString();
            return toString.Replace(" ", String.Empty);
        }

        public override string ToString()
        {
            return Utility.StringUtility.BytesToHexString(this._WWNBytes);
        }
    }
}
