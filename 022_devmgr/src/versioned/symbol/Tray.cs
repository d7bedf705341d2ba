/*
 * Models a storage array's trays and the replaceable parts inside them as objects that have one
 * getter and one setter per field. The parts are fans, power supplies, batteries, sensors, ESMs,
 * canisters, drawers, hubs, transceivers and expanders, and the classes are built on the
 * XDRStruct, XDREnum and SYMbolUnion base classes. Most part classes tie together a reference, a
 * status object and a Location. Status and kind classes hold int constants and take a raw code
 * through their int constructor. Four union classes pick a typed arm from a discriminant by
 * overriding discriminant() and armType(), and read that arm through armFor<T>. Beyond each
 * union's static ARMS map, instances share no state.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // Trays and the components in them.

    /// <summary>
    /// A tray (an enclosure) of the array.
    /// </summary>
    public class Tray : XDRStruct
    {
        /// <summary>
        /// Starts as an empty string rather than null, as every string field in this file does, so
        /// a getter returns a usable string until a setter replaces it. The setter stores null as
        /// readily as any other value.
        /// </summary>
        private string vendorName = "";
        private string partNumber = "";
        /// <summary>
        /// These seven flags start false and change only through their setters. Nothing in this
        /// class derives one from another, or from the other fields such as trayId.
        /// </summary>
        private bool nonRedundantAccess;
        private bool esmHardwareMismatch;
        private bool esmMiswire;
        private bool esmVersionMismatch;
        private bool esmFactoryDefaultsMismatch;
        private bool esmGroupError;
        private bool trayIDMismatch;

        /// <summary>
        /// C# runs the field initializers of this class before this base call, so every reference
        /// field already holds its own default object by the time the base constructor runs with
        /// info and context.
        /// </summary>
        protected Tray(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Each reference-typed field gets a new object per instance, so two Trays never share a
        /// default TrayRef, TrayType or Location. A setter stores the passed object itself, not a
        /// copy, so later changes to that object show through the getter.
        /// </summary>
        private TrayRef trayRef = new TrayRef();
        /// <summary>
        /// A plain int with no range check. Nothing here compares it with the trayIDMismatch flag
        /// or the hasConfigurableTrayId flag.
        /// </summary>
        private int trayId;
        private TrayType type = new TrayType();
        private Location physicalLocation = new Location();
        /// <summary>
        /// The slot and drawer counts are independent ints. Nothing checks them against the tray
        /// type or against each other, and a negative value passes through unchanged.
        /// </summary>
        private int numControllerSlots;
        private int numDriveSlots;
        private int numDrawers;
        /// <summary>
        /// An empty array, not null, when nothing has been set. getDriveTechnologies returns this
        /// same array, so writing into one of its elements changes this Tray. setDriveTechnologies
        /// keeps the caller's array rather than a copy.
        /// </summary>
        private PhysicalDriveType[] driveTechnologies = new PhysicalDriveType[0];
        private bool hasConfigurableTrayId;
        private bool locateTray;
        /// <summary>
        /// A raw long. Nothing in this class converts it, checks it or limits its range.
        /// </summary>
        private long manufacturerDate;
        private string serialNumber = "";

        /// <summary>
        /// Leaves every field at its initializer value: empty strings, zero counts, false flags, an
        /// empty driveTechnologies array, and new TrayRef, TrayType and Location objects.
        /// </summary>
        public Tray()
        {
        }

        public Tray(Tray other) : base(other)
        {
        }

        /// <summary>
        /// Every accessor pair in this class only reads or replaces its field. None validates its
        /// input, and none touches another field, so accessors can be called in any order.
        /// </summary>
        public virtual TrayRef getTrayRef() { return trayRef; }
        public virtual void setTrayRef(TrayRef value) { trayRef = value; }
        public virtual int getTrayId() { return trayId; }
        public virtual void setTrayId(int value) { trayId = value; }
        public virtual TrayType getType() { return type; }
        public virtual void setType(TrayType value) { type = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual int getNumControllerSlots() { return numControllerSlots; }
        public virtual void setNumControllerSlots(int value) { numControllerSlots = value; }
        public virtual int getNumDriveSlots() { return numDriveSlots; }
        public virtual void setNumDriveSlots(int value) { numDriveSlots = value; }
        public virtual int getNumDrawers() { return numDrawers; }
        public virtual void setNumDrawers(int value) { numDrawers = value; }
        public virtual PhysicalDriveType[] getDriveTechnologies() { return driveTechnologies; }
        public virtual void setDriveTechnologies(PhysicalDriveType[] value) { driveTechnologies = value; }
        public virtual bool getHasConfigurableTrayId() { return hasConfigurableTrayId; }
        public virtual void setHasConfigurableTrayId(bool value) { hasConfigurableTrayId = value; }
        public virtual bool getLocateTray() { return locateTray; }
        public virtual void setLocateTray(bool value) { locateTray = value; }
        public virtual long getManufacturerDate() { return manufacturerDate; }
        public virtual void setManufacturerDate(long value) { manufacturerDate = value; }
        public virtual string getSerialNumber() { return serialNumber; }
        public virtual void setSerialNumber(string value) { serialNumber = value; }

        public virtual string getVendorName() { return vendorName; }
        public virtual void setVendorName(string value) { vendorName = value; }
        public virtual string getPartNumber() { return partNumber; }
        public virtual void setPartNumber(string value) { partNumber = value; }
        public virtual bool getNonRedundantAccess() { return nonRedundantAccess; }
        public virtual void setNonRedundantAccess(bool value) { nonRedundantAccess = value; }
        public virtual bool getEsmHardwareMismatch() { return esmHardwareMismatch; }
        public virtual void setEsmHardwareMismatch(bool value) { esmHardwareMismatch = value; }
        public virtual bool getEsmMiswire() { return esmMiswire; }
        public virtual void setEsmMiswire(bool value) { esmMiswire = value; }
        public virtual bool getEsmVersionMismatch() { return esmVersionMismatch; }
        public virtual void setEsmVersionMismatch(bool value) { esmVersionMismatch = value; }
        public virtual bool getEsmFactoryDefaultsMismatch() { return esmFactoryDefaultsMismatch; }
        public virtual void setEsmFactoryDefaultsMismatch(bool value) { esmFactoryDefaultsMismatch = value; }
        public virtual bool getEsmGroupError() { return esmGroupError; }
        public virtual void setEsmGroupError(bool value) { esmGroupError = value; }
        public virtual bool getTrayIDMismatch() { return trayIDMismatch; }
        public virtual void setTrayIDMismatch(bool value) { trayIDMismatch = value; }
    }

    /// <summary>
    /// The kind of a tray.
    /// </summary>
    public class TrayType : XDREnum
    {

        /// <summary>
        /// TrayType names no codes of its own, so a specific tray kind is built from a raw int
        /// through the constructor below.
        /// </summary>
        public TrayType()
        {
        }

        public TrayType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The drive technology a tray takes.
    /// </summary>
    public class PhysicalDriveType : XDREnum
    {

        public PhysicalDriveType()
        {
        }

        public PhysicalDriveType(int value) : base(value)
        {
        }

        /// <summary>
        /// The codes run 0 to 6, with UNKNOWN at 0. Tray.driveTechnologies is an array of these, so
        /// a tray can list several at once; for example, new
        /// PhysicalDriveType(PHYSICAL_DRIVE_TYPE_SAS) is built with 5.
        /// </summary>
        public const int PHYSICAL_DRIVE_TYPE_UNKNOWN = 0, PHYSICAL_DRIVE_TYPE_SCSI = 1, PHYSICAL_DRIVE_TYPE_FIBRE = 2, PHYSICAL_DRIVE_TYPE_SATA = 3,
            PHYSICAL_DRIVE_TYPE_PATA = 4, PHYSICAL_DRIVE_TYPE_SAS = 5, PHYSICAL_DRIVE_TYPE_FILE_REDUNDANT = 6;
    }

    /// <summary>
    /// A list of trays.
    /// </summary>
    public class TrayRefList : XDRStruct
    {
        /// <summary>
        /// Empty by default, so an unset list and an empty one look the same to a caller of
        /// getTrayRef. The getter hands out this array itself, and the setter keeps whatever array
        /// it is given, null included.
        /// </summary>
        private TrayRef[] trayRef = new TrayRef[0];

        public TrayRefList()
        {
        }

        public virtual TrayRef[] getTrayRef() { return trayRef; }
        public virtual void setTrayRef(TrayRef[] value) { trayRef = value; }
    }

    /// <summary>
    /// A fan.
    /// </summary>
    public class Fan : XDRStruct
    {
        /// <summary>
        /// As in Tray, the four field initializers below run before this base call, so each field
        /// already holds a new object when the base constructor runs.
        /// </summary>
        protected Fan(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Each Fan owns its own ComponentRef, FanStatus, Location and RTRAttributes objects,
        /// created when the instance is made. None of them is shared with another Fan until a
        /// setter passes in a shared object.
        /// </summary>
        private ComponentRef fanRef = new ComponentRef();
        private FanStatus status = new FanStatus();
        private Location physicalLocation = new Location();
        private RTRAttributes rtrAttributes = new RTRAttributes();

        public Fan()
        {
        }

        public Fan(Fan other) : base(other)
        {
        }

        public virtual ComponentRef getFanRef() { return fanRef; }
        public virtual void setFanRef(ComponentRef value) { fanRef = value; }
        public virtual FanStatus getStatus() { return status; }
        public virtual void setStatus(FanStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual RTRAttributes getRtrAttributes() { return rtrAttributes; }
        public virtual void setRtrAttributes(RTRAttributes value) { rtrAttributes = value; }
    }

    /// <summary>
    /// The state of a fan.
    /// </summary>
    public class FanStatus : XDREnum
    {
        /// <summary>
        /// The codes start at 1, and no constant names 0. Unknown is 4 here, whereas
        /// SupportCRUStatus and DrawerStatus below use 0 for unknown.
        /// </summary>
        public const int FAN_OPTIMAL = 1;
        public const int FAN_FAILED = 2;
        public const int FAN_REMOVED = 3;
        public const int FAN_UNKNOWN = 4;

        public FanStatus()
        {
        }

        public FanStatus(int value) : base(value)
        {
        }

        /// <summary>
        /// Each underscore alias has the value of the matching plain name; for example, _FAN_FAILED
        /// is 2. FAN_UNKNOWN has no alias, so code that uses only the aliases has no name for 4.
        /// </summary>
        public const int _FAN_OPTIMAL = FAN_OPTIMAL, _FAN_FAILED = FAN_FAILED, _FAN_REMOVED = FAN_REMOVED;
    }

    /// <summary>
    /// A power supply.
    /// </summary>
    public class PowerSupply : XDRStruct
    {
        /// <summary>
        /// The eight field initializers below, including the empty strings, run before this base
        /// call.
        /// </summary>
        protected PowerSupply(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef powerSupplyRef = new ComponentRef();
        private PowerSupplyStatus status = new PowerSupplyStatus();
        private Location physicalLocation = new Location();
        private RTRAttributes rtrAttributes = new RTRAttributes();
        /// <summary>
        /// These identity fields are independent of the status. manufacturerDate starts at 0, and
        /// the three strings start empty, so an unset part number reads as an empty string and
        /// never as null.
        /// </summary>
        private long manufacturerDate;
        private string partNumber = "";
        private string serialNumber = "";
        private string vendorName = "";

        public PowerSupply()
        {
        }

        public PowerSupply(PowerSupply other) : base(other)
        {
        }

        public virtual ComponentRef getPowerSupplyRef() { return powerSupplyRef; }
        public virtual void setPowerSupplyRef(ComponentRef value) { powerSupplyRef = value; }
        public virtual PowerSupplyStatus getStatus() { return status; }
        public virtual void setStatus(PowerSupplyStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual RTRAttributes getRtrAttributes() { return rtrAttributes; }
        public virtual void setRtrAttributes(RTRAttributes value) { rtrAttributes = value; }
        public virtual long getManufacturerDate() { return manufacturerDate; }
        public virtual void setManufacturerDate(long value) { manufacturerDate = value; }
        public virtual string getPartNumber() { return partNumber; }
        public virtual void setPartNumber(string value) { partNumber = value; }
        public virtual string getSerialNumber() { return serialNumber; }
        public virtual void setSerialNumber(string value) { serialNumber = value; }
        public virtual string getVendorName() { return vendorName; }
        public virtual void setVendorName(string value) { vendorName = value; }
    }

    /// <summary>
    /// The state of a power supply.
    /// </summary>
    public class PowerSupplyStatus : XDREnum
    {
        /// <summary>
        /// These are the four codes that FanStatus also has, with the same values, plus NOINPUT at
        /// 5.
        /// </summary>
        public const int POWER_SUPPLY_OPTIMAL = 1;
        public const int POWER_SUPPLY_FAILED = 2;
        public const int POWER_SUPPLY_REMOVED = 3;
        public const int POWER_SUPPLY_UNKNOWN = 4;
        public const int POWER_SUPPLY_NOINPUT = 5;

        public PowerSupplyStatus()
        {
        }

        public PowerSupplyStatus(int value) : base(value)
        {
        }

        /// <summary>
        /// Mirrors the int constants one for one, so a raw code converts by a cast: (eEnumType)5 is
        /// NOINPUT, and (int)eEnumType.FAILED is 2. A code with no constant, such as 7, still casts
        /// without error but matches no member.
        /// </summary>
        public enum eEnumType { OPTIMAL = POWER_SUPPLY_OPTIMAL, FAILED = POWER_SUPPLY_FAILED, REMOVED = POWER_SUPPLY_REMOVED, UNKNOWN = POWER_SUPPLY_UNKNOWN, NOINPUT = POWER_SUPPLY_NOINPUT }
    }

    /// <summary>
    /// A battery.
    /// </summary>
    public class Battery : XDRStruct
    {
        /// <summary>
        /// The field initializers, including the one for the BatteryTypeData union, run before this
        /// base call.
        /// </summary>
        protected Battery(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef batteryRef = new ComponentRef();
        private BatteryStatus status = new BatteryStatus();
        private Location physicalLocation = new Location();
        private RTRAttributes rtrAttributes = new RTRAttributes();
        /// <summary>
        /// This is a union, not a plain struct. It records where the battery sits and, for the
        /// controller (2) and CRU (4) kinds, which controller it serves.
        /// </summary>
        private BatteryTypeData batteryTypeData = new BatteryTypeData();
        /// <summary>
        /// Raw ints with no unit or range enforced here. Nothing relates batteryAge to
        /// batteryLifeRemaining or to the status.
        /// </summary>
        private int batteryAge;
        private int batteryLifeRemaining;
        private long manufacturerDate;

        public Battery()
        {
        }

        public Battery(Battery other) : base(other)
        {
        }

        public virtual ComponentRef getBatteryRef() { return batteryRef; }
        public virtual void setBatteryRef(ComponentRef value) { batteryRef = value; }
        public virtual BatteryStatus getStatus() { return status; }
        public virtual void setStatus(BatteryStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual RTRAttributes getRtrAttributes() { return rtrAttributes; }
        public virtual void setRtrAttributes(RTRAttributes value) { rtrAttributes = value; }
        public virtual BatteryTypeData getBatteryTypeData() { return batteryTypeData; }
        public virtual void setBatteryTypeData(BatteryTypeData value) { batteryTypeData = value; }
        public virtual int getBatteryAge() { return batteryAge; }
        public virtual void setBatteryAge(int value) { batteryAge = value; }
        public virtual int getBatteryLifeRemaining() { return batteryLifeRemaining; }
        public virtual void setBatteryLifeRemaining(int value) { batteryLifeRemaining = value; }
        public virtual long getManufacturerDate() { return manufacturerDate; }
        public virtual void setManufacturerDate(long value) { manufacturerDate = value; }
    }

    /// <summary>
    /// The state of a battery.
    /// </summary>
    public class BatteryStatus : XDREnum
    {
        /// <summary>
        /// The codes run from 1 to 14, but no constant has the value 12, so a 12 read from
        /// elsewhere matches none of these names.
        /// </summary>
        public const int BATTERY_OPTIMAL = 1;
        public const int BATTERY_FULL_CHARGING = 2;
        public const int BATTERY_NEAR_EXPIRATION = 3;
        public const int BATTERY_FAILED = 4;
        public const int BATTERY_REMOVED = 5;
        public const int BATTERY_UNKNOWN = 6;
        public const int BATTERY_NOT_AUTHORIZED = 7;
        public const int BATTERY_CONFIG_MISMATCH = 8;
        public const int BATTERY_LEARNING = 9;
        public const int BATTERY_OVERTEMP = 10;
        public const int BATTERY_EXPIRED = 11;
        public const int BATTERY_MAINT_CHARGING = 13;
        public const int BATTERY_REPLACEMENT_REQUIRED = 14;

        public BatteryStatus()
        {
        }

        public BatteryStatus(int value) : base(value)
        {
        }

        /// <summary>
        /// Most aliases copy the plain names, but two are renamed: _BATTERY_CHARGING is
        /// BATTERY_FULL_CHARGING (2), and _BATTERY_NOT_IN_CONFIG is BATTERY_NOT_AUTHORIZED (7).
        /// _BATTERY_REPLACEMENT_REQ shortens BATTERY_REPLACEMENT_REQUIRED (14).
        /// </summary>
        public const int _BATTERY_OPTIMAL = BATTERY_OPTIMAL, _BATTERY_CHARGING = BATTERY_FULL_CHARGING, _BATTERY_NEAR_EXPIRATION = BATTERY_NEAR_EXPIRATION, _BATTERY_FAILED = BATTERY_FAILED,
            _BATTERY_REMOVED = BATTERY_REMOVED, _BATTERY_UNKNOWN = BATTERY_UNKNOWN, _BATTERY_CONFIG_MISMATCH = BATTERY_CONFIG_MISMATCH, _BATTERY_LEARNING = BATTERY_LEARNING,
            _BATTERY_OVERTEMP = BATTERY_OVERTEMP, _BATTERY_EXPIRED = BATTERY_EXPIRED, _BATTERY_NOT_IN_CONFIG = BATTERY_NOT_AUTHORIZED, _BATTERY_MAINT_CHARGING = BATTERY_MAINT_CHARGING,
            _BATTERY_REPLACEMENT_REQ = BATTERY_REPLACEMENT_REQUIRED;
    }

    /// <summary>
    /// Where a battery sits, which says what holds it.
    /// </summary>
    public class BatteryType : XDREnum
    {
        /// <summary>
        /// Only CTLR (2) and CRU (4) are keys in BatteryTypeData.ARMS. TRAY (1) and ICC (3) map to
        /// no arm type.
        /// </summary>
        public const int BATTERY_TYPE_TRAY = 1;
        public const int BATTERY_TYPE_CTLR = 2;
        public const int BATTERY_TYPE_ICC = 3;
        public const int BATTERY_TYPE_CRU = 4;

        public BatteryType()
        {
        }

        public BatteryType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Where a battery sits, with the controller it serves where it serves one.
    /// </summary>
    public class BatteryTypeData : SYMbolUnion
    {
        /// <summary>
        /// Maps a discriminant value to the type of the arm that value carries. The map is shared
        /// by all instances and filled once when the class is initialized. Keys must be distinct,
        /// because the collection initializer calls Add, which throws on a repeated key and would
        /// make the type fail to initialize. Both entries name ControllerRef, which matches the
        /// type argument both getters below pass to armFor.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { BatteryType.BATTERY_TYPE_CTLR, typeof(ControllerRef) },
            { BatteryType.BATTERY_TYPE_CRU, typeof(ControllerRef) },
        };

        /// <summary>
        /// The discriminant. discriminant() returns this very object, so what the base class sees
        /// is whatever setBatteryType stored last.
        /// </summary>
        private BatteryType batteryType = new BatteryType();

        public BatteryTypeData()
        {
        }

        /// <summary>
        /// Reads the field on every call rather than caching it, so a batteryType replaced through
        /// the setter takes effect on the next call.
        /// </summary>
        protected override XDREnum discriminant() { return batteryType; }
        /// <summary>
        /// TryGetValue turns a missing key into null instead of an exception. For example,
        /// armType(2) gives typeof(ControllerRef), while armType(1), a tray battery, gives null, as
        /// do 3, 0 and any other value that is not a key.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual BatteryType getBatteryType() { return batteryType; }
        public virtual void setBatteryType(BatteryType value) { batteryType = value; }
        /// <summary>
        /// Asks the base for the arm under BATTERY_TYPE_CTLR (2), typed as ControllerRef. The CRU
        /// getter asks for 4 instead, so the two getters share a type but name different
        /// discriminant values.
        /// </summary>
        public virtual ControllerRef getParentController() { return armFor<ControllerRef>(BatteryType.BATTERY_TYPE_CTLR); }
        public virtual ControllerRef getCruParentController() { return armFor<ControllerRef>(BatteryType.BATTERY_TYPE_CRU); }
    }

    /// <summary>
    /// A temperature sensor.
    /// </summary>
    public class ThermalSensor : XDRStruct
    {
        /// <summary>
        /// The field initializers run before this base call, as in the other part classes.
        /// </summary>
        protected ThermalSensor(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Each sensor owns a ComponentRef, a status and a Location. Unlike Fan, it has no
        /// RTRAttributes and no manufacture data.
        /// </summary>
        private ComponentRef thermalSensorRef = new ComponentRef();
        private ThermalSensorStatus status = new ThermalSensorStatus();
        private Location physicalLocation = new Location();

        public ThermalSensor()
        {
        }

        public ThermalSensor(ThermalSensor other) : base(other)
        {
        }

        public virtual ComponentRef getThermalSensorRef() { return thermalSensorRef; }
        public virtual void setThermalSensorRef(ComponentRef value) { thermalSensorRef = value; }
        public virtual ThermalSensorStatus getStatus() { return status; }
        public virtual void setStatus(ThermalSensorStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
    }

    /// <summary>
    /// The state of a temperature sensor.
    /// </summary>
    public class ThermalSensorStatus : XDREnum
    {
        /// <summary>
        /// There are two excess-temperature codes: NOMINAL (2) and MAX (3). The eEnumType below
        /// spells 3 as ERROR_TEMPERATURE_EXCEEDED, so both spellings refer to one code.
        /// </summary>
        public const int THERMAL_SENSOR_OPTIMAL = 1;
        public const int THERMAL_SENSOR_NOMINAL_TEMP_EXCEEDED = 2;
        public const int THERMAL_SENSOR_MAX_TEMP_EXCEEDED = 3;
        public const int THERMAL_SENSOR_REMOVED = 4;
        public const int THERMAL_SENSOR_UNKNOWN = 5;

        public ThermalSensorStatus()
        {
        }

        public ThermalSensorStatus(int value) : base(value)
        {
        }

        /// <summary>
        /// Keeps the int values 1 to 5. For example, (eEnumType)THERMAL_SENSOR_MAX_TEMP_EXCEEDED is
        /// ERROR_TEMPERATURE_EXCEEDED, and (int)eEnumType.REMOVED is 4.
        /// </summary>
        public enum eEnumType { OPTIMAL = THERMAL_SENSOR_OPTIMAL, NOMINAL_TEMPERATURE_EXCEEDED = THERMAL_SENSOR_NOMINAL_TEMP_EXCEEDED,
            ERROR_TEMPERATURE_EXCEEDED = THERMAL_SENSOR_MAX_TEMP_EXCEEDED, REMOVED = THERMAL_SENSOR_REMOVED, UNKNOWN = THERMAL_SENSOR_UNKNOWN }
    }

    /// <summary>
    /// An environmental services module: the board that links a drive tray to the controllers.
    /// </summary>
    public class Esm : XDRStruct
    {
        /// <summary>
        /// The ten field initializers below, including the nested attribute objects, run before
        /// this base call.
        /// </summary>
        protected Esm(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef esmRef = new ComponentRef();
        private ESMStatus status = new ESMStatus();
        private Location physicalLocation = new Location();
        private RTRAttributes rtrAttributes = new RTRAttributes();
        /// <summary>
        /// A plain struct that holds both fibre and SAS attribute objects at once; it is not a
        /// union. See EsmInterfaceAttributes.
        /// </summary>
        private EsmInterfaceAttributes esmInterfaceAttributes = new EsmInterfaceAttributes();
        /// <summary>
        /// Stored apart from Tray's esmFactoryDefaultsMismatch flag. Nothing here sets that flag
        /// from this data.
        /// </summary>
        private FactoryDefaultsData factoryDefaultsData = new FactoryDefaultsData();
        private long manufacturerDate;
        private ChannelPortSpeed maxSpeed = new ChannelPortSpeed();
        /// <summary>
        /// Tray has a flag with the same name. The two are separate fields, and nothing here keeps
        /// them in step.
        /// </summary>
        private bool nonRedundantAccess;
        /// <summary>
        /// A free-form string that this class neither parses nor compares. Tray.esmVersionMismatch
        /// is set on its own rather than computed from this value.
        /// </summary>
        private string softwareVersion = "";

        public Esm()
        {
        }

        public Esm(Esm other) : base(other)
        {
        }

        public virtual ComponentRef getEsmRef() { return esmRef; }
        public virtual void setEsmRef(ComponentRef value) { esmRef = value; }
        public virtual ESMStatus getStatus() { return status; }
        public virtual void setStatus(ESMStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual RTRAttributes getRtrAttributes() { return rtrAttributes; }
        public virtual void setRtrAttributes(RTRAttributes value) { rtrAttributes = value; }
        public virtual EsmInterfaceAttributes getEsmInterfaceAttributes() { return esmInterfaceAttributes; }
        public virtual void setEsmInterfaceAttributes(EsmInterfaceAttributes value) { esmInterfaceAttributes = value; }
        public virtual FactoryDefaultsData getFactoryDefaultsData() { return factoryDefaultsData; }
        public virtual void setFactoryDefaultsData(FactoryDefaultsData value) { factoryDefaultsData = value; }
        public virtual long getManufacturerDate() { return manufacturerDate; }
        public virtual void setManufacturerDate(long value) { manufacturerDate = value; }
        public virtual ChannelPortSpeed getMaxSpeed() { return maxSpeed; }
        public virtual void setMaxSpeed(ChannelPortSpeed value) { maxSpeed = value; }
        public virtual bool getNonRedundantAccess() { return nonRedundantAccess; }
        public virtual void setNonRedundantAccess(bool value) { nonRedundantAccess = value; }
        public virtual string getSoftwareVersion() { return softwareVersion; }
        public virtual void setSoftwareVersion(string value) { softwareVersion = value; }
    }

    /// <summary>
    /// The state of an ESM.
    /// </summary>
    public class ESMStatus : XDREnum
    {
        /// <summary>
        /// UNSUPPORTED (5) and UNCERTIFIED (6) extend the OPTIMAL, FAILED, REMOVED and UNKNOWN set
        /// that FanStatus also uses.
        /// </summary>
        public const int ESM_OPTIMAL = 1;
        public const int ESM_FAILED = 2;
        public const int ESM_REMOVED = 3;
        public const int ESM_UNKNOWN = 4;
        public const int ESM_UNSUPPORTED = 5;
        public const int ESM_UNCERTIFIED = 6;

        public ESMStatus()
        {
        }

        public ESMStatus(int value) : base(value)
        {
        }

        /// <summary>
        /// There is no alias for ESM_UNKNOWN (4). The other five aliases match their plain names;
        /// for example, _ESM_UNCERTIFIED is 6.
        /// </summary>
        public const int _ESM_OPTIMAL = ESM_OPTIMAL, _ESM_FAILED = ESM_FAILED, _ESM_REMOVED = ESM_REMOVED, _ESM_UNSUPPORTED = ESM_UNSUPPORTED, _ESM_UNCERTIFIED = ESM_UNCERTIFIED;
    }

    /// <summary>
    /// The kind of drive interface an ESM has, with its fibre attributes.
    /// </summary>
    public class EsmInterfaceAttributes : XDRStruct
    {
        /// <summary>
        /// Unlike the SYMbolUnion classes, this struct always holds both the fibre and the SAS
        /// object. ioInterfaceType is stored beside them, and nothing here clears or checks the
        /// object it does not name.
        /// </summary>
        private IOInterfaceType ioInterfaceType = new IOInterfaceType();
        private FibreEsmAttributes fibreEsmAttributes = new FibreEsmAttributes();
        private SasEsmAttributes sasEsmAttributes = new SasEsmAttributes();

        public EsmInterfaceAttributes()
        {
        }

        public virtual IOInterfaceType getIoInterfaceType() { return ioInterfaceType; }
        public virtual void setIoInterfaceType(IOInterfaceType value) { ioInterfaceType = value; }
        public virtual FibreEsmAttributes getFibreEsmAttributes() { return fibreEsmAttributes; }
        public virtual void setFibreEsmAttributes(FibreEsmAttributes value) { fibreEsmAttributes = value; }
        public virtual SasEsmAttributes getSasEsmAttributes() { return sasEsmAttributes; }
        public virtual void setSasEsmAttributes(SasEsmAttributes value) { sasEsmAttributes = value; }
    }

    /// <summary>
    /// The fibre address of an ESM.
    /// </summary>
    public class FibreEsmAttributes : XDRStruct
    {
        /// <summary>
        /// Each instance builds its own address object. isSwitched starts false and is not derived
        /// from the address.
        /// </summary>
        private FibreEsmAddress fibreEsmAddress = new FibreEsmAddress();
        private bool isSwitched;

        public FibreEsmAttributes()
        {
        }

        public virtual FibreEsmAddress getFibreEsmAddress() { return fibreEsmAddress; }
        public virtual void setFibreEsmAddress(FibreEsmAddress value) { fibreEsmAddress = value; }
        public virtual bool getIsSwitched() { return isSwitched; }
        public virtual void setIsSwitched(bool value) { isSwitched = value; }
    }

    /// <summary>
    /// The channel ports of an ESM on a fibre loop.
    /// </summary>
    public class FibreEsmAddress : XDRStruct
    {
        /// <summary>
        /// Two independent ChannelPortRef objects, created new for each instance. Nothing checks
        /// that they differ or that either one has been set.
        /// </summary>
        private ChannelPortRef portRef = new ChannelPortRef();
        private ChannelPortRef esmPortRef = new ChannelPortRef();

        public FibreEsmAddress()
        {
        }

        public virtual ChannelPortRef getPortRef() { return portRef; }
        public virtual void setPortRef(ChannelPortRef value) { portRef = value; }
        public virtual ChannelPortRef getEsmPortRef() { return esmPortRef; }
        public virtual void setEsmPortRef(ChannelPortRef value) { esmPortRef = value; }
    }

    /// <summary>
    /// The SAS attributes of an ESM: its expanders.
    /// </summary>
    public class SasEsmAttributes : XDRStruct
    {
        /// <summary>
        /// One ComponentRef per expander, empty by default. A SasExpander names its ESM through
        /// SasExpanderParent, but nothing here links those two directions. The getter returns this
        /// array itself.
        /// </summary>
        private ComponentRef[] sasExpander = new ComponentRef[0];

        public SasEsmAttributes()
        {
        }

        public virtual ComponentRef[] getSasExpander() { return sasExpander; }
        public virtual void setSasExpander(ComponentRef[] value) { sasExpander = value; }
    }

    /// <summary>
    /// Whether a component has factory defaults, and their version.
    /// </summary>
    public class FactoryDefaultsData : XDRStruct
    {
        /// <summary>
        /// isSupported starts false and factoryDefaultsVersion starts as an empty string. They are
        /// stored independently, so a version can be set while isSupported stays false.
        /// </summary>
        private bool isSupported;
        private string factoryDefaultsVersion = "";

        public FactoryDefaultsData()
        {
        }

        public virtual bool getIsSupported() { return isSupported; }
        public virtual void setIsSupported(bool value) { isSupported = value; }
        public virtual string getFactoryDefaultsVersion() { return factoryDefaultsVersion; }
        public virtual void setFactoryDefaultsVersion(string value) { factoryDefaultsVersion = value; }
    }

    /// <summary>
    /// An audible alarm.
    /// </summary>
    public class Alarm : XDRStruct
    {
        /// <summary>
        /// The field initializers, including isManageable at false, run before this base call.
        /// </summary>
        protected Alarm(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef alarmRef = new ComponentRef();
        private AlarmStatus status = new AlarmStatus();
        private Location physicalLocation = new Location();
        /// <summary>
        /// Starts false. Nothing here stops a status from being set when this flag is false.
        /// </summary>
        private bool isManageable;

        public Alarm()
        {
        }

        public Alarm(Alarm other) : base(other)
        {
        }

        public virtual ComponentRef getAlarmRef() { return alarmRef; }
        public virtual void setAlarmRef(ComponentRef value) { alarmRef = value; }
        public virtual AlarmStatus getStatus() { return status; }
        public virtual void setStatus(AlarmStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual bool getIsManageable() { return isManageable; }
        public virtual void setIsManageable(bool value) { isManageable = value; }
    }

    /// <summary>
    /// The state of an audible alarm.
    /// </summary>
    public class AlarmStatus : XDREnum
    {
        /// <summary>
        /// The codes run 1 to 5, with UNKNOWN last rather than at 0.
        /// </summary>
        public const int ALARM_ENABLED = 1;
        public const int ALARM_DISABLED = 2;
        public const int ALARM_SOUNDING = 3;
        public const int ALARM_MUTE = 4;
        public const int ALARM_UNKNOWN = 5;

        public AlarmStatus()
        {
        }

        public AlarmStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// An uninterruptible power supply.
    /// </summary>
    public class Ups : XDRStruct
    {
        /// <summary>
        /// This part holds three objects, all created before this base call.
        /// </summary>
        protected Ups(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef upsRef = new ComponentRef();
        private UpsStatus status = new UpsStatus();
        private Location physicalLocation = new Location();

        public Ups()
        {
        }

        public Ups(Ups other) : base(other)
        {
        }

        public virtual ComponentRef getUpsRef() { return upsRef; }
        public virtual void setUpsRef(ComponentRef value) { upsRef = value; }
        public virtual UpsStatus getStatus() { return status; }
        public virtual void setStatus(UpsStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
    }

    /// <summary>
    /// The state of a UPS.
    /// </summary>
    public class UpsStatus : XDREnum
    {
        /// <summary>
        /// There are only two codes, 1 and 2, with no failed, removed or unknown code, so any other
        /// value read into a UpsStatus matches no name.
        /// </summary>
        public const int UPS_STANDBY = 1;
        public const int UPS_ON_BATTERY = 2;

        public UpsStatus()
        {
        }

        public UpsStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A support canister: a replaceable unit that holds fans, power supplies or batteries.
    /// </summary>
    public class SupportCRU : XDRStruct
    {
        /// <summary>
        /// The seven field initializers below run before this base call.
        /// </summary>
        protected SupportCRU(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private SupportCRUStatus status = new SupportCRUStatus();
        /// <summary>
        /// An XDREnum of its own, separate from status; the codes are listed in SupportCRUType.
        /// </summary>
        private SupportCRUType type = new SupportCRUType();
        private Location physicalLocation = new Location();
        private RTRAttributes rtrAttributes = new RTRAttributes();
        /// <summary>
        /// Starts as an empty array. Like the other arrays in this file, it is returned and stored
        /// by reference, and nothing checks it against type.
        /// </summary>
        private ComponentType[] configuredComponents = new ComponentType[0];
        private long manufacturerDate;
        private ComponentRef supportCRURef = new ComponentRef();

        public SupportCRU()
        {
        }

        public SupportCRU(SupportCRU other) : base(other)
        {
        }

        public virtual SupportCRUStatus getStatus() { return status; }
        public virtual void setStatus(SupportCRUStatus value) { status = value; }
        public virtual SupportCRUType getType() { return type; }
        public virtual void setType(SupportCRUType value) { type = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual RTRAttributes getRtrAttributes() { return rtrAttributes; }
        public virtual void setRtrAttributes(RTRAttributes value) { rtrAttributes = value; }
        public virtual ComponentType[] getConfiguredComponents() { return configuredComponents; }
        public virtual void setConfiguredComponents(ComponentType[] value) { configuredComponents = value; }
        public virtual long getManufacturerDate() { return manufacturerDate; }
        public virtual void setManufacturerDate(long value) { manufacturerDate = value; }
        public virtual ComponentRef getSupportCRURef() { return supportCRURef; }
        public virtual void setSupportCRURef(ComponentRef value) { supportCRURef = value; }
    }

    /// <summary>
    /// The state of a support canister.
    /// </summary>
    public class SupportCRUStatus : XDREnum
    {
        /// <summary>
        /// UNKNOWN is 0 here, while FanStatus and PowerSupplyStatus put unknown at 4. NOINPUT is 4
        /// here but 5 in PowerSupplyStatus, so a code cannot be moved from one of these types to
        /// another by value.
        /// </summary>
        public const int SUPPORT_CRU_UNKNOWN = 0;
        public const int SUPPORT_CRU_OPTIMAL = 1;
        public const int SUPPORT_CRU_FAILED = 2;
        public const int SUPPORT_CRU_REMOVED = 3;
        public const int SUPPORT_CRU_NOINPUT = 4;

        public SupportCRUStatus()
        {
        }

        public SupportCRUStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// What a support canister holds.
    /// </summary>
    public class SupportCRUType : XDREnum
    {
        /// <summary>
        /// 0 is unknown, and the two named kinds are 1 and 2.
        /// </summary>
        public const int SUPPORT_CRU_TYPE_UNKNOWN = 0;
        public const int SUPPORT_CRU_TYPE_POWER_FAN = 1;
        public const int SUPPORT_CRU_TYPE_BATTERY = 2;

        public SupportCRUType()
        {
        }

        public SupportCRUType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// An interconnect canister.
    /// </summary>
    public class InterconnectCRU : XDRStruct
    {
        /// <summary>
        /// The five field initializers below run before this base call.
        /// </summary>
        protected InterconnectCRU(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private Location physicalLocation = new Location();
        private RTRAttributes rtrAttributes = new RTRAttributes();
        private ComponentRef interconnectCRURef = new ComponentRef();
        private InterconnectCRUStatus status = new InterconnectCRUStatus();
        private long manufacturerDate;

        public InterconnectCRU()
        {
        }

        public InterconnectCRU(InterconnectCRU other) : base(other)
        {
        }

        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual RTRAttributes getRtrAttributes() { return rtrAttributes; }
        public virtual void setRtrAttributes(RTRAttributes value) { rtrAttributes = value; }
        public virtual ComponentRef getInterconnectCRURef() { return interconnectCRURef; }
        public virtual void setInterconnectCRURef(ComponentRef value) { interconnectCRURef = value; }
        public virtual InterconnectCRUStatus getStatus() { return status; }
        public virtual void setStatus(InterconnectCRUStatus value) { status = value; }
        public virtual long getManufacturerDate() { return manufacturerDate; }
        public virtual void setManufacturerDate(long value) { manufacturerDate = value; }
    }

    /// <summary>
    /// The state of an interconnect canister.
    /// </summary>
    public class InterconnectCRUStatus : XDREnum
    {

        /// <summary>
        /// No named codes are defined, so every status is built from a raw int through the int
        /// constructor.
        /// </summary>
        public InterconnectCRUStatus()
        {
        }

        public InterconnectCRUStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A drive drawer of a tray.
    /// </summary>
    public class Drawer : XDRStruct
    {
        /// <summary>
        /// These five identity fields start as empty strings or 0. drawerType is a free string, not
        /// an XDREnum like status, and nothing here limits its values.
        /// </summary>
        private string vendorName = "";
        private string serialNumber = "";
        private long manufactureDate;
        private string partNumber = "";
        private string drawerType = "";

        /// <summary>
        /// Both groups of field initializers, those above and those below this line, run before
        /// this base call.
        /// </summary>
        protected Drawer(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef drawerRef = new ComponentRef();
        private DrawerStatus status = new DrawerStatus();
        private Location physicalLocation = new Location();
        /// <summary>
        /// A per-instance object, returned and replaced by reference like the other nested objects.
        /// </summary>
        private RepairPolicy repairPolicy = new RepairPolicy();

        public Drawer()
        {
        }

        public Drawer(Drawer other) : base(other)
        {
        }

        public virtual ComponentRef getDrawerRef() { return drawerRef; }
        public virtual void setDrawerRef(ComponentRef value) { drawerRef = value; }
        public virtual DrawerStatus getStatus() { return status; }
        public virtual void setStatus(DrawerStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual RepairPolicy getRepairPolicy() { return repairPolicy; }
        public virtual void setRepairPolicy(RepairPolicy value) { repairPolicy = value; }

        public virtual string getVendorName() { return vendorName; }
        public virtual void setVendorName(string value) { vendorName = value; }
        public virtual string getSerialNumber() { return serialNumber; }
        public virtual void setSerialNumber(string value) { serialNumber = value; }
        public virtual long getManufactureDate() { return manufactureDate; }
        public virtual void setManufactureDate(long value) { manufactureDate = value; }
        public virtual string getPartNumber() { return partNumber; }
        public virtual void setPartNumber(string value) { partNumber = value; }
        public virtual string getDrawerType() { return drawerType; }
        public virtual void setDrawerType(string value) { drawerType = value; }
    }

    /// <summary>
    /// The state of a drive drawer.
    /// </summary>
    public class DrawerStatus : XDREnum
    {
        /// <summary>
        /// OPEN (3) sits between FAILED and REMOVED, and UNKNOWN is 0, which matches
        /// SupportCRUStatus but not FanStatus.
        /// </summary>
        public const int DRAWER_UNKNOWN = 0;
        public const int DRAWER_OPTIMAL = 1;
        public const int DRAWER_FAILED = 2;
        public const int DRAWER_OPEN = 3;
        public const int DRAWER_REMOVED = 4;

        public DrawerStatus()
        {
        }

        public DrawerStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A minihub: a fibre hub on a controller's channel.
    /// </summary>
    public class Minihub : XDRStruct
    {
        /// <summary>
        /// The six field initializers below run before this base call.
        /// </summary>
        protected Minihub(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef minihubRef = new ComponentRef();
        private MinihubStatus status = new MinihubStatus();
        private Location physicalLocation = new Location();
        private long manufacturerDate;
        /// <summary>
        /// A plain int with no range check. Nothing compares it with the controller named in
        /// minihubData.
        /// </summary>
        private int channel;
        private MinihubTypeData minihubData = new MinihubTypeData();

        public Minihub()
        {
        }

        public Minihub(Minihub other) : base(other)
        {
        }

        public virtual ComponentRef getMinihubRef() { return minihubRef; }
        public virtual void setMinihubRef(ComponentRef value) { minihubRef = value; }
        public virtual MinihubStatus getStatus() { return status; }
        public virtual void setStatus(MinihubStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual long getManufacturerDate() { return manufacturerDate; }
        public virtual void setManufacturerDate(long value) { manufacturerDate = value; }
        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
        public virtual MinihubTypeData getMinihubData() { return minihubData; }
        public virtual void setMinihubData(MinihubTypeData value) { minihubData = value; }
    }

    /// <summary>
    /// The state of a minihub.
    /// </summary>
    public class MinihubStatus : XDREnum
    {
        /// <summary>
        /// The codes run 1 to 3, with no REMOVED and no UNKNOWN code.
        /// </summary>
        public const int MINIHUB_OPTIMAL = 1;
        public const int MINIHUB_FAILED = 2;
        public const int MINIHUB_UNSUPPORTED = 3;

        public MinihubStatus()
        {
        }

        public MinihubStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Whether a minihub serves hosts or drives.
    /// </summary>
    public class MinihubType : XDREnum
    {
        /// <summary>
        /// The same host/drive split, 1 and 2, that ControllerGBICType uses for controller GBICs.
        /// </summary>
        public const int MINIHUB_TYPE_HOST = 1;
        public const int MINIHUB_TYPE_DRIVE = 2;

        public MinihubType()
        {
        }

        public MinihubType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Whether a minihub serves hosts or drives, and its controller.
    /// </summary>
    public class MinihubTypeData : XDRStruct
    {
        /// <summary>
        /// This is a plain struct, not a union, so parentController exists for host and drive
        /// minihubs alike. Nothing here ties it to minihubType.
        /// </summary>
        private MinihubType minihubType = new MinihubType();
        private ControllerRef parentController = new ControllerRef();

        public MinihubTypeData()
        {
        }

        public virtual MinihubType getMinihubType() { return minihubType; }
        public virtual void setMinihubType(MinihubType value) { minihubType = value; }
        public virtual ControllerRef getParentController() { return parentController; }
        public virtual void setParentController(ControllerRef value) { parentController = value; }
    }

    /// <summary>
    /// A gigabit interface converter.
    /// </summary>
    public class Gbic : XDRStruct
    {
        /// <summary>
        /// The six field initializers below, including the GbicParentTypeData union, run before
        /// this base call.
        /// </summary>
        protected Gbic(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef gbicRef = new ComponentRef();
        private GbicStatus status = new GbicStatus();
        private GbicType gbicType = new GbicType();
        /// <summary>
        /// Records the direction of traffic, in or out. GbicPortTraffic names these as 1 and 2.
        /// </summary>
        private GbicPortTraffic gbicPort = new GbicPortTraffic();
        private Location physicalLocation = new Location();
        /// <summary>
        /// A union that names the ESM, minihub or controller holding this GBIC; see
        /// GbicParentTypeData.
        /// </summary>
        private GbicParentTypeData parentData = new GbicParentTypeData();

        public Gbic()
        {
        }

        public Gbic(Gbic other) : base(other)
        {
        }

        public virtual ComponentRef getGbicRef() { return gbicRef; }
        public virtual void setGbicRef(ComponentRef value) { gbicRef = value; }
        public virtual GbicStatus getStatus() { return status; }
        public virtual void setStatus(GbicStatus value) { status = value; }
        public virtual GbicType getGbicType() { return gbicType; }
        public virtual void setGbicType(GbicType value) { gbicType = value; }
        public virtual GbicPortTraffic getGbicPort() { return gbicPort; }
        public virtual void setGbicPort(GbicPortTraffic value) { gbicPort = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual GbicParentTypeData getParentData() { return parentData; }
        public virtual void setParentData(GbicParentTypeData value) { parentData = value; }
    }

    /// <summary>
    /// The state of a GBIC.
    /// </summary>
    public class GbicStatus : XDREnum
    {
        /// <summary>
        /// The same four codes and values as FanStatus.
        /// </summary>
        public const int GBIC_OPTIMAL = 1;
        public const int GBIC_FAILED = 2;
        public const int GBIC_REMOVED = 3;
        public const int GBIC_UNKNOWN = 4;

        public GbicStatus()
        {
        }

        public GbicStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The kind of a GBIC.
    /// </summary>
    public class GbicType : XDREnum
    {
        /// <summary>
        /// 0 is named NOT_PRESENT rather than unknown, and the kinds of GBIC run from 1 to 7.
        /// </summary>
        public const int GBIC_NOT_PRESENT = 0;
        public const int GBIC_CS12_ACTIVE = 1;
        public const int GBIC_CS12_PASSIVE = 2;
        public const int GBIC_OPTICAL_LONGWAVE = 3;
        public const int GBIC_SERIAL_MODULE = 4;
        public const int GBIC_OPTICAL_SHORTWAVE = 5;
        public const int GBIC_OPTICAL_LONGWAVE_LX = 6;
        public const int GBIC_OPTICAL_SHORTWAVE_SX = 7;

        public GbicType()
        {
        }

        public GbicType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Which way a GBIC carries traffic.
    /// </summary>
    public class GbicPortTraffic : XDREnum
    {
        /// <summary>
        /// Two directions, 1 and 2, with the same values that SfpPort uses for SFPs.
        /// </summary>
        public const int GBIC_PORT_IN = 1;
        public const int GBIC_PORT_OUT = 2;

        public GbicPortTraffic()
        {
        }

        public GbicPortTraffic(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The kind of component a GBIC is in.
    /// </summary>
    public class GbicParentType : XDREnum
    {
        /// <summary>
        /// There are three kinds. Unlike SfpParentType, a GBIC can sit on a controller (3), whose
        /// arm is a ControllerGBIC rather than a bare reference.
        /// </summary>
        public const int GBIC_PARENT_ESM = 1;
        public const int GBIC_PARENT_MINIHUB = 2;
        public const int GBIC_PARENT_CONTROLLER = 3;

        public GbicParentType()
        {
        }

        public GbicParentType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The component a GBIC is in.
    /// </summary>
    public class GbicParentTypeData : SYMbolUnion
    {
        /// <summary>
        /// The ESM (1) and minihub (2) kinds both carry a ComponentRef, while the controller kind
        /// (3) carries a ControllerGBIC, which adds the host or drive side. Each key-to-type pair
        /// must agree with the type argument in the matching getter below. Keys must be distinct,
        /// because Add throws on a repeated key during type initialization.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { GbicParentType.GBIC_PARENT_ESM, typeof(ComponentRef) },
            { GbicParentType.GBIC_PARENT_MINIHUB, typeof(ComponentRef) },
            { GbicParentType.GBIC_PARENT_CONTROLLER, typeof(ControllerGBIC) },
        };

        /// <summary>
        /// The discriminant. discriminant() returns this object, so setGbicParentType changes what
        /// the base sees on its next call.
        /// </summary>
        private GbicParentType gbicParentType = new GbicParentType();

        public GbicParentTypeData()
        {
        }

        protected override XDREnum discriminant() { return gbicParentType; }
        /// <summary>
        /// For example, armType(3) gives typeof(ControllerGBIC), and armType(1) gives
        /// typeof(ComponentRef). armType(0) or armType(4) gives null, since neither is a key.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual GbicParentType getGbicParentType() { return gbicParentType; }
        public virtual void setGbicParentType(GbicParentType value) { gbicParentType = value; }
        /// <summary>
        /// getParentEsm and getParentMinihub share the ComponentRef type but ask armFor for
        /// different discriminant values, 1 and 2.
        /// </summary>
        public virtual ComponentRef getParentEsm() { return armFor<ComponentRef>(GbicParentType.GBIC_PARENT_ESM); }
        public virtual ComponentRef getParentMinihub() { return armFor<ComponentRef>(GbicParentType.GBIC_PARENT_MINIHUB); }
        /// <summary>
        /// The only arm in this file whose type is a struct with two fields rather than a single
        /// reference.
        /// </summary>
        public virtual ControllerGBIC getControllerGBIC() { return armFor<ControllerGBIC>(GbicParentType.GBIC_PARENT_CONTROLLER); }
    }

    /// <summary>
    /// A GBIC on a controller: the controller and which side it serves.
    /// </summary>
    public class ControllerGBIC : XDRStruct
    {
        /// <summary>
        /// A plain struct, so both fields are present whichever side the GBIC serves.
        /// </summary>
        private ControllerRef parentController = new ControllerRef();
        private ControllerGBICType controllerGBICType = new ControllerGBICType();

        public ControllerGBIC()
        {
        }

        public virtual ControllerRef getParentController() { return parentController; }
        public virtual void setParentController(ControllerRef value) { parentController = value; }
        public virtual ControllerGBICType getControllerGBICType() { return controllerGBICType; }
        public virtual void setControllerGBICType(ControllerGBICType value) { controllerGBICType = value; }
    }

    /// <summary>
    /// Which side of a controller a GBIC serves.
    /// </summary>
    public class ControllerGBICType : XDREnum
    {
        /// <summary>
        /// Host is 1 and drive is 2, the same values MinihubType uses.
        /// </summary>
        public const int CONTROLLER_GBIC_HOST = 1;
        public const int CONTROLLER_GBIC_DRIVE = 2;

        public ControllerGBICType()
        {
        }

        public ControllerGBICType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A small form-factor pluggable transceiver.
    /// </summary>
    public class Sfp : XDRStruct
    {
        /// <summary>
        /// The six field initializers below run before this base call.
        /// </summary>
        protected Sfp(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef sfpRef = new ComponentRef();
        private SFPStatus status = new SFPStatus();
        private Location physicalLocation = new Location();
        private SfpPort sfpPort = new SfpPort();
        /// <summary>
        /// A plain struct holding the descriptor fields of the SFP. Unlike parentData, it is not a
        /// union.
        /// </summary>
        private SfpType sfpType = new SfpType();
        /// <summary>
        /// The SfpParentTypeData union, which has two arms, one for ESMs and one for minihubs.
        /// </summary>
        private SfpParentTypeData parentData = new SfpParentTypeData();

        public Sfp()
        {
        }

        public Sfp(Sfp other) : base(other)
        {
        }

        public virtual ComponentRef getSfpRef() { return sfpRef; }
        public virtual void setSfpRef(ComponentRef value) { sfpRef = value; }
        public virtual SFPStatus getStatus() { return status; }
        public virtual void setStatus(SFPStatus value) { status = value; }
        public virtual Location getPhysicalLocation() { return physicalLocation; }
        public virtual void setPhysicalLocation(Location value) { physicalLocation = value; }
        public virtual SfpPort getSfpPort() { return sfpPort; }
        public virtual void setSfpPort(SfpPort value) { sfpPort = value; }
        public virtual SfpType getSfpType() { return sfpType; }
        public virtual void setSfpType(SfpType value) { sfpType = value; }
        public virtual SfpParentTypeData getParentData() { return parentData; }
        public virtual void setParentData(SfpParentTypeData value) { parentData = value; }
    }

    /// <summary>
    /// The state of an SFP.
    /// </summary>
    public class SFPStatus : XDREnum
    {
        /// <summary>
        /// Only three codes, with no UNKNOWN, unlike GbicStatus, which has one at 4.
        /// </summary>
        public const int SFP_OPTIMAL = 1;
        public const int SFP_FAILED = 2;
        public const int SFP_REMOVED = 3;

        public SFPStatus()
        {
        }

        public SFPStatus(int value) : base(value)
        {
        }

        /// <summary>
        /// Mirrors the three constants by value, so (eEnumType)3 is REMOVED. Any other code casts
        /// to an unnamed value.
        /// </summary>
        public enum eEnumType { OPTIMAL = SFP_OPTIMAL, FAILED = SFP_FAILED, REMOVED = SFP_REMOVED }
    }

    /// <summary>
    /// The kind of component an SFP is in.
    /// </summary>
    public class SfpParentType : XDREnum
    {
        /// <summary>
        /// There is no controller kind, so SfpParentTypeData has two arms where GbicParentTypeData
        /// has three.
        /// </summary>
        public const int SFP_PARENT_ESM = 1;
        public const int SFP_PARENT_MINIHUB = 2;

        public SfpParentType()
        {
        }

        public SfpParentType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The component an SFP is in.
    /// </summary>
    public class SfpParentTypeData : SYMbolUnion
    {
        /// <summary>
        /// Both keys carry a ComponentRef, which matches both getters below. A repeated key would
        /// make Add throw when the type initializes.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { SfpParentType.SFP_PARENT_ESM, typeof(ComponentRef) },
            { SfpParentType.SFP_PARENT_MINIHUB, typeof(ComponentRef) },
        };

        /// <summary>
        /// The discriminant, which the next method returns as-is on every call.
        /// </summary>
        private SfpParentType sfpParentType = new SfpParentType();

        public SfpParentTypeData()
        {
        }

        protected override XDREnum discriminant() { return sfpParentType; }
        /// <summary>
        /// For example, armType(2) gives typeof(ComponentRef), while armType(3) gives null because
        /// this map has no controller entry.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual SfpParentType getSfpParentType() { return sfpParentType; }
        public virtual void setSfpParentType(SfpParentType value) { sfpParentType = value; }
        /// <summary>
        /// The two getters share one arm type, and only the discriminant value they pass, 1 or 2,
        /// differs.
        /// </summary>
        public virtual ComponentRef getParentEsm() { return armFor<ComponentRef>(SfpParentType.SFP_PARENT_ESM); }
        public virtual ComponentRef getParentMinihub() { return armFor<ComponentRef>(SfpParentType.SFP_PARENT_MINIHUB); }
    }

    /// <summary>
    /// Which way an SFP carries traffic.
    /// </summary>
    public class SfpPort : XDREnum
    {
        /// <summary>
        /// In is 1 and out is 2, matching GbicPortTraffic.
        /// </summary>
        public const int SFP_PORT_IN = 1;
        public const int SFP_PORT_OUT = 2;

        public SfpPort()
        {
        }

        public SfpPort(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// What an SFP is: its maker, speed and medium.
    /// </summary>
    public class SfpType : XDRStruct
    {
        /// <summary>
        /// Starts as an empty byte array. The getter returns the array itself, so writing a byte
        /// through it changes this SfpType, and nothing here checks the array's length.
        /// </summary>
        private byte[] vendorOUI = new byte[0];
        /// <summary>
        /// A raw long, kept apart from the manufacture dates of the other parts and not checked
        /// here.
        /// </summary>
        private long manufacturerDate;
        /// <summary>
        /// This field and the four after it are XDREnum subclasses with no named constants, so
        /// their codes come from raw ints passed to their constructors.
        /// </summary>
        private SfpSpeed sfpSpeed = new SfpSpeed();
        private SfpConnectorType sfpConnectType = new SfpConnectorType();
        private SfpLinkLengthType sfpLinkLType = new SfpLinkLengthType();
        private SfpTransmissionMedia sfpTransmissionMedia = new SfpTransmissionMedia();
        private SfpTransmitterType sfpTransmitterType = new SfpTransmitterType();

        public SfpType()
        {
        }

        public virtual byte[] getVendorOUI() { return vendorOUI; }
        public virtual void setVendorOUI(byte[] value) { vendorOUI = value; }
        public virtual long getManufacturerDate() { return manufacturerDate; }
        public virtual void setManufacturerDate(long value) { manufacturerDate = value; }
        public virtual SfpSpeed getSfpSpeed() { return sfpSpeed; }
        public virtual void setSfpSpeed(SfpSpeed value) { sfpSpeed = value; }
        public virtual SfpConnectorType getSfpConnectType() { return sfpConnectType; }
        public virtual void setSfpConnectType(SfpConnectorType value) { sfpConnectType = value; }
        public virtual SfpLinkLengthType getSfpLinkLType() { return sfpLinkLType; }
        public virtual void setSfpLinkLType(SfpLinkLengthType value) { sfpLinkLType = value; }
        public virtual SfpTransmissionMedia getSfpTransmissionMedia() { return sfpTransmissionMedia; }
        public virtual void setSfpTransmissionMedia(SfpTransmissionMedia value) { sfpTransmissionMedia = value; }
        public virtual SfpTransmitterType getSfpTransmitterType() { return sfpTransmitterType; }
        public virtual void setSfpTransmitterType(SfpTransmitterType value) { sfpTransmitterType = value; }
    }

    /// <summary>
    /// The speed of an SFP.
    /// </summary>
    public class SfpSpeed : XDREnum
    {

        /// <summary>
        /// Like the four classes that follow, this class defines no constants. A specific code is
        /// given through the int constructor below.
        /// </summary>
        public SfpSpeed()
        {
        }

        public SfpSpeed(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The connector of an SFP.
    /// </summary>
    public class SfpConnectorType : XDREnum
    {

        /// <summary>
        /// The parameterless form keeps whatever default the base class gives; the int form passes
        /// a raw code on.
        /// </summary>
        public SfpConnectorType()
        {
        }

        public SfpConnectorType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The link length an SFP is made for.
    /// </summary>
    public class SfpLinkLengthType : XDREnum
    {

        /// <summary>
        /// No named codes, so callers pass the raw int through the second constructor.
        /// </summary>
        public SfpLinkLengthType()
        {
        }

        public SfpLinkLengthType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The medium an SFP sends over.
    /// </summary>
    public class SfpTransmissionMedia : XDREnum
    {

        /// <summary>
        /// Has the same two-constructor shape as the other SFP descriptor classes.
        /// </summary>
        public SfpTransmissionMedia()
        {
        }

        public SfpTransmissionMedia(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The transmitter of an SFP.
    /// </summary>
    public class SfpTransmitterType : XDREnum
    {

        /// <summary>
        /// This is the last of the five SFP descriptor enums, and it too has no named values.
        /// </summary>
        public SfpTransmitterType()
        {
        }

        public SfpTransmitterType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A SAS expander.
    /// </summary>
    public class SasExpander : XDRStruct
    {
        /// <summary>
        /// The four field initializers below, including the SasExpanderParent union, run before
        /// this base call.
        /// </summary>
        protected SasExpander(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ComponentRef expanderRef = new ComponentRef();
        /// <summary>
        /// A plain int with no range check, unrelated by any code here to Minihub.channel.
        /// </summary>
        private int channel;
        /// <summary>
        /// Empty by default, and both returned and stored by reference, so the caller and this
        /// object share the array.
        /// </summary>
        private SasPort[] expanderPorts = new SasPort[0];
        /// <summary>
        /// A union that names the controller, ESM or drawer the expander is on; see
        /// SasExpanderParent.
        /// </summary>
        private SasExpanderParent parent = new SasExpanderParent();

        public SasExpander()
        {
        }

        public SasExpander(SasExpander other) : base(other)
        {
        }

        public virtual ComponentRef getExpanderRef() { return expanderRef; }
        public virtual void setExpanderRef(ComponentRef value) { expanderRef = value; }
        public virtual int getChannel() { return channel; }
        public virtual void setChannel(int value) { channel = value; }
        public virtual SasPort[] getExpanderPorts() { return expanderPorts; }
        public virtual void setExpanderPorts(SasPort[] value) { expanderPorts = value; }
        public virtual SasExpanderParent getParent() { return parent; }
        public virtual void setParent(SasExpanderParent value) { parent = value; }
    }

    /// <summary>
    /// The kind of component a SAS expander is on.
    /// </summary>
    public class SasExpanderParentType : XDREnum
    {
        /// <summary>
        /// The codes start at 2, and no constant has the value 1, so 1, like 0, has no arm in
        /// SasExpanderParent.ARMS.
        /// </summary>
        public const int SAS_EXPANDER_PARENT_CONTROLLER = 2;
        public const int SAS_EXPANDER_PARENT_ESM = 3;
        public const int SAS_EXPANDER_PARENT_DRAWER = 4;

        public SasExpanderParentType()
        {
        }

        public SasExpanderParentType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The component a SAS expander is on.
    /// </summary>
    public class SasExpanderParent : SYMbolUnion
    {
        /// <summary>
        /// The controller kind (2) carries a ControllerRef, while the ESM (3) and drawer (4) kinds
        /// carry a ComponentRef. Every named code here has an arm, unlike BatteryTypeData, where
        /// two do not. Keys must stay distinct, or Add throws when the type initializes.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { SasExpanderParentType.SAS_EXPANDER_PARENT_CONTROLLER, typeof(ControllerRef) },
            { SasExpanderParentType.SAS_EXPANDER_PARENT_ESM, typeof(ComponentRef) },
            { SasExpanderParentType.SAS_EXPANDER_PARENT_DRAWER, typeof(ComponentRef) },
        };

        /// <summary>
        /// The discriminant. The setter replaces the object, and discriminant() reads it afresh
        /// each time.
        /// </summary>
        private SasExpanderParentType expanderParentType = new SasExpanderParentType();

        public SasExpanderParent()
        {
        }

        protected override XDREnum discriminant() { return expanderParentType; }
        /// <summary>
        /// For example, armType(4) gives typeof(ComponentRef) for a drawer, and armType(2) gives
        /// typeof(ControllerRef). armType(1) gives null.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual SasExpanderParentType getExpanderParentType() { return expanderParentType; }
        public virtual void setExpanderParentType(SasExpanderParentType value) { expanderParentType = value; }
        /// <summary>
        /// Each getter's type argument matches the ARMS entry for its code: ControllerRef for 2,
        /// and ComponentRef for 3 and 4.
        /// </summary>
        public virtual ControllerRef getParentController() { return armFor<ControllerRef>(SasExpanderParentType.SAS_EXPANDER_PARENT_CONTROLLER); }
        public virtual ComponentRef getParentEsm() { return armFor<ComponentRef>(SasExpanderParentType.SAS_EXPANDER_PARENT_ESM); }
        public virtual ComponentRef getParentDrawer() { return armFor<ComponentRef>(SasExpanderParentType.SAS_EXPANDER_PARENT_DRAWER); }
    }
}
