/*
 * Pairs a symbol reference with a key identifier as an internal IReferencable whose GUID is the
 * reference's String. A null lock key is an ordinary instance built from empty byte arrays and
 * flagged IsNull, so callers check the flag rather than comparing to null.
 */
using System;
using ManagedSYMbol;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

namespace ManagedSYMbol.Utility.Types
{
    internal class LockKey : IReferencable
    {
        //------------------------------------------------------------------
        // Static constructors
        //------------------------------------------------------------------
        private static readonly byte[] EMPTY_BYTE_ARRAY = new byte[0];

        public static LockKey CreateNullLockKey()
        {
            return new LockKey(new SYMbolReference(EMPTY_BYTE_ARRAY), new ByteArray(EMPTY_BYTE_ARRAY)) { IsNull = true };
        }

        public LockKey(SYMbolReference keyRef, ByteArray lockKeyId)
        {
            KeyID = lockKeyId;
            LockKeyRef = keyRef;
        }

        //------------------------------------------------------------------
        // Properties
        //------------------------------------------------------------------
        public ByteArray KeyID { get; private set; }

        public SYMbolReference LockKeyRef { get; private set; }

        /// <summary>
        /// Only CreateNullLockKey sets this; keys made through the public constructor keep false.
        /// </summary>
        public Boolean IsNull { get; private set; }

        //------------------------------------------------------------------
        // IReferencable methods
        //------------------------------------------------------------------
        public string GUID
        {
            // Reads the reference's String property rather than its cached GUID property.
            get { return LockKeyRef.String; }
        }
    }
}
