/*
 * Holds plain data records that describe where a storage component sits, how another object is
 * referred to, what kind of component something is, and whether a replaceable unit can be pulled
 * out. Location nests a TrayRef and an ObjectReference. RTRAttributes and RemovalData each nest an
 * RTRAttributeData, the pair of ready-to-remove flags. ObjectReference is a tagged union: its
 * refType value picks which of three reference types it carries, through the ARMS table. Every
 * field starts as a fresh object, false or zero, so a new record can be read before any setter
 * runs.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // Where a component sits, what holds it, and whether it is ready to be pulled out.

    /// <summary>
    /// Where a component sits: its tray, its slot there, and the component that holds it.
    /// </summary>
    public class Location : XDRStruct
    {
        /// <summary>
        /// Deserialization constructor in the ISerializable pattern. It forwards info and context
        /// to the base, and its own body sets nothing, so trayRef and locationParent keep the fresh
        /// objects from their initializers unless the base fills them.
        /// </summary>
        protected Location(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Starts as a new TrayRef rather than null, so getTrayRef returns an object on a fresh
        /// Location until a caller passes null to setTrayRef.
        /// </summary>
        private TrayRef trayRef = new TrayRef();
        /// <summary>
        /// slot and locationPosition are plain ints that start at 0. Nothing here checks their
        /// range or sign, so any int, negative ones included, is stored as given.
        /// </summary>
        private int slot;
        /// <summary>
        /// The component that holds this one, kept as a tagged reference. Its refType decides which
        /// of the three reference kinds it carries.
        /// </summary>
        private ObjectReference locationParent = new ObjectReference();
        private int locationPosition;

        public Location()
        {
        }

        /// <summary>
        /// The body is empty, so any state taken from other is set by the base constructor, and the
        /// field initializers above supply the rest.
        /// </summary>
        public Location(Location other) : base(other)
        {
        }

        public virtual TrayRef getTrayRef() { return trayRef; }
        /// <summary>
        /// Each setter stores the reference it is given, not a copy, so later changes a caller
        /// makes to that TrayRef also show through this Location.
        /// </summary>
        public virtual void setTrayRef(TrayRef value) { trayRef = value; }
        public virtual int getSlot() { return slot; }
        public virtual void setSlot(int value) { slot = value; }
        public virtual ObjectReference getLocationParent() { return locationParent; }
        public virtual void setLocationParent(ObjectReference value) { locationParent = value; }
        public virtual int getLocationPosition() { return locationPosition; }
        public virtual void setLocationPosition(int value) { locationPosition = value; }
    }

    /// <summary>
    /// What kind of reference an ObjectReference holds.
    /// </summary>
    public class ObjectReferenceType : XDREnum
    {
        /// <summary>
        /// Discriminant values for ObjectReference. ObjectReference.ARMS maps each value to the
        /// reference type it carries, for example 1 to ControllerRef.
        /// </summary>
        public const int OBJ_REF_TYPE_SYMBOL = 0;
        public const int OBJ_REF_TYPE_CONTROLLER = 1;
        public const int OBJ_REF_TYPE_TYPED = 2;

        public ObjectReferenceType()
        {
        }

        public ObjectReferenceType(int value) : base(value)
        {
        }

        /// <summary>
        /// Underscore-prefixed twins of the three constants above, with the same values 0, 1 and 2.
        /// Either spelling gives the same number in a switch label or a lookup.
        /// </summary>
        public const int _OBJ_REF_TYPE_SYMBOL = OBJ_REF_TYPE_SYMBOL, _OBJ_REF_TYPE_CONTROLLER = OBJ_REF_TYPE_CONTROLLER, _OBJ_REF_TYPE_TYPED = OBJ_REF_TYPE_TYPED;
    }

    /// <summary>
    /// A reference to a controller, a typed reference, or a plain one.
    /// </summary>
    public class ObjectReference : SYMbolUnion
    {
        /// <summary>
        /// Maps each discriminant value to its arm type, and armType reads this table. A new arm
        /// needs both a constant in ObjectReferenceType and an entry here, or armType returns null
        /// for it.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { ObjectReferenceType.OBJ_REF_TYPE_SYMBOL, typeof(SYMbolRef) },
            { ObjectReferenceType.OBJ_REF_TYPE_CONTROLLER, typeof(ControllerRef) },
            { ObjectReferenceType.OBJ_REF_TYPE_TYPED, typeof(TypedSYMbolReference) },
        };

        /// <summary>
        /// The discriminant. Within this class it is assigned only by its initializer and by
        /// setRefType.
        /// </summary>
        private ObjectReferenceType refType = new ObjectReferenceType();

        public ObjectReference()
        {
        }

        protected override XDREnum discriminant() { return refType; }
        /// <summary>
        /// Returns the arm type for a discriminant value, or null when the table has no entry. For
        /// example, armType(2) gives TypedSYMbolReference and armType(5) gives null.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual ObjectReferenceType getRefType() { return refType; }
        public virtual void setRefType(ObjectReferenceType value) { refType = value; }
        /// <summary>
        /// Each getter passes armFor the discriminant its arm belongs to, along with the type it
        /// expects back as the type argument.
        /// </summary>
        public virtual SYMbolRef getSymbolRef() { return armFor<SYMbolRef>(ObjectReferenceType.OBJ_REF_TYPE_SYMBOL); }
        public virtual ControllerRef getControllerRef() { return armFor<ControllerRef>(ObjectReferenceType.OBJ_REF_TYPE_CONTROLLER); }
        public virtual TypedSYMbolReference getTypedReference() { return armFor<TypedSYMbolReference>(ObjectReferenceType.OBJ_REF_TYPE_TYPED); }

        /// <summary>
        /// Aliases of the discriminant values. TYPE_IO_INTERFACE has the controller value 1, so it
        /// selects the ControllerRef arm in ARMS.
        /// </summary>
        public const int TYPE_SYMBOL = ObjectReferenceType.OBJ_REF_TYPE_SYMBOL;
        public const int TYPE_IO_INTERFACE = ObjectReferenceType.OBJ_REF_TYPE_CONTROLLER;
        public const int TYPE_TYPED = ObjectReferenceType.OBJ_REF_TYPE_TYPED;
        /// <summary>
        /// The setters pass only the value to setArm, with no discriminant. refType is a separate
        /// field, set through setRefType.
        /// </summary>
        public virtual void setSymbolRef(SYMbolRef value) { setArm(value); }
        public virtual void setControllerRef(ControllerRef value) { setArm(value); }
        public virtual void setTypedReference(TypedSYMbolReference value) { setArm(value); }
    }

    /// <summary>
    /// A reference together with the kind of object it names.
    /// </summary>
    public class TypedSYMbolReference : XDRStruct
    {
        private ComponentType componentType = new ComponentType();
        private SYMbolRef symbolRef = new SYMbolRef();

        public TypedSYMbolReference()
        {
        }

        public virtual ComponentType getComponentType() { return componentType; }
        public virtual void setComponentType(ComponentType value) { componentType = value; }
        public virtual SYMbolRef getSymbolRef() { return symbolRef; }
        public virtual void setSymbolRef(SYMbolRef value) { symbolRef = value; }
    }

    /// <summary>
    /// The kind of a component.
    /// </summary>
    public class ComponentType : XDREnum
    {
        /// <summary>
        /// Only the first three kinds have named int constants. eType below carries these three
        /// plus the rest, up to 29.
        /// </summary>
        public const int COMPONENT_FAN = 1;
        public const int COMPONENT_BATTERY = 2;
        public const int COMPONENT_POWER_SUPPLY = 3;

        public ComponentType()
        {
        }

        public ComponentType(int value) : base(value)
        {
        }

        /// <summary>
        /// A named view of the kind values: casting 11 gives DRIVE and casting 12 gives TRAY. eType
        /// has no member for 0 or for any value above 29, so such values map to no name.
        /// </summary>
        public enum eType
        {
            /// <summary>
            /// The first three members take their values from the constants above, so the two
            /// spellings stay equal. The members run from 1 to 29 with no gaps.
            /// </summary>
            FAN = COMPONENT_FAN, BATTERY = COMPONENT_BATTERY, POWER_SUPPLY = COMPONENT_POWER_SUPPLY, THERMAL_SENSOR = 4, ESM = 5, UPS = 6, MINIHUB = 7,
            GBIC = 8, SFP = 9, CONTROLLER = 10, DRIVE = 11, TRAY = 12, STORAGE_ARRAY = 13, ALARM = 14, CHANNEL_PORT = 15, HOSTBOARD = 16, SUPPORT_CRU = 17,
            INTERCONNECT_CRU = 18, DRAWER = 19, CACHE_BACKUP_DEVICE = 20, PROC_MEM_DIMM = 21, HOST_IO_CARD = 22, IC_SAS_EXPANDER = 23, FIBRE_INTERFACE = 24,
            SAS_INTERFACE = 25, ISCSI_INTERFACE = 26, IB_INTERFACE = 27, ETHERNET_INTERFACE = 28, POWER_FAN_CANISTER = 29
        }
    }

    /// <summary>
    /// Whether a component is ready to remove, and the replaceable unit it is part of.
    /// </summary>
    public class RTRAttributes : XDRStruct
    {
        /// <summary>
        /// The three parts are independent fields. Nothing here ties parentCru to cruType, so
        /// parentCru holds an object whatever cruType says.
        /// </summary>
        private CruType cruType = new CruType();
        private ParentCru parentCru = new ParentCru();
        private RTRAttributeData rtrAttributeData = new RTRAttributeData();

        public RTRAttributes()
        {
        }

        public virtual CruType getCruType() { return cruType; }
        public virtual void setCruType(CruType value) { cruType = value; }
        public virtual ParentCru getParentCru() { return parentCru; }
        public virtual void setParentCru(ParentCru value) { parentCru = value; }
        public virtual RTRAttributeData getRtrAttributeData() { return rtrAttributeData; }
        public virtual void setRtrAttributeData(RTRAttributeData value) { rtrAttributeData = value; }
    }

    /// <summary>
    /// Whether a component is a replaceable unit of its own or part of another.
    /// </summary>
    public class CruType : XDREnum
    {
        /// <summary>
        /// The three values are 0, 1 and 2. No code here checks that a CruType holds one of them.
        /// </summary>
        public const int CRU_TYPE_NONE = 0;
        public const int CRU_TYPE_PARENT = 1;
        public const int CRU_TYPE_SELF = 2;

        public CruType()
        {
        }

        public CruType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The replaceable unit a component is part of.
    /// </summary>
    public class ParentCru : XDRStruct
    {
        /// <summary>
        /// Only the kind of the parent unit is kept here, not a reference to the parent object
        /// itself.
        /// </summary>
        private ComponentType type = new ComponentType();

        public ParentCru()
        {
        }

        public virtual ComponentType getType() { return type; }
        public virtual void setType(ComponentType value) { type = value; }
    }

    /// <summary>
    /// The ready-to-remove state of a replaceable unit.
    /// </summary>
    public class RTRAttributeData : XDRStruct
    {
        /// <summary>
        /// Both flags start false. readyToRemove is stored apart from hasReadyToRemoveIndicator, so
        /// a record can have readyToRemove true while hasReadyToRemoveIndicator is false.
        /// </summary>
        private bool hasReadyToRemoveIndicator;
        private bool readyToRemove;

        public RTRAttributeData()
        {
        }

        public virtual bool getHasReadyToRemoveIndicator() { return hasReadyToRemoveIndicator; }
        public virtual void setHasReadyToRemoveIndicator(bool value) { hasReadyToRemoveIndicator = value; }
        public virtual bool getReadyToRemove() { return readyToRemove; }
        public virtual void setReadyToRemove(bool value) { readyToRemove = value; }
    }

    /// <summary>
    /// How a component is to be replaced.
    /// </summary>
    public class RepairPolicy : XDRStruct
    {
        private RemovalData removalData = new RemovalData();

        public RepairPolicy()
        {
        }

        public virtual RemovalData getRemovalData() { return removalData; }
        public virtual void setRemovalData(RemovalData value) { removalData = value; }
    }

    /// <summary>
    /// What must be ready before a component is removed.
    /// </summary>
    public class RemovalData : XDRStruct
    {
        /// <summary>
        /// This is the same RTRAttributeData type that RTRAttributes uses, but a separate instance.
        /// Setting one does not change the other unless a caller stores the same object in both.
        /// </summary>
        private RTRAttributeData rtrAttributes = new RTRAttributeData();

        public RemovalData()
        {
        }

        public virtual RTRAttributeData getRtrAttributes() { return rtrAttributes; }
        public virtual void setRtrAttributes(RTRAttributeData value) { rtrAttributes = value; }
    }
}
