/*
 * Wraps a byte sequence as a value object that compares, hashes and prints by its contents. It is
 * built from a byte array, which is copied, or from a hex string. The text form renders the bytes
 * as hex. Equal contents give equal results from Equals, == and GetHashCode, so two instances with
 * the same bytes act as the same key.
 */
using System;
using System.Linq;
using Utility;

namespace StorageTypeLibrary.Units
{
    public class ByteArray
    {
        private static readonly byte[] EMPTY_ARRAY = new byte[0];
        private byte[] _RefBytes;

        /// <summary>
        /// Returns null instead of throwing when the hex decoder rejects the text with a
        /// FormatException; any other exception type still reaches the caller.
        /// </summary>
        public static ByteArray Parse(string refString)
        {
            try
            {
                return new ByteArray(refString);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// An empty array returns true because no byte differs from zero; callers must pass a
        /// non-null array.
        /// </summary>
        public static bool AllZeroes(byte[] bytes)
        {
            foreach (var b in bytes)
            {
                if (b != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A null argument becomes an empty array. The bytes are copied, so later changes to the
        /// caller's array do not affect this instance.
        /// </summary>
        public ByteArray(byte[] refBytes)
        {
            if (refBytes == null)
            {
                refBytes = EMPTY_ARRAY;
            }
            _RefBytes = new byte[refBytes.Length];
            Array.Copy(refBytes, _RefBytes, refBytes.Length);
        }

        /// <summary>
        /// Decoding is done by GeneralUtilities.HexStringToBytes, and its exceptions reach the
        /// caller; Parse turns a FormatException from it into null.
        /// </summary>
        public ByteArray(string refStr)
        {
            _RefBytes = GeneralUtilities.HexStringToBytes(refStr);
        }

        public override string ToString()
        {
            return Utility.StringUtility.BytesToHexString(_RefBytes);
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, as Value also does, so writing to it
        /// changes this instance's equality and hash.
        /// </summary>
        public byte[] asBytes()
        {
            return _RefBytes;
        }

        /// <summary>
        /// Matches another ByteArray or a raw byte[] with the same contents. The type check is
        /// exact, so a subclass instance or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() == this.GetType())
            {
                return _RefBytes.SequenceEqual(((ByteArray)obj)._RefBytes);
            }
            else if (obj.GetType() == _RefBytes.GetType())
            {
                return _RefBytes.SequenceEqual((byte[])obj);
            }
            return false;
        }

        public static bool operator ==(ByteArray c1, ByteArray c2)
        {
            // This also covers the case where both operands are null.
            if (Object.ReferenceEquals(c1, c2))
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

        public static bool operator !=(ByteArray c1, ByteArray c2)
        {
            return !(c1 == c2);
        }

        /// <summary>
        /// Example: the bytes {1, 2} give (17*31+1)*31+2 = 16370. The unchecked block lets the
        /// value of a long array wrap around instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 17;
            if (_RefBytes != null)
            {
                unchecked
                {
                    foreach (byte b in _RefBytes)
                    {
                        hashCode = (hashCode * 31) + b;
                    }
                }
            }
            return hashCode;
        }

        public int Length
        {
            get
            {
                if (_RefBytes != null)
                {
                    return _RefBytes.Length;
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
            get { return _RefBytes; }
        }
        /// <summary>
        /// True for null, empty or all-zero bytes, so an all-zero value counts as unset just like
        /// an empty one.
        /// </summary>
        public bool IsNull
        {
            get
            {
                return _RefBytes == null || _RefBytes.Length == 0 || AllZeroes(_RefBytes);
            }
        }
    }
}
