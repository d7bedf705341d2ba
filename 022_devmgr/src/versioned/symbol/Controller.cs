/*
 * Declares the XDR wire types for a controller and the parts it reports: cache and processor
 * memory modules, cache backup devices, host boards, I/O, network and channel ports, and drive
 * channels. The structure classes derive from XDRStruct, which encodes and decodes their instance
 * fields by reflection in declaration order, base class first, so the order of field declarations
 * is the wire layout. The enum classes inherit XDREnum's single int and add only constants. The
 * union classes pair a discriminant enum field with a static ARMS map from its value to an arm
 * class, exposed through the discriminant, armType and armFor overrides of SYMbolUnion.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // Controllers, their components and their interfaces.

    /// <summary>
    /// A controller of the array.
    /// </summary>
    public class Controller : XDRStruct
    {
        /// <summary>
        /// These six fields are declared before controllerRef, and fields are ordered by metadata
        /// token, so they go on the wire first: partNumber, manufacturer, manufacturerDate,
        /// bootTime, appVersion, modelName, then controllerRef onward. Moving a field declaration
        /// moves it on the wire; the getters and setters can be moved freely.
        /// </summary>
        private string partNumber = "";
        private string manufacturer = "";
        /// <summary>
        /// A long is written as two ints, high word first, 8 bytes in all: 0x0000000100000002 goes
        /// out as 00 00 00 01 00 00 00 02.
        /// </summary>
        private long manufacturerDate;
        private long bootTime;
        /// <summary>
        /// A string is written as UTF-8 opaque data: a 4-byte length, the bytes, then zero padding
        /// to a multiple of four. The empty default costs four zero bytes; "ABCDE" costs 4 + 5 + 3
        /// padding = 12 bytes.
        /// </summary>
        private string appVersion = "";
        private string modelName = "";

        /// <summary>
        /// The .NET deserialization constructor: the field initializers run first, then XDRStruct
        /// overwrites every wire field from the entry keyed by declaring type and field name, such
        /// as "Controller.partNumber". An entry that is absent makes SerializationInfo.GetValue
        /// throw.
        /// </summary>
        protected Controller(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Nested structures start as fresh default instances, so the getters of a new Controller
        /// never return null. Encoding would also accept a null here and write a default instance
        /// in its place.
        /// </summary>
        private ControllerRef controllerRef = new ControllerRef();
        private ControllerStatus status = new ControllerStatus();
        private Location physicalLocation = new Location();
        private RTRAttributes rtrAttributes = new RTRAttributes();
        private string boardID = "";
        private string boardSubmodelID = "";
        /// <summary>
        /// A bool is one XDR int, 1 for true and 0 for false.
        /// </summary>
        private bool submodelSupported;
        private int cacheMemorySize;
        private int physicalCacheMemorySize;
        private string oemPartNumber = "";
        private string serialNumber = "";
        /// <summary>
        /// Arrays are variable-length XDR arrays: a 4-byte element count, then each element by its
        /// own encoding. An empty array costs four bytes. Decoding rejects a negative count, or one
        /// above remaining(), with RPCError "GARBAGE_ARGS" before allocating.
        /// </summary>
        private IOInterfaceTypeData[] hostInterfaces = new IOInterfaceTypeData[0];
        private IOInterfaceTypeData[] driveInterfaces = new IOInterfaceTypeData[0];
        private NetInterfaceTypeData[] netInterfaces = new NetInterfaceTypeData[0];

        /// <summary>
        /// Keep this public parameterless constructor: XDRStruct.read builds a nested value with
        /// Activator.CreateInstance before decoding into it, and write does the same for a null
        /// field, whenever this type is a field or array element of another structure.
        /// </summary>
        public Controller()
        {
        }

        /// <summary>
        /// A shallow copy: each field of other whose declaring class this object is also an
        /// instance of is copied by reference. The copy therefore shares controllerRef, status, the
        /// interface arrays and the other nested objects with the original. The fresh objects from
        /// the field initializers are overwritten.
        /// </summary>
        public Controller(Controller other) : base(other)
        {
        }

        /// <summary>
        /// Setters keep the reference they are given, null included. A null field still encodes as
        /// an empty or default value, but its getter then returns null.
        /// </summary>
        public virtual ControllerRef getControllerRef() { return controllerRef; }
        public virtual void setControllerRef(ControllerRef value) { controllerRef = value; }
        public virtual ControllerStatus getStatus() { return status; }
        public virtual void setStatus(ControllerStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual RTRAttributes getRtrAttributes() { return rtrAttributes; }
        public virtual void setRtrAttributes(RTRAttributes value) { rtrAttributes = value; }
        public virtual string getBoardID() { return boardID; }
        public virtual void setBoardID(string value) { boardID = value; }
        public virtual string getBoardSubmodelID() { return boardSubmodelID; }
        public virtual void setBoardSubmodelID(string value) { boardSubmodelID = value; }
        public virtual bool getSubmodelSupported() { return submodelSupported; }
        public virtual void setSubmodelSupported(bool value) { submodelSupported = value; }
        public virtual int getCacheMemorySize() { return cacheMemorySize; }
        public virtual void setCacheMemorySize(int value) { cacheMemorySize = value; }
        public virtual int getPhysicalCacheMemorySize() { return physicalCacheMemorySize; }
        public virtual void setPhysicalCacheMemorySize(int value) { physicalCacheMemorySize = value; }
        public virtual string getOemPartNumber() { return oemPartNumber; }
        public virtual void setOemPartNumber(string value) { oemPartNumber = value; }
        public virtual string getSerialNumber() { return serialNumber; }
        public virtual void setSerialNumber(string value) { serialNumber = value; }
        /// <summary>
        /// Returns the array itself, not a copy, so changing an element changes this controller.
        /// </summary>
        public virtual IOInterfaceTypeData[] getHostInterfaces() { return hostInterfaces; }
        public virtual void setHostInterfaces(IOInterfaceTypeData[] value) { hostInterfaces = value; }
        public virtual IOInterfaceTypeData[] getDriveInterfaces() { return driveInterfaces; }
        public virtual void setDriveInterfaces(IOInterfaceTypeData[] value) { driveInterfaces = value; }
        public virtual NetInterfaceTypeData[] getNetInterfaces() { return netInterfaces; }
        public virtual void setNetInterfaces(NetInterfaceTypeData[] value) { netInterfaces = value; }

        public virtual string getPartNumber() { return partNumber; }
        public virtual void setPartNumber(string value) { partNumber = value; }
        public virtual string getManufacturer() { return manufacturer; }
        public virtual void setManufacturer(string value) { manufacturer = value; }
        public virtual long getManufacturerDate() { return manufacturerDate; }
        public virtual void setManufacturerDate(long value) { manufacturerDate = value; }
        public virtual long getBootTime() { return bootTime; }
        public virtual void setBootTime(long value) { bootTime = value; }
        public virtual string getAppVersion() { return appVersion; }
        public virtual void setAppVersion(string value) { appVersion = value; }
        public virtual string getModelName() { return modelName; }
        public virtual void setModelName(string value) { modelName = value; }
    }

    /// <summary>
    /// The state of a controller.
    /// </summary>
    public class ControllerStatus : XDREnum
    {
        /// <summary>
        /// A ControllerStatus made by the parameterless constructor holds 0, which is
        /// CONTROLLER_UNKNOWN. Decoding keeps whatever int arrives; nothing here limits it to these
        /// eight values.
        /// </summary>
        public const int CONTROLLER_UNKNOWN = 0;
        public const int CONTROLLER_OPTIMAL = 1;
        /// <summary>
        /// These const members are static, and fieldsOf takes instance fields only, so they never
        /// reach the wire. A ControllerStatus encodes as XDREnum's one value int: CONTROLLER_FAILED
        /// goes out as 00 00 00 02.
        /// </summary>
        public const int CONTROLLER_FAILED = 2;
        public const int CONTROLLER_REMOVED = 3;
        public const int CONTROLLER_RPA_PAR_ERROR = 4;
        public const int CONTROLLER_SERVICE_MODE = 5;
        public const int CONTROLLER_SUSPENDED = 6;
        public const int CONTROLLER_DEGRADED = 7;

        public ControllerStatus()
        {
        }

        public ControllerStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A controller of a given array, as bindToController takes it.
    /// </summary>
    public class ControllerDescriptor : XDRStruct
    {
        /// <summary>
        /// On the wire: controllerRef, then saId, each through its own encoding.
        /// </summary>
        private ControllerRef controllerRef = new ControllerRef();
        private SAIdentifier saId = new SAIdentifier();

        public ControllerDescriptor()
        {
        }

        public virtual ControllerRef getControllerRef() { return controllerRef; }
        public virtual void setControllerRef(ControllerRef value) { controllerRef = value; }
        public virtual SAIdentifier getSaId() { return saId; }
        public virtual void setSaId(SAIdentifier value) { saId = value; }
    }

    /// <summary>
    /// A device that holds the cache contents while power is lost.
    /// </summary>
    public class CacheBackupDevice : XDRStruct
    {
        /// <summary>
        /// Keys here follow the same scheme, such as "CacheBackupDevice.backupDeviceRef"; each
        /// nested object is stored whole under its own key.
        /// </summary>
        protected CacheBackupDevice(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef backupDeviceRef = new ComponentRef();
        private CacheBackupDeviceStatus backupDeviceStatus = new CacheBackupDeviceStatus();
        private CacheBackupDeviceType backupDeviceType = new CacheBackupDeviceType();
        /// <summary>
        /// On the wire this int sits between backupDeviceType and parentController, in declaration
        /// order. No range is checked for it.
        /// </summary>
        private int backupDeviceControllerSlot;
        private ControllerRef parentController = new ControllerRef();
        private Location physicalLocation = new Location();

        public CacheBackupDevice()
        {
        }

        /// <summary>
        /// Shallow, as for Controller: the copy shares the nested refs, status, type and location
        /// objects with other.
        /// </summary>
        public CacheBackupDevice(CacheBackupDevice other) : base(other)
        {
        }

        public virtual ComponentRef getBackupDeviceRef() { return backupDeviceRef; }
        public virtual void setBackupDeviceRef(ComponentRef value) { backupDeviceRef = value; }
        public virtual CacheBackupDeviceStatus getBackupDeviceStatus() { return backupDeviceStatus; }
        public virtual void setBackupDeviceStatus(CacheBackupDeviceStatus value) { backupDeviceStatus = value; }
        public virtual CacheBackupDeviceType getBackupDeviceType() { return backupDeviceType; }
        public virtual void setBackupDeviceType(CacheBackupDeviceType value) { backupDeviceType = value; }
        public virtual int getBackupDeviceControllerSlot() { return backupDeviceControllerSlot; }
        public virtual void setBackupDeviceControllerSlot(int value) { backupDeviceControllerSlot = value; }
        public virtual ControllerRef getParentController() { return parentController; }
        public virtual void setParentController(ControllerRef value) { parentController = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
    }

    /// <summary>
    /// The state of a cache backup device.
    /// </summary>
    public class CacheBackupDeviceStatus : XDREnum
    {
        /// <summary>
        /// 0 is both CACHE_BACKUP_DEVICE_UNKNOWN and the value of a status made by the
        /// parameterless constructor.
        /// </summary>
        public const int CACHE_BACKUP_DEVICE_UNKNOWN = 0;
        public const int CACHE_BACKUP_DEVICE_OPTIMAL = 1;
        public const int CACHE_BACKUP_DEVICE_FAILED = 2;
        public const int CACHE_BACKUP_DEVICE_REMOVED = 3;
        public const int CACHE_BACKUP_DEVICE_WRITE_PROTECTED = 4;

        public CacheBackupDeviceStatus()
        {
        }

        public CacheBackupDeviceStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The kind of a cache backup device.
    /// </summary>
    public class CacheBackupDeviceType : XDREnum
    {
        public const int CACHE_BACKUP_DEVICE_TYPE_UNKNOWN = 0;
        /// <summary>
        /// A new CacheBackupDeviceType holds 0, TYPE_UNKNOWN, until it is set or decoded.
        /// </summary>
        public const int CACHE_BACKUP_DEVICE_TYPE_USB_FLASH = 1;

        public CacheBackupDeviceType()
        {
        }

        public CacheBackupDeviceType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A memory module of the data cache.
    /// </summary>
    public class CacheMemoryDimm : XDRStruct
    {
        protected CacheMemoryDimm(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef cacheMemoryDimmRef = new ComponentRef();
        /// <summary>
        /// Starts at 0, which none of CacheMemoryDimmStatus's named values uses.
        /// </summary>
        private CacheMemoryDimmStatus status = new CacheMemoryDimmStatus();
        private Location physicalLocation = new Location();

        public CacheMemoryDimm()
        {
        }

        public CacheMemoryDimm(CacheMemoryDimm other) : base(other)
        {
        }

        public virtual ComponentRef getCacheMemoryDimmRef() { return cacheMemoryDimmRef; }
        public virtual void setCacheMemoryDimmRef(ComponentRef value) { cacheMemoryDimmRef = value; }
        public virtual CacheMemoryDimmStatus getStatus() { return status; }
        public virtual void setStatus(CacheMemoryDimmStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
    }

    /// <summary>
    /// The state of a cache memory module.
    /// </summary>
    public class CacheMemoryDimmStatus : XDREnum
    {
        /// <summary>
        /// The named values start at 1, so 0, a new instance's value, matches none of them.
        /// </summary>
        public const int CACHE_MEMORY_DIMM_OPTIMAL = 1;
        public const int CACHE_MEMORY_DIMM_EMPTY = 2;
        public const int CACHE_MEMORY_DIMM_FAILED = 3;

        public CacheMemoryDimmStatus()
        {
        }

        public CacheMemoryDimmStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A memory module of a controller's processor.
    /// </summary>
    public class ProcessorMemoryDimm : XDRStruct
    {
        protected ProcessorMemoryDimm(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef processorMemoryDimmRef = new ComponentRef();
        /// <summary>
        /// Starts at 0, which none of ProcessorMemoryDimmStatus's named values uses.
        /// </summary>
        private ProcessorMemoryDimmStatus status = new ProcessorMemoryDimmStatus();
        private Location physicalLocation = new Location();

        public ProcessorMemoryDimm()
        {
        }

        public ProcessorMemoryDimm(ProcessorMemoryDimm other) : base(other)
        {
        }

        public virtual ComponentRef getProcessorMemoryDimmRef() { return processorMemoryDimmRef; }
        public virtual void setProcessorMemoryDimmRef(ComponentRef value) { processorMemoryDimmRef = value; }
        public virtual ProcessorMemoryDimmStatus getStatus() { return status; }
        public virtual void setStatus(ProcessorMemoryDimmStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
    }

    /// <summary>
    /// The state of a processor memory module.
    /// </summary>
    public class ProcessorMemoryDimmStatus : XDREnum
    {
        /// <summary>
        /// As for the cache modules, the named values start at 1 and 0 has no name.
        /// </summary>
        public const int PROCESSOR_MEMORY_DIMM_OPTIMAL = 1;
        public const int PROCESSOR_MEMORY_DIMM_EMPTY = 2;
        public const int PROCESSOR_MEMORY_DIMM_FAILED = 3;

        public ProcessorMemoryDimmStatus()
        {
        }

        public ProcessorMemoryDimmStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A host interface card of a controller.
    /// </summary>
    public class HostBoard : XDRStruct
    {
        protected HostBoard(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Wire order: hostBoardRef, parentController, physicalLocation, status, type, then
        /// hostBoardControllerSlot last.
        /// </summary>
        private ComponentRef hostBoardRef = new ComponentRef();
        private ControllerRef parentController = new ControllerRef();
        private Location physicalLocation = new Location();
        private HostBoardStatus status = new HostBoardStatus();
        /// <summary>
        /// A field named type; it is a HostBoardType and encodes as one int.
        /// </summary>
        private HostBoardType type = new HostBoardType();
        private int hostBoardControllerSlot;

        public HostBoard()
        {
        }

        public HostBoard(HostBoard other) : base(other)
        {
        }

        public virtual ComponentRef getHostBoardRef() { return hostBoardRef; }
        public virtual void setHostBoardRef(ComponentRef value) { hostBoardRef = value; }
        public virtual ControllerRef getParentController() { return parentController; }
        public virtual void setParentController(ControllerRef value) { parentController = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual HostBoardStatus getStatus() { return status; }
        public virtual void setStatus(HostBoardStatus value) { status = value; }
        public virtual HostBoardType getType() { return type; }
        public virtual void setType(HostBoardType value) { type = value; }
        public virtual int getHostBoardControllerSlot() { return hostBoardControllerSlot; }
        public virtual void setHostBoardControllerSlot(int value) { hostBoardControllerSlot = value; }
    }

    /// <summary>
    /// The state of a host interface card.
    /// </summary>
    public class HostBoardStatus : XDREnum
    {

        /// <summary>
        /// HostBoardStatus names no values; whatever int arrives is kept as it is.
        /// </summary>
        public HostBoardStatus()
        {
        }

        public HostBoardStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The kind of a host interface card.
    /// </summary>
    public class HostBoardType : XDREnum
    {

        /// <summary>
        /// HostBoardType also names no values; it encodes as one int like every XDREnum.
        /// </summary>
        public HostBoardType()
        {
        }

        public HostBoardType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The kind of an I/O interface.
    /// </summary>
    public class IOInterfaceType : XDREnum
    {
        /// <summary>
        /// No value here is 0, so a new IOInterfaceType, which holds 0, names no kind.
        /// </summary>
        public const int IO_IF_SCSI = 1;
        public const int IO_IF_FC = 2;
        public const int IO_IF_SATA = 3;
        public const int IO_IF_SAS = 4;
        public const int IO_IF_ISCSI = 5;
        public const int IO_IF_IB = 6;

        public IOInterfaceType()
        {
        }

        public IOInterfaceType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// An I/O interface of a controller, by kind.
    /// </summary>
    public class IOInterfaceTypeData : SYMbolUnion
    {
        /// <summary>
        /// Maps each discriminant value to the class of its arm. IO_IF_SCSI, value 1, has no entry,
        /// so armType returns null for it, as for any value outside the map, 0 included.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { IOInterfaceType.IO_IF_FC, typeof(FibreInterface) },
            { IOInterfaceType.IO_IF_SATA, typeof(SataInterface) },
            { IOInterfaceType.IO_IF_SAS, typeof(SasInterface) },
            { IOInterfaceType.IO_IF_ISCSI, typeof(IscsiInterface) },
            { IOInterfaceType.IO_IF_IB, typeof(IbInterface) },
        };

        /// <summary>
        /// The discriminant, handed to SYMbolUnion through discriminant(). A new
        /// IOInterfaceTypeData starts at 0, which has no arm in ARMS.
        /// </summary>
        private IOInterfaceType interfaceType = new IOInterfaceType();

        public IOInterfaceTypeData()
        {
        }

        protected override XDREnum discriminant() { return interfaceType; }
        /// <summary>
        /// TryGetValue keeps an unmapped value from throwing KeyNotFoundException; such a value
        /// gives null instead.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual IOInterfaceType getInterfaceType() { return interfaceType; }
        public virtual void setInterfaceType(IOInterfaceType value) { interfaceType = value; }
        /// <summary>
        /// Each getter passes armFor its own constant and the class ARMS maps it to: 2 and
        /// FibreInterface here. A new getter must keep the two in step with ARMS.
        /// </summary>
        public virtual FibreInterface getFibre() { return armFor<FibreInterface>(IOInterfaceType.IO_IF_FC); }
        public virtual SataInterface getSata() { return armFor<SataInterface>(IOInterfaceType.IO_IF_SATA); }
        public virtual SasInterface getSas() { return armFor<SasInterface>(IOInterfaceType.IO_IF_SAS); }
        public virtual IscsiInterface getIscsi() { return armFor<IscsiInterface>(IOInterfaceType.IO_IF_ISCSI); }
        public virtual IbInterface getIb() { return armFor<IbInterface>(IOInterfaceType.IO_IF_IB); }
    }

    /// <summary>
    /// A fibre channel interface.
    /// </summary>
    public class FibreInterface : XDRStruct
    {
        /// <summary>
        /// Declared before channel, so interfaceRef is encoded first even though its accessors sit
        /// at the end of the class.
        /// </summary>
        private SYMbolRef interfaceRef = new SYMbolRef();

        private int channel;
        private bool chanMiswire;
        /// <summary>
        /// An XDREnum field: one int, written after chanMiswire's int.
        /// </summary>
        private ChannelPortSpeed maximumInterfaceSpeed = new ChannelPortSpeed();

        public FibreInterface()
        {
        }

        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
        public virtual bool getChanMiswire() { return chanMiswire; }
        public virtual void setChanMiswire(bool value) { chanMiswire = value; }
        public virtual ChannelPortSpeed getMaximumInterfaceSpeed() { return maximumInterfaceSpeed; }
        public virtual void setMaximumInterfaceSpeed(ChannelPortSpeed value) { maximumInterfaceSpeed = value; }

        public virtual SYMbolRef getInterfaceRef() { return interfaceRef; }
        public virtual void setInterfaceRef(SYMbolRef value) { interfaceRef = value; }
    }

    /// <summary>
    /// A SATA interface.
    /// </summary>
    public class SataInterface : XDRStruct
    {
        /// <summary>
        /// Wire order: interfaceRef, then channel.
        /// </summary>
        private SYMbolRef interfaceRef = new SYMbolRef();

        private int channel;

        public SataInterface()
        {
        }

        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }

        public virtual SYMbolRef getInterfaceRef() { return interfaceRef; }
        public virtual void setInterfaceRef(SYMbolRef value) { interfaceRef = value; }
    }

    /// <summary>
    /// A SAS interface.
    /// </summary>
    public class SasInterface : XDRStruct
    {
        private SYMbolRef interfaceRef = new SYMbolRef();

        private int channel;
        /// <summary>
        /// Encoded after channel, in the form of IocPort's one field, channelPortRef.
        /// </summary>
        private IocPort iocPort = new IocPort();

        public SasInterface()
        {
        }

        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
        public virtual IocPort getIocPort() { return iocPort; }
        public virtual void setIocPort(IocPort value) { iocPort = value; }

        public virtual SYMbolRef getInterfaceRef() { return interfaceRef; }
        public virtual void setInterfaceRef(SYMbolRef value) { interfaceRef = value; }
    }

    /// <summary>
    /// The I/O controller port behind an interface.
    /// </summary>
    public class IocPort : XDRStruct
    {
        /// <summary>
        /// IocPort's only field, so an IocPort encodes exactly as its channelPortRef does.
        /// </summary>
        private ChannelPortRef channelPortRef = new ChannelPortRef();

        public IocPort()
        {
        }

        public virtual ChannelPortRef getChannelPortRef() { return channelPortRef; }
        public virtual void setChannelPortRef(ChannelPortRef value) { channelPortRef = value; }
    }

    /// <summary>
    /// An iSCSI interface.
    /// </summary>
    public class IscsiInterface : XDRStruct
    {
        protected IscsiInterface(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Unlike the fibre, SATA and SAS arms, this ref is an InterfaceRef. Wire order:
        /// interfaceRef, channelPortRef, channel, physicalLocation.
        /// </summary>
        private InterfaceRef interfaceRef = new InterfaceRef();
        private ChannelPortRef channelPortRef = new ChannelPortRef();
        private int channel;
        private Location physicalLocation = new Location();

        public IscsiInterface()
        {
        }

        public IscsiInterface(IscsiInterface other) : base(other)
        {
        }

        public virtual InterfaceRef getInterfaceRef() { return interfaceRef; }
        public virtual void setInterfaceRef(InterfaceRef value) { interfaceRef = value; }
        public virtual ChannelPortRef getChannelPortRef() { return channelPortRef; }
        public virtual void setChannelPortRef(ChannelPortRef value) { channelPortRef = value; }
        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
    }

    /// <summary>
    /// An InfiniBand interface.
    /// </summary>
    public class IbInterface : XDRStruct
    {
        protected IbInterface(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// The same field order as IscsiInterface, but serialization keys name this class, such as
        /// "IbInterface.channel", so the two are not interchangeable under .NET serialization.
        /// </summary>
        private InterfaceRef interfaceRef = new InterfaceRef();
        private ChannelPortRef channelPortRef = new ChannelPortRef();
        private int channel;
        private Location physicalLocation = new Location();

        public IbInterface()
        {
        }

        public IbInterface(IbInterface other) : base(other)
        {
        }

        public virtual InterfaceRef getInterfaceRef() { return interfaceRef; }
        public virtual void setInterfaceRef(InterfaceRef value) { interfaceRef = value; }
        public virtual ChannelPortRef getChannelPortRef() { return channelPortRef; }
        public virtual void setChannelPortRef(ChannelPortRef value) { channelPortRef = value; }
        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
    }

    /// <summary>
    /// A management network interface of a controller.
    /// </summary>
    public class NetInterfaceTypeData : SYMbolUnion
    {
        /// <summary>
        /// A single arm: value 1 maps to EthernetInterface. Any other value, 0 included, gets null
        /// from armType.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { NetInterfaceType.NET_IF_ETHERNET, typeof(EthernetInterface) },
        };

        /// <summary>
        /// Starts at 0, which has no arm in ARMS.
        /// </summary>
        private NetInterfaceType interfaceType = new NetInterfaceType();

        public NetInterfaceTypeData()
        {
        }

        protected override XDREnum discriminant() { return interfaceType; }
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual NetInterfaceType getInterfaceType() { return interfaceType; }
        public virtual void setInterfaceType(NetInterfaceType value) { interfaceType = value; }
        /// <summary>
        /// Passes armFor NET_IF_ETHERNET with EthernetInterface, the pairing ARMS holds.
        /// </summary>
        public virtual EthernetInterface getEthernet() { return armFor<EthernetInterface>(NetInterfaceType.NET_IF_ETHERNET); }
    }

    /// <summary>
    /// The kind of a management network interface.
    /// </summary>
    public class NetInterfaceType : XDREnum
    {
        /// <summary>
        /// The only named value; a new NetInterfaceType holds 0, which has none.
        /// </summary>
        public const int NET_IF_ETHERNET = 1;

        public NetInterfaceType()
        {
        }

        public NetInterfaceType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// An Ethernet management port of a controller.
    /// </summary>
    public class EthernetInterface : XDRStruct
    {
        /// <summary>
        /// Wire order: ipv4Enabled, ipv4Address, ipv6Enabled, ipv6LocalAddress, linkStatus, then
        /// channel. channel is declared last, so it is encoded last even though its accessors come
        /// first.
        /// </summary>
        private bool ipv4Enabled;
        /// <summary>
        /// Starts as an IpV4Address with an empty byte array, encoded as a zero length alone.
        /// </summary>
        private IpV4Address ipv4Address = new IpV4Address();
        private bool ipv6Enabled;
        private IpV6AddressData ipv6LocalAddress = new IpV6AddressData();
        private EthernetLinkStatus linkStatus = new EthernetLinkStatus();

        private int channel;

        public EthernetInterface()
        {
        }

        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }

        public virtual bool getIpv4Enabled() { return ipv4Enabled; }
        public virtual void setIpv4Enabled(bool value) { ipv4Enabled = value; }
        public virtual IpV4Address getIpv4Address() { return ipv4Address; }
        public virtual void setIpv4Address(IpV4Address value) { ipv4Address = value; }
        public virtual bool getIpv6Enabled() { return ipv6Enabled; }
        public virtual void setIpv6Enabled(bool value) { ipv6Enabled = value; }
        public virtual IpV6AddressData getIpv6LocalAddress() { return ipv6LocalAddress; }
        public virtual void setIpv6LocalAddress(IpV6AddressData value) { ipv6LocalAddress = value; }
        public virtual EthernetLinkStatus getLinkStatus() { return linkStatus; }
        public virtual void setLinkStatus(EthernetLinkStatus value) { linkStatus = value; }
    }

    /// <summary>
    /// An IPv4 address.
    /// </summary>
    public class IpV4Address : XDRStruct
    {
        /// <summary>
        /// Written as variable-length opaque data. A 4-byte address goes out as 00 00 00 04, then
        /// the four bytes, 8 in all with no padding. The empty default is just the zero length. Any
        /// length is accepted and written as given.
        /// </summary>
        private byte[] value = new byte[0];

        public IpV4Address()
        {
        }

        public virtual byte[] getValue() { return value; }
        public virtual void setValue(byte[] value) { this.value = value; }
    }

    /// <summary>
    /// An IPv6 address.
    /// </summary>
    public class IpV6Address : XDRStruct
    {
        /// <summary>
        /// A 16-byte address takes 4 + 16 = 20 bytes; 16 is a multiple of four, so no padding
        /// follows.
        /// </summary>
        private byte[] value = new byte[0];

        public IpV6Address()
        {
        }

        public virtual byte[] getValue() { return value; }
        public virtual void setValue(byte[] value) { this.value = value; }
    }

    /// <summary>
    /// The speed of a channel port.
    /// </summary>
    public class ChannelPortSpeed : XDREnum
    {

        /// <summary>
        /// ChannelPortSpeed names no values; it encodes as one int.
        /// </summary>
        public ChannelPortSpeed()
        {
        }

        public ChannelPortSpeed(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A port of a drive channel.
    /// </summary>
    public class ChannelPort : XDRStruct
    {
        protected ChannelPort(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Wire order: portRef, channel, portNumber, channelType, portParent, physicalLocation.
        /// </summary>
        private ChannelPortRef portRef = new ChannelPortRef();
        private int channel;
        private int portNumber;
        private ChannelType channelType = new ChannelType();
        /// <summary>
        /// A union: it is encoded through SYMbolUnion, with this class's type field as
        /// discriminant.
        /// </summary>
        private ChannelPortParent portParent = new ChannelPortParent();
        private Location physicalLocation = new Location();

        public ChannelPort()
        {
        }

        public ChannelPort(ChannelPort other) : base(other)
        {
        }

        public virtual ChannelPortRef getPortRef() { return portRef; }
        public virtual void setPortRef(ChannelPortRef value) { portRef = value; }
        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
        public virtual int getPortNumber() { return portNumber; }
        public virtual void setPortNumber(int value) { portNumber = value; }
        public virtual ChannelType getChannelType() { return channelType; }
        public virtual void setChannelType(ChannelType value) { channelType = value; }
        public virtual ChannelPortParent getPortParent() { return portParent; }
        public virtual void setPortParent(ChannelPortParent value) { portParent = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
    }

    /// <summary>
    /// What a channel connects.
    /// </summary>
    public class ChannelType : XDREnum
    {

        public ChannelType()
        {
        }

        public ChannelType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The kind of component a channel port is on.
    /// </summary>
    public class ChannelPortParentType : XDREnum
    {
        /// <summary>
        /// Declared from 3 down to 1. Const order does not matter, since constants are not encoded.
        /// A new instance holds 0, which none of them uses.
        /// </summary>
        public const int CHANNEL_PORT_PARENT_CONTROLLER = 3;
        public const int CHANNEL_PORT_PARENT_MINIHUB = 2;
        public const int CHANNEL_PORT_PARENT_ESM = 1;

        public ChannelPortParentType()
        {
        }

        public ChannelPortParentType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The component a channel port is on.
    /// </summary>
    public class ChannelPortParent : SYMbolUnion
    {
        protected ChannelPortParent(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// MINIHUB and ESM both map to ComponentRef, so the class alone does not tell them apart;
        /// the discriminant value does.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { ChannelPortParentType.CHANNEL_PORT_PARENT_CONTROLLER, typeof(ControllerRef) },
            { ChannelPortParentType.CHANNEL_PORT_PARENT_MINIHUB, typeof(ComponentRef) },
            { ChannelPortParentType.CHANNEL_PORT_PARENT_ESM, typeof(ComponentRef) },
        };

        /// <summary>
        /// The discriminant. A new ChannelPortParent starts at 0, which has no arm in ARMS.
        /// </summary>
        private ChannelPortParentType type = new ChannelPortParentType();

        public ChannelPortParent()
        {
        }

        public ChannelPortParent(ChannelPortParent other) : base(other)
        {
        }

        protected override XDREnum discriminant() { return type; }
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual ChannelPortParentType getType() { return type; }
        public virtual void setType(ChannelPortParentType value) { type = value; }
        // A ref of a kind the type does not select is empty (a null ref), as ChannelPortParentInfo
        // reads all three.
        public virtual ControllerRef getControllerRef() { return armFor<ControllerRef>(ChannelPortParentType.CHANNEL_PORT_PARENT_CONTROLLER) ?? new ControllerRef(); }
        /// <summary>
        /// This getter and getEsmRef both ask for a ComponentRef and differ only in the value they
        /// pass to armFor. The fallback is a new object on each call and is not stored, so setting
        /// fields on it leaves the union unchanged.
        /// </summary>
        public virtual ComponentRef getMinihubRef() { return armFor<ComponentRef>(ChannelPortParentType.CHANNEL_PORT_PARENT_MINIHUB) ?? new ComponentRef(); }
        public virtual ComponentRef getEsmRef() { return armFor<ComponentRef>(ChannelPortParentType.CHANNEL_PORT_PARENT_ESM) ?? new ComponentRef(); }
    }

    /// <summary>
    /// A drive channel of the array.
    /// </summary>
    public class DriveChannel : XDRStruct
    {
        /// <summary>
        /// Wire order: channel, then degradingController.
        /// </summary>
        private int channel;
        /// <summary>
        /// Starts as a default ControllerRef, so the getter never returns null on a new
        /// DriveChannel.
        /// </summary>
        private ControllerRef degradingController = new ControllerRef();

        public DriveChannel()
        {
        }

        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
        public virtual ControllerRef getDegradingController() { return degradingController; }
        public virtual void setDegradingController(ControllerRef value) { degradingController = value; }
    }
}
