/*
 * Wraps a reference token as a ByteArray that also serves as an IReferencable. An ObjectReference
 * is reduced to its token bytes by taking the branch that matches its reference type. The bytes go
 * to the base class and are turned into a hex GUID string once, in the constructor.
 */
using ManagedSYMbol;
using ManagedSYMbol.Exceptions;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;
using Storage.Terms.Properties;
using devmgr.versioned.symbol;

namespace ManagedSYMbol.Utility {
    //-------------------------------------------------------------------------
    public class SYMbolReference : ByteArray, IReferencable {
        //----------------------------------------
        // Class Members
        //----------------------------------------
        public static byte[] ObjectReferenceToBytes(ObjectReference ObjRef) {
            switch (ObjRef.getRefType().getValue()) {
                case ObjectReference.TYPE_IO_INTERFACE: return ObjRef.getControllerRef().getRefToken();
                case ObjectReference.TYPE_SYMBOL:       return ObjRef.getSymbolRef().getRefToken();
                case ObjectReference.TYPE_TYPED:        return ObjRef.getTypedReference().getSymbolRef().getRefToken();
                // Any other reference type has no token to extract and is rejected with an
                // exception.
                default:                                throw new SYMbolException(Resources.ERROR_SYMOBJREF_INVALID);
            }
        }

        public static SYMbolReference FromObjectReference(ObjectReference ObjRef) {
            var tmp = ObjectReferenceToBytes(ObjRef);
            return new SYMbolReference(tmp);
        }

        //----------------------------------------
        // Instance members and methods
        //----------------------------------------
        private string _GUID;
        /// <summary>
        /// The GUID is computed once here rather than on each read of the GUID property.
        /// </summary>
        public SYMbolReference(byte[] bytes) : base(bytes) { _GUID = SYMbolUtility.RefToGUID(bytes); }
        public SYMbolReference(devmgr.versioned.symbol.ObjectReference ObjRef) : this(ObjectReferenceToBytes(ObjRef)) { }
        public string GUID { get { return _GUID; } }
    }
}
