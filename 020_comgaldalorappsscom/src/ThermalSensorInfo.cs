/*
 * Wraps a thermal sensor record as a management object in the component hierarchy and works out
 * which replaceable part holds the sensor. getPhysicalLocationString reads tray type, controller
 * slot count and slot from the LocationInfo that swizzleReferences builds. As a side effect, it
 * records a support canister slot or an ESM slot in two fields. getSupportCRUSlot and getESMSlot
 * call it for that side effect and then return the field. isWithinSupportCanister and isWithinESM
 * answer related questions on their own, from the tray info and the record's physical location
 * slot, and return false when no tray info is found.
 */
namespace com.galdalor.apps.scom {
    using System.Runtime.Serialization;
    
    [System.Serializable()]
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "com.galdalor.apps.scom.ManagementObjectVersion",
            "com.galdalor.apps.scom.ComponentWithLocation"})]
    public class ThermalSensorInfo : devmgr.versioned.symbol.ThermalSensor, ManagementObjectVersion, ComponentWithLocation {
        
        // Null until swizzleReferences creates it. getPhysicalLocationString and getParent
        // dereference it directly.
        private LocationInfo m_LocationInfo;
        
        // Starts at -1 and is set to 1 or 2 only when getPhysicalLocationString places the sensor
        // in the left or right power-fan canister. Nothing in this class sets it back to -1, so -1
        // means no call has taken one of those paths.
        private int m_SupportCRUSlot;
        
        // Same scheme for ESM canisters: -1 until getPhysicalLocationString resolves the sensor to
        // ESM slot 1 or 2.
        private int m_EsmSlot;
        
        // Identity built from the thermal sensor ref token.
        private ManagementObjectReference m_Ref;
        
        public virtual string getName() {
            return "Temperature sensor";
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                18, 233, 48, 103, 103, 231, 79, 118})]
        public ThermalSensorInfo(devmgr.versioned.symbol.ThermalSensor thermalSensor) : 
                base(thermalSensor) {
            this.m_LocationInfo = null;
            // The -1 markers let the slot getters report "not placed" for sensors that resolve to
            // a controller or to "Not Available".
            this.m_SupportCRUSlot = -1;
            this.m_EsmSlot = -1;
            this.m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)(thermalSensor.getThermalSensorRef())).getRefToken());
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(488)]
        public virtual string getPositionName() {
            // No substitution arguments are passed for "THERMAL_SENSOR_LOCATION".
            return JALUtil.getPositionName(this, "THERMAL_SENSOR_LOCATION", new string[0]);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                116, 191, 12, 166, 166, 166, 166, 198, 
                140, 223, 12})]
        public virtual string getStatusString() {
            // Values 1 to 5 have fixed labels, with 5 reading "Not Available". Any other value,
            // for example 0, also gives "Not Available" and, when level 79 is traced, logs the raw
            // status.
            switch (this.getStatus().getValue()) {
                case 1:
                    return "Optimal ";
                case 3:
                    return "Maximum temperature exceeded";
                case 2:
                    return "Nominal temperature exceeded";
                case 4:
                    return "Removed ";
                case 5:
                    return "Not Available";
                default:
                    if (global::devmgr.trace.Trace.isTracing(79)) {
                        global::devmgr.trace.Trace.print(79, (new java.lang.StringBuilder()).append("Unexpected thermal sensor status : ").append(this.getStatus().getValue()).toString());
                    }
                    return "Not Available";
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 92, 103, 118, 177, 144, 191, 6, 
                103, 166, 103, 166, 198, 216, 135, 191, 
                8, 105, 174, 105, 174, 103, 198, 103, 
                166, 230, 69, 191, 8, 103, 105, 174, 
                103, 105, 174, 103, 166, 103, 166, 230, 
                70, 167, 145, 105, 142, 145, 105, 206, 
                230, 70, 191, 6, 103, 105, 174, 103, 
                105, 174})]
        public virtual string getPhysicalLocationString() {
            // A one-element argument array shared by every MessageFormat call below. Each branch
            // fills args[0] just before formatting.
            object[] args = new object[1];
            // Reads m_LocationInfo directly, so swizzleReferences must have run or this throws a
            // NullReferenceException.
            int trayType = ((devmgr.versioned.symbol.TrayType)(this.m_LocationInfo.getTrayInfo().getType())).getValue();
            int controllerSlots = this.m_LocationInfo.getTrayInfo().getNumControllerSlots();
            // For tray types 9 and 15, slots 1 and 2 are the left and right power-fan canisters,
            // and m_SupportCRUSlot takes the same number. The controller slot count is not
            // consulted here. Example: type 15, slot 2 sets m_SupportCRUSlot to 2 and returns
            // "Power-fan canister (right)".
            if ((trayType == 9) 
                        || (trayType == 15)) {
                int slot = this.m_LocationInfo.getSlot();
                if ((slot == 1)) {
                    this.m_SupportCRUSlot = 1;
                    return "Power-fan canister (left)";
                }
                else {
                    if ((slot == 2)) {
                        this.m_SupportCRUSlot = 2;
                        return "Power-fan canister (right)";
                    }
                    else {
                        return "Not Available";
                    }
                }
            }
            else {
                // Types 10, 12 and 13 use slots 1 and 2 for controllers, or for ESM canisters when
                // the tray has no controller slots, and slots 3 and 4 for the power-fan canisters.
                // Example: type 12, zero controller slots, slot 3 sets m_SupportCRUSlot to 1 and
                // returns "Power-fan canister (left)".
                switch (trayType) {
                    case 10:
                    case 12:
                    case 13:
                        if ((controllerSlots > 0)) {
                            // The controller cases set neither slot field, so both slot getters
                            // keep returning -1 for a sensor in a controller.
                            switch (this.m_LocationInfo.getSlot()) {
                                case 1:
                                    args[0] = ControllerInfo.getControllerSlotName(1);
                                    return java.text.MessageFormat.format("Controller {0}", args);
                                case 2:
                                    args[0] = ControllerInfo.getControllerSlotName(2);
                                    return java.text.MessageFormat.format("Controller {0}", args);
                                case 3:
                                    this.m_SupportCRUSlot = 1;
                                    return "Power-fan canister (left)";
                                case 4:
                                    this.m_SupportCRUSlot = 2;
                                    return "Power-fan canister (right)";
                                default:
                                    return "Not Available";
                            }
                        }
                        else {
                            switch (this.m_LocationInfo.getSlot()) {
                                case 1:
                                    this.m_EsmSlot = 1;
                                    // The ESM slot is recorded before formatting. EsmInfo supplies
                                    // the position text for slot 1, which fills the {0}
                                    // placeholder.
                                    args[0] = global::com.galdalor.apps.scom.EsmInfo.getPhysicalLocationString(1);
                                    return java.text.MessageFormat.format("ESM Canister {0}", args);
                                case 2:
                                    this.m_EsmSlot = 2;
                                    args[0] = global::com.galdalor.apps.scom.EsmInfo.getPhysicalLocationString(2);
                                    return java.text.MessageFormat.format("ESM Canister {0}", args);
                                case 3:
                                    this.m_SupportCRUSlot = 1;
                                    return "Power-fan canister (left)";
                                case 4:
                                    this.m_SupportCRUSlot = 2;
                                    return "Power-fan canister (right)";
                                default:
                                    return "Not Available";
                            }
                        }
                    // Any other tray type knows only slots 1 and 2, treated as controllers or ESM
                    // canisters by the same controller-slot test. Slots 3 and 4 give "Not
                    // Available" here and leave m_SupportCRUSlot at -1.
                    default:
                        if ((controllerSlots > 0)) {
                            if ((this.m_LocationInfo.getSlot() == 1)) {
                                args[0] = ControllerInfo.getControllerSlotName(1);
                                return java.text.MessageFormat.format("Controller {0}", args);
                            }
                            else {
                                if ((this.m_LocationInfo.getSlot() == 2)) {
                                    args[0] = ControllerInfo.getControllerSlotName(2);
                                    return java.text.MessageFormat.format("Controller {0}", args);
                                }
                                else {
                                    return "Not Available";
                                }
                            }
                        }
                        else {
                            int slot = this.m_LocationInfo.getSlot();
                            if ((slot == 1)) {
                                this.m_EsmSlot = 1;
                                args[0] = global::com.galdalor.apps.scom.EsmInfo.getPhysicalLocationString(1);
                                return java.text.MessageFormat.format("ESM Canister {0}", args);
                            }
                            else {
                                if ((slot == 2)) {
                                    this.m_EsmSlot = 2;
                                    args[0] = global::com.galdalor.apps.scom.EsmInfo.getPhysicalLocationString(2);
                                    return java.text.MessageFormat.format("ESM Canister {0}", args);
                                }
                                else {
                                    return "Not Available";
                                }
                            }
                        }
                }
            }
        }
        
        public virtual LocationInfo getLocationInfo() {
            return this.m_LocationInfo;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(84)]
        public override string toString() {
            return (new java.lang.StringBuilder()).append("ThermalSensorInfo | ").append(((object)(this.m_Ref))).toString();
        }
        
        public virtual ManagementObjectReference getReference() {
            return this.m_Ref;
        }
        
        public virtual bool isRoot() {
            return false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                100, 203, 113, 140})]
        public virtual void swizzleReferences(ObjectGraph objectGraph) {
            if ((this.m_LocationInfo == null)) {
                this.m_LocationInfo = new LocationInfo(this.getPhysicalLocation());
                this.m_LocationInfo.swizzleReferences(objectGraph);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 223, 135, 139, 159, 1})]
        public virtual int getSupportCRUSlot() {
            // The location string is computed for its side effect of setting m_SupportCRUSlot;
            // otherwise it feeds only the trace line. Without this call, the field would hold -1
            // unless an earlier call had already set it.
            string location = this.getPhysicalLocationString();
            if (global::devmgr.trace.Trace.isTracing(0)) {
                global::devmgr.trace.Trace.println(0, (new java.lang.StringBuilder()).append("Thermal Sensor Location ").append(location).toString());
            }
            return this.m_SupportCRUSlot;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 242, 135, 139, 159, 1})]
        public virtual int getESMSlot() {
            // Called for the same side effect, this time on m_EsmSlot. The trace text reuses the
            // thermal sensor location prefix.
            string location = this.getPhysicalLocationString();
            if (global::devmgr.trace.Trace.isTracing(0)) {
                global::devmgr.trace.Trace.println(0, (new java.lang.StringBuilder()).append("Thermal Sensor Location ").append(location).toString());
            }
            return this.m_EsmSlot;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                161, 8, 226, 69, 108, 134, 140, 130, 
                108, 108, 168, 218, 167, 176, 162})]
        public virtual bool isWithinSupportCanister() {
            int result = 0;
            // Reads tray info through getLocationInfo, so swizzleReferences must have run. A null
            // tray info is passed to Trace.print at level 79, without the isTracing check used
            // elsewhere, and the method returns false.
            TrayInfo trayInfo = this.getLocationInfo().getTrayInfo();
            if ((trayInfo == null)) {
                global::devmgr.trace.Trace.print(79, "Cannot determine tray info for thermal sensor location ");
                return false;
            }
            // The slot comes from the record's own getPhysicalLocation, not from
            // m_LocationInfo.getSlot as in getPhysicalLocationString.
            int slot = this.getPhysicalLocation().getSlot();
            int trayType = trayInfo.getType().getValue();
            // For types 10, 12 and 13, only slots 3 and 4 count as inside a support canister.
            // Types 9 and 15 count every slot. Any other type gives false. Example: type 13 with
            // two controller slots and slot 4 gives true; the same tray with slot 1 gives false.
            if ((trayType == 10) 
                        || (trayType == 12) 
                        || (trayType == 13)) {
                if (((trayInfo.getNumControllerSlots() >= 0) 
                            && ((slot == 3) 
                            || (slot == 4)))) {
                    result = 1;
                }
            }
            else {
                if (((trayType == 9) 
                            || (trayType == 15))) {
                    result = 1;
                }
            }
            return (result != 0);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                161, 54, 226, 69, 108, 134, 140, 130, 
                108, 108, 168, 217, 199, 139, 174, 194})]
        public virtual bool isWithinESM() {
            int result = 0;
            TrayInfo trayInfo = this.getLocationInfo().getTrayInfo();
            if ((trayInfo == null)) {
                global::devmgr.trace.Trace.print(79, "Cannot determine tray info for thermal sensor location ");
                return false;
            }
            int slot = this.getPhysicalLocation().getSlot();
            int trayType = trayInfo.getType().getValue();
            // For every tray type, the result is true only when the tray has no controller slots
            // and the slot is 1 or 2. Example: type 12, zero controller slots, slot 2 gives true;
            // the same slot in a tray with one controller slot gives false.
            if ((trayType == 10)) {
                if ((trayInfo.getNumControllerSlots() == 0)) {
                    if (((slot == 1) 
                                || (slot == 2))) {
                        result = 1;
                    }
                }
            }
            else {
                if ((trayInfo.getNumControllerSlots() == 0)) {
                    if (((slot == 1) 
                                || (slot == 2))) {
                        result = 1;
                    }
                }
            }
            return (result != 0);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(503)]
        public virtual ComponentWithLocation getParent() {
            // Throws a NullReferenceException if swizzleReferences has not yet created
            // m_LocationInfo.
            return this.m_LocationInfo.getParentLocationComponent();
        }
        
        [global::IKVM.Attributes.HideFromJava()]
        protected ThermalSensorInfo(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }
    }
}
