/*
 * Drive and the small types after it are wire records with no encode or decode code of their own:
 * XDRStruct writes and reads their instance fields in declaration order, so moving, adding or
 * removing a field changes the wire layout. Nested fields are written through their own xdrEncode
 * with no tag or length before them. Each XDREnum subclass encodes as its single int, because its
 * named constants are not instance fields. A completed decode replaces every field with a fresh,
 * non-null value.
 */
using System.Runtime.Serialization;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // Drives.

    /// <summary>
    /// A drive.
    /// </summary>
    public class Drive : XDRStruct
    {
        /// <summary>
        /// First item of a Drive on the wire; strings go as a length, UTF-8 bytes and zero padding,
        /// so "" is a single zero int, and a null set later is written the same way.
        /// </summary>
        private string manufacturer = "";
        private string serialNumber = "";
        /// <summary>
        /// A long is two ints, high first: 4294967296 writes 1, then 0. The same holds for both
        /// capacities.
        /// </summary>
        private long manufacturerDate;
        private string productID = "";
        /// <summary>
        /// Bools are one int each, 1 or 0; decoding counts any nonzero int as true.
        /// </summary>
        private bool nonRedundantAccess;
        private bool fdeCapable;
        private bool fdeEnabled;
        private long usableCapacity;
        private long rawCapacity;
        private int spindleSpeed;
        /// <summary>
        /// Fields of non-primitive types are cast to XDRType and written through their own
        /// xdrEncode; a null one is replaced by a new instance for writing.
        /// </summary>
        private InterfaceSpeed currentSpeed = new InterfaceSpeed();
        private LockKeyIDRef lockKeyID = new LockKeyIDRef();
        private bool hotSpare;
        private bool offline;
        private bool hasDegradedChannel;
        private string softwareVersion = "";
        private DrivePfaReason pfaReason = new DrivePfaReason();
        private DriveTypeData interfaceType = new DriveTypeData();
        private PhysicalDriveType phyDriveType = new PhysicalDriveType();
        private PhysicalDriveTypeData phyDriveTypeData = new PhysicalDriveTypeData();

        /// <summary>
        /// Rebuilds a Drive from .NET serialization, looking up each field under keys such as
        /// "Drive.manufacturer"; its place among the fields leaves their order unchanged, since
        /// only fields count.
        /// </summary>
        protected Drive(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Continues the wire order right after phyDriveTypeData, even though it sits below the
        /// constructor.
        /// </summary>
        private DriveRef driveRef = new DriveRef();
        private DriveStatus status = new DriveStatus();
        private Location physicalLocation = new Location();
        private RTRAttributes rtrAttributes = new RTRAttributes();
        private bool available;
        private DriveMediaType driveMediaType = new DriveMediaType();
        private bool fdeLocked;
        private bool pfa;
        private ProtectionInformationCapabilities protectionInformationCapabilities = new ProtectionInformationCapabilities();
        private DriveRef sparedForDriveRef = new DriveRef();
        private VolumeGroupRef currentVolumeGroupRef = new VolumeGroupRef();
        /// <summary>
        /// Opaque bytes: an 8-byte name encodes as a length int plus 8 bytes, 12 bytes in all.
        /// </summary>
        private byte[] worldWideName = new byte[0];
        /// <summary>
        /// A count, then each element encoded by its type; an empty or null array writes just one
        /// zero int. A decoded count larger than the bytes left throws RPCError.
        /// </summary>
        private ObjectReference[] bypassSource = new ObjectReference[0];

        /// <summary>
        /// XDRStruct.read creates decoded objects through Activator.CreateInstance, which needs
        /// this public parameterless constructor when a Drive is read as a field or array element.
        /// </summary>
        public Drive()
        {
        }

        /// <summary>
        /// Copies each field reference, so nested objects and arrays are shared: after
        /// copy.getStatus().setValue(2), the source's status reads 2 too, while a setter on either
        /// replaces only its own field.
        /// </summary>
        public Drive(Drive other) : base(other)
        {
        }

        /// <summary>
        /// Getters hand out the live field objects, not copies; changing one changes what this
        /// Drive encodes.
        /// </summary>
        public virtual DriveRef getDriveRef() { return driveRef; }
        public virtual void setDriveRef(DriveRef value) { driveRef = value; }
        public virtual DriveStatus getStatus() { return status; }
        public virtual void setStatus(DriveStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual RTRAttributes getRtrAttributes() { return rtrAttributes; }
        public virtual void setRtrAttributes(RTRAttributes value) { rtrAttributes = value; }
        public virtual bool getAvailable() { return available; }
        public virtual void setAvailable(bool value) { available = value; }
        public virtual DriveMediaType getDriveMediaType() { return driveMediaType; }
        public virtual void setDriveMediaType(DriveMediaType value) { driveMediaType = value; }
        public virtual bool getFdeLocked() { return fdeLocked; }
        public virtual void setFdeLocked(bool value) { fdeLocked = value; }
        public virtual bool getPfa() { return pfa; }
        public virtual void setPfa(bool value) { pfa = value; }
        public virtual ProtectionInformationCapabilities getProtectionInformationCapabilities() { return protectionInformationCapabilities; }
        public virtual void setProtectionInformationCapabilities(ProtectionInformationCapabilities value) { protectionInformationCapabilities = value; }
        public virtual DriveRef getSparedForDriveRef() { return sparedForDriveRef; }
        public virtual void setSparedForDriveRef(DriveRef value) { sparedForDriveRef = value; }
        public virtual VolumeGroupRef getCurrentVolumeGroupRef() { return currentVolumeGroupRef; }
        public virtual void setCurrentVolumeGroupRef(VolumeGroupRef value) { currentVolumeGroupRef = value; }
        public virtual byte[] getWorldWideName() { return worldWideName; }
        public virtual void setWorldWideName(byte[] value) { worldWideName = value; }
        public virtual ObjectReference[] getBypassSource() { return bypassSource; }
        public virtual void setBypassSource(ObjectReference[] value) { bypassSource = value; }

        public virtual string getManufacturer() { return manufacturer; }
        public virtual void setManufacturer(string value) { manufacturer = value; }
        public virtual string getSerialNumber() { return serialNumber; }
        public virtual void setSerialNumber(string value) { serialNumber = value; }
        public virtual long getManufacturerDate() { return manufacturerDate; }
        public virtual void setManufacturerDate(long value) { manufacturerDate = value; }
        public virtual string getProductID() { return productID; }
        public virtual void setProductID(string value) { productID = value; }
        public virtual bool getNonRedundantAccess() { return nonRedundantAccess; }
        public virtual void setNonRedundantAccess(bool value) { nonRedundantAccess = value; }
        public virtual bool getFdeCapable() { return fdeCapable; }
        public virtual void setFdeCapable(bool value) { fdeCapable = value; }
        public virtual bool getFdeEnabled() { return fdeEnabled; }
        public virtual void setFdeEnabled(bool value) { fdeEnabled = value; }
        public virtual long getUsableCapacity() { return usableCapacity; }
        public virtual void setUsableCapacity(long value) { usableCapacity = value; }
        public virtual long getRawCapacity() { return rawCapacity; }
        public virtual void setRawCapacity(long value) { rawCapacity = value; }
        public virtual int getSpindleSpeed() { return spindleSpeed; }
        public virtual void setSpindleSpeed(int value) { spindleSpeed = value; }
        public virtual InterfaceSpeed getCurrentSpeed() { return currentSpeed; }
        public virtual void setCurrentSpeed(InterfaceSpeed value) { currentSpeed = value; }
        public virtual LockKeyIDRef getLockKeyID() { return lockKeyID; }
        public virtual void setLockKeyID(LockKeyIDRef value) { lockKeyID = value; }
        public virtual bool getHotSpare() { return hotSpare; }
        public virtual void setHotSpare(bool value) { hotSpare = value; }
        public virtual bool getOffline() { return offline; }
        public virtual void setOffline(bool value) { offline = value; }
        public virtual bool getHasDegradedChannel() { return hasDegradedChannel; }
        public virtual void setHasDegradedChannel(bool value) { hasDegradedChannel = value; }
        public virtual string getSoftwareVersion() { return softwareVersion; }
        public virtual void setSoftwareVersion(string value) { softwareVersion = value; }
        public virtual DrivePfaReason getPfaReason() { return pfaReason; }
        public virtual void setPfaReason(DrivePfaReason value) { pfaReason = value; }
        public virtual DriveTypeData getInterfaceType() { return interfaceType; }
        public virtual void setInterfaceType(DriveTypeData value) { interfaceType = value; }
        public virtual PhysicalDriveType getPhyDriveType() { return phyDriveType; }
        public virtual void setPhyDriveType(PhysicalDriveType value) { phyDriveType = value; }
        public virtual PhysicalDriveTypeData getPhyDriveTypeData() { return phyDriveTypeData; }
        public virtual void setPhyDriveTypeData(PhysicalDriveTypeData value) { phyDriveTypeData = value; }

        /// <summary>
        /// Declared last, so it is the final item a Drive writes and reads: one int after
        /// bypassSource.
        /// </summary>
        private bool invalidDriveData;

        public virtual bool getInvalidDriveData() { return invalidDriveData; }
        public virtual void setInvalidDriveData(bool value) { invalidDriveData = value; }
    }

    /// <summary>
    /// The state of a drive.
    /// </summary>
    public class DriveStatus : XDREnum
    {
        /// <summary>
        /// These are named values only: constants are not instance fields, so a DriveStatus still
        /// encodes as one int. A new DriveStatus holds 0, which matches none of these values.
        /// </summary>
        public const int DRIVE_OPTIMAL = 1;
        public const int DRIVE_FAILED = 2;
        public const int DRIVE_REPLACED = 3;
        public const int DRIVE_BYPASSED = 4;
        public const int DRIVE_UNRESPONSIVE = 5;
        public const int DRIVE_REMOVED = 6;
        public const int DRIVE_INCOMPATIBLE = 7;

        /// <summary>
        /// XDRStruct.read uses this constructor to create enum fields before decoding their int.
        /// </summary>
        public DriveStatus()
        {
        }

        /// <summary>
        /// Sets the value directly: new DriveStatus(DriveStatus.DRIVE_FAILED) holds 2.
        /// </summary>
        public DriveStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The medium of a drive.
    /// </summary>
    public class DriveMediaType : XDREnum
    {

        /// <summary>
        /// This class names no values; it encodes as one int, which is 0 when new.
        /// </summary>
        public DriveMediaType()
        {
        }

        public DriveMediaType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The data protection a drive supports.
    /// </summary>
    public class ProtectionInformationCapabilities : XDRStruct
    {
        /// <summary>
        /// The only field, so a ProtectionInformationCapabilities encodes as exactly one int, the
        /// protection type's value.
        /// </summary>
        private ProtectionType protectionType = new ProtectionType();

        public ProtectionInformationCapabilities()
        {
        }

        public virtual ProtectionType getProtectionType() { return protectionType; }
        public virtual void setProtectionType(ProtectionType value) { protectionType = value; }
    }

    /// <summary>
    /// A kind of data protection information.
    /// </summary>
    public class ProtectionType : XDREnum
    {

        public ProtectionType()
        {
        }

        public ProtectionType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// How a drive firmware download is going.
    /// </summary>
    public class DriveFirmwareStatus : XDRStruct
    {
        /// <summary>
        /// Also the only field, so a DriveFirmwareStatus is one int on the wire.
        /// </summary>
        private DriveFirmwareOverallStatus overallStatus = new DriveFirmwareOverallStatus();

        public DriveFirmwareStatus()
        {
        }

        public virtual DriveFirmwareOverallStatus getOverallStatus() { return overallStatus; }
        public virtual void setOverallStatus(DriveFirmwareOverallStatus value) { overallStatus = value; }
    }

    /// <summary>
    /// The overall state of a drive firmware download.
    /// </summary>
    public class DriveFirmwareOverallStatus : XDREnum
    {

        public DriveFirmwareOverallStatus()
        {
        }

        public DriveFirmwareOverallStatus(int value) : base(value)
        {
        }
    }
}
