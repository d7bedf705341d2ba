/*
 * Wraps a power supply record as a management object in the component hierarchy and derives
 * display text from its status, location and product data. The constructor builds the reference
 * from the power supply ref token. swizzleReferences builds the LocationInfo that getParent,
 * getPhysicalLocationString and getScriptToken read, so it must run first. Both location methods
 * look up the component slot for ComponentType(3) and map slot 20 to left and slot 21 to right.
 * getPhysicalLocationString picks its wording by tray type and controller slot count;
 * getScriptToken ignores both. isVPDReadable reports whether any product data field was filled in.
 */
namespace com.galdalor.apps.scom {
    using System.Runtime.Serialization;
    
    [System.Serializable()]
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "com.galdalor.apps.scom.ManagementObjectVersion",
            "com.galdalor.apps.scom.ComponentWithLocation"})]
    public class PowerSupplyInfo : devmgr.versioned.symbol.PowerSupply, ManagementObjectVersion, ComponentWithLocation {
        
        // Null until swizzleReferences creates it. getLocationInfo hands this field out directly.
        private LocationInfo m_LocationInfo;
        
        // Identity built once from the ref token in the constructor.
        private ManagementObjectReference m_Ref;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                14, 233, 50, 231, 79, 118})]
        public PowerSupplyInfo(devmgr.versioned.symbol.PowerSupply powerSupply) : 
                base(powerSupply) {
            this.m_LocationInfo = null;
            // The ref token is read through a cast to SYMbolRef before being wrapped.
            this.m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)(powerSupply.getPowerSupplyRef())).getRefToken());
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(361)]
        public virtual ComponentWithLocation getParent() {
            // Throws a NullReferenceException if swizzleReferences has not run.
            return this.m_LocationInfo.getParentLocationComponent();
        }
        
        public virtual string getName() {
            return "Power supply";
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                116, 191, 12, 166, 166, 166, 166, 166, 
                140, 223, 12})]
        public virtual string getStatusString() {
            // Value 4 and any unlisted value both yield "Not Available". Only unlisted values, for
            // example 9, write a trace line carrying the raw status, and only when level 79 is
            // being traced.
            switch (this.getStatus().getValue()) {
                case 1:
                    return "Optimal ";
                case 3:
                    return "Removed ";
                case 2:
                    return "Failed ";
                case 5:
                    return "No power input";
                case 4:
                    return "Not Available";
                default:
                    if (global::devmgr.trace.Trace.isTracing(79)) {
                        global::devmgr.trace.Trace.print(79, (new java.lang.StringBuilder()).append("Unexpected power supply status :").append(this.getStatus().getValue()).toString());
                    }
                    return "Not Available";
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 121, 118, 223, 3, 223, 15, 189, 
                166, 166, 230, 69, 189, 166, 166})]
        public virtual string getPhysicalLocationString() {
            // Both the tray type and the component slot come through getLocationInfo, so a null
            // LocationInfo throws here before any branch is chosen.
            int trayType = this.getLocationInfo().getTrayInfo().getType().getValue();
            int componentSlot = JALUtil.getSupportCRUComponentSlot(this.getLocationInfo().getTrayInfo(), this.getLocationInfo().getSlot(), new devmgr.versioned.symbol.ComponentType(3));
            // Tray types 9 and 15 always say power-fan canister. Type 10 says power-fan canister
            // only when it has at least one controller slot. Every other case says power supply
            // canister, including type 10 with zero controller slots. Example: type 10, no
            // controller slots, component slot 21 gives "Power supply canister (right)". In all
            // branches, a slot other than 20 or 21 gives "Not Available".
            switch (trayType) {
                case 9:
                case 15:
                    if ((componentSlot == 20)) {
                        return "Power-fan canister (left)";
                    }
                    else {
                        if ((componentSlot == 21)) {
                            return "Power-fan canister (right)";
                        }
                        else {
                            return "Not Available";
                        }
                    }
                default:
                    // When this type-10 test matches, every path inside it returns, so control
                    // never reaches the power supply wording below.
                    if (((trayType == 10) 
                                && (this.getLocationInfo().getTrayInfo().getNumControllerSlots() > 0))) {
                        if ((componentSlot == 20)) {
                            return "Power-fan canister (left)";
                        }
                        else {
                            if ((componentSlot == 21)) {
                                return "Power-fan canister (right)";
                            }
                            else {
                                return "Not Available";
                            }
                        }
                    }
                    if ((componentSlot == 20)) {
                        return "Power supply canister (left)";
                    }
                    else {
                        if ((componentSlot == 21)) {
                            return "Power supply canister (right)";
                        }
                        else {
                            return "Not Available";
                        }
                    }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(345)]
        public virtual string getPositionName() {
            // The position text for "POWER_SUPPLY_LOCATION" receives one argument, the tray type
            // as text from JALUtil.
            return JALUtil.getPositionName(this, "POWER_SUPPLY_LOCATION", new string[] {
                        JALUtil.getTrayTypeAsString(this)});
        }
        
        public virtual LocationInfo getLocationInfo() {
            return this.m_LocationInfo;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(80)]
        public override string toString() {
            return (new java.lang.StringBuilder()).append("PowerSupplyInfo | ").append(((object)(this.m_Ref))).toString();
        }
        
        public virtual ManagementObjectReference getReference() {
            return this.m_Ref;
        }
        
        public virtual bool isRoot() {
            return false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                96, 203, 113, 140})]
        public virtual void swizzleReferences(ObjectGraph objectGraph) {
            // The null guard makes this run once. Later calls keep the first LocationInfo.
            if ((this.m_LocationInfo == null)) {
                this.m_LocationInfo = new LocationInfo(this.getPhysicalLocation());
                this.m_LocationInfo.swizzleReferences(objectGraph);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(202)]
        public virtual string getManufacturerDateString() {
            // Date formatting is delegated entirely to JALUtil.getDateString.
            return JALUtil.getDateString(this.getManufacturerDate());
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 98, 130, 255, 36, 69, 130})]
        public virtual bool isVPDReadable() {
            int readable = 0;
            // True when any of part number, serial number or vendor name has a non-zero length, or
            // when the manufacture date passes JALUtil.isValidDate. The || chain stops at the
            // first field that qualifies, so later getters are skipped. Example: empty part and
            // serial numbers with a vendor name set gives true.
            if ((((java.lang.String.instancehelper_length(this.getPartNumber()) > 0) 
                        || (java.lang.String.instancehelper_length(this.getSerialNumber()) > 0)) 
                        || ((java.lang.String.instancehelper_length(this.getVendorName()) > 0) 
                        || JALUtil.isValidDate(this.getManufacturerDate())))) {
                readable = 1;
            }
            return (readable != 0);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete()]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 171, 102, 118, 191, 3, 223, 15, 
                189, 166, 235, 69, 189, 166, 198})]
        public virtual string getScriptToken() {
            // Returned as is when the component slot is neither 20 nor 21.
            string token = "";
            int trayType = this.getLocationInfo().getTrayInfo().getType().getValue();
            int componentSlot = JALUtil.getSupportCRUComponentSlot(this.getLocationInfo().getTrayInfo(), this.getLocationInfo().getSlot(), new devmgr.versioned.symbol.ComponentType(3));
            // Every branch maps component slot 20 to "left" and 21 to "right", so tray type and
            // controller slot count do not change the result. Any other slot breaks out of the
            // switch and returns the empty token.
            switch (trayType) {
                case 9:
                case 15:
                    if ((componentSlot == 20)) {
                        return "left";
                    }
                    else {
                        if ((componentSlot == 21)) {
                            return "right";
                        }
                    }
                    break;
                default:
                    if (((trayType == 10) 
                                && (this.getLocationInfo().getTrayInfo().getNumControllerSlots() > 0))) {
                        if ((componentSlot == 20)) {
                            return "left";
                        }
                        else {
                            if ((componentSlot == 21)) {
                                return "right";
                            }
                        }
                    }
                    else {
                        if ((componentSlot == 20)) {
                            return "left";
                        }
                        else {
                            if ((componentSlot == 21)) {
                                return "right";
                            }
                        }
                    }
                    break;
            }
            return token;
        }
        
        [global::IKVM.Attributes.HideFromJava()]
        protected PowerSupplyInfo(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }
    }
}
