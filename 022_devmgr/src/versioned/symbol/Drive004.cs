/*
 * Declares small wire records and code tables for drives, controllers and components. The
 * XDRStruct classes each hold one or two fields behind virtual get and set pairs. The XDREnum
 * classes carry named int constants. The plain C# enums and the constant holder take their members
 * from DriveStatus, IOInterfaceType, ComponentType and ObjectReferenceType. No method here calls
 * another, and the types share no state. Every field starts as a fresh object, an empty string or
 * an empty array, so a record that was never filled reads as empty values rather than null.
 */
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // The drive, controller and component details the array client reads beyond the recovery text.

    public class DriveTypeData : XDRStruct
    {
        /// <summary>
        /// Starts as a fresh DriveType, so getDriveType returns an object even before any setter
        /// has run.
        /// </summary>
        private DriveType driveType = new DriveType();

        public virtual DriveType getDriveType() { return driveType; }
        public virtual void setDriveType(DriveType value) { driveType = value; }
    }

    public class PhysicalDriveTypeData : XDRStruct
    {
        /// <summary>
        /// Both parts start as fresh objects, so a PhysicalDriveTypeData that was never filled
        /// still hands out a SATA attributes record whose revision is an empty string.
        /// </summary>
        private PhysicalDriveType phyDriveType = new PhysicalDriveType();
        private SataDriveAttributes sataDriveAttributes = new SataDriveAttributes();

        public virtual PhysicalDriveType getPhyDriveType() { return phyDriveType; }
        public virtual void setPhyDriveType(PhysicalDriveType value) { phyDriveType = value; }
        public virtual SataDriveAttributes getSataDriveAttributes() { return sataDriveAttributes; }
        public virtual void setSataDriveAttributes(SataDriveAttributes value) { sataDriveAttributes = value; }
    }

    public class SataDriveAttributes : XDRStruct
    {
        /// <summary>
        /// An empty string by default, never null until a caller passes null to the setter.
        /// </summary>
        private string ataDiskFwRevision = "";

        public virtual string getAtaDiskFwRevision() { return ataDiskFwRevision; }
        public virtual void setAtaDiskFwRevision(string value) { ataDiskFwRevision = value; }
    }

    /// <summary>
    /// Adds no members to SYMbolRef; being its own type keeps a key reference from being passed
    /// where another kind of reference is expected.
    /// </summary>
    public class LockKeyIDRef : SYMbolRef { }

    /// <summary>
    /// A drive-security key the array knows, by its reference.
    /// </summary>
    public class LockKeyID : XDRStruct
    {
        private LockKeyIDRef lockKeyIDRef = new LockKeyIDRef();
        /// <summary>
        /// Starts as a zero-length array, not null. setLockKeyID stores the caller's array
        /// reference, so later writes to that array show through getLockKeyID.
        /// </summary>
        private byte[] lockKeyID = new byte[0];

        public virtual LockKeyIDRef getLockKeyIDRef() { return lockKeyIDRef; }
        public virtual void setLockKeyIDRef(LockKeyIDRef value) { lockKeyIDRef = value; }
        public virtual byte[] getLockKeyID() { return lockKeyID; }
        public virtual void setLockKeyID(byte[] value) { lockKeyID = value; }
    }

    public class ControllerRedundancyMode : XDREnum
    {
        /// <summary>
        /// Neither constant is zero, so a value other than 1 or 2 matches no name here.
        /// </summary>
        public const int REDUNDANCY_MODE_DUPLEX = 1;
        public const int REDUNDANCY_MODE_SIMPLEX = 2;
    }

    /// <summary>
    /// Whether an Ethernet port's link is up (1) or down.
    /// </summary>
    public class EthernetLinkStatus : XDREnum
    {
    }

    public class IpV6AddressData : XDRStruct
    {
        /// <summary>
        /// Wraps one IpV6Address as a record of its own; the address starts as a fresh object.
        /// </summary>
        private IpV6Address address = new IpV6Address();

        public virtual IpV6Address getAddress() { return address; }
        public virtual void setAddress(IpV6Address value) { address = value; }
    }

    /// <summary>
    /// The state of a device as a volume's status gives it.
    /// </summary>
    public enum DeviceState
    {
        /// <summary>
        /// Numbering starts at 1, so default(DeviceState), which is 0, is none of the four named
        /// states.
        /// </summary>
        DEVSTATE_OPTIMAL = 1,
        DEVSTATE_DEGRADED = 2,
        DEVSTATE_FAILED = 3,
        DEVSTATE_MISSING = 4
    }

    public enum DriveStatusEnum
    {
        optimal = DriveStatus.DRIVE_OPTIMAL,
        failed = DriveStatus.DRIVE_FAILED,
        replaced = DriveStatus.DRIVE_REPLACED,
        bypassed = DriveStatus.DRIVE_BYPASSED,
        unresponsive = DriveStatus.DRIVE_UNRESPONSIVE,
        removed = DriveStatus.DRIVE_REMOVED,
        foreignEnclosure = DriveStatus.DRIVE_INCOMPATIBLE,
        /// <summary>
        /// The only member with a literal value; the six above copy DriveStatus constants, so their
        /// numbers follow that class.
        /// </summary>
        unassigned = 8,
        /// <summary>
        /// Alias names: each has the same value as the member it names, so DRIVE_STATUS_FAILED
        /// equals failed, and Enum.ToString on such a value may give either name.
        /// </summary>
        DRIVE_STATUS_FAILED = failed,
        DRIVE_STATUS_BYPASSED = bypassed,
        DRIVE_STATUS_UNASSIGNED = unassigned
    }

    public static class InterfaceTypeValue
    {
        /// <summary>
        /// const copies of IOInterfaceType values; C# bakes a const into each caller when it is
        /// compiled, so callers see a changed IOInterfaceType value only after they are compiled
        /// again.
        /// </summary>
        public const int _INTERFACE_SCSI = IOInterfaceType.IO_IF_SCSI;
        public const int _INTERFACE_FIBRE = IOInterfaceType.IO_IF_FC;
        public const int _INTERFACE_SATA = IOInterfaceType.IO_IF_SATA;
        public const int _INTERFACE_SAS = IOInterfaceType.IO_IF_SAS;
        public const int _INTERFACE_ISCSI = IOInterfaceType.IO_IF_ISCSI;
        public const int _INTERFACE_IB = IOInterfaceType.IO_IF_IB;
    }

    public enum ComponentTypeEnum
    {
        /// <summary>
        /// The only member, numbered from ComponentType.eType.DRIVE, so the two compare equal once
        /// both are cast to int.
        /// </summary>
        drv = ComponentType.eType.DRIVE
    }

    public enum ObjectReferenceTypeEnum
    {
        /// <summary>
        /// Each member mirrors an ObjectReferenceType constant, so casting one of those ints to
        /// this enum gives the matching name.
        /// </summary>
        symbol = ObjectReferenceType.OBJ_REF_TYPE_SYMBOL,
        controller = ObjectReferenceType.OBJ_REF_TYPE_CONTROLLER,
        typed = ObjectReferenceType.OBJ_REF_TYPE_TYPED
    }
}
