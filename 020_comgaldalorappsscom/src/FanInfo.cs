/*
 * Wraps a fan record from the versioned symbol layer as a management object that sits in the
 * component hierarchy and can describe its own status and location. The constructor passes the
 * record to the base and builds a reference from the fan's ref token. swizzleReferences must run
 * before anything that reads the location: it builds the LocationInfo that getParent,
 * getPhysicalLocationString and getSupportCRUSlot read. The location text and the support slot
 * number come from the same component-slot lookup, in which slot 20 means left and slot 21 means
 * right.
 */
namespace com.galdalor.apps.scom {
    using System.Runtime.Serialization;
    
    [System.Serializable()]
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "com.galdalor.apps.scom.ManagementObjectVersion",
            "com.galdalor.apps.scom.ComponentWithLocation"})]
    public class FanInfo : devmgr.versioned.symbol.Fan, ManagementObjectVersion, ComponentWithLocation {
        
        public const int SLOT_1 = 1;
        
        public const int SLOT_2 = 2;
        
        public const int SLOT_3 = 3;
        
        public const int SLOT_4 = 4;
        
        // Stays null until swizzleReferences builds it from getPhysicalLocation. Every method that
        // reads the location dereferences it, so those methods require that call to have happened
        // first.
        private LocationInfo m_LocationInfo;
        
        // The object's identity, built once in the constructor and never reassigned. toString and
        // getReference both expose it.
        private ManagementObjectReference m_Ref;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                19, 233, 50, 231, 79, 118})]
        public FanInfo(devmgr.versioned.symbol.Fan fan) : 
                base(fan) {
            this.m_LocationInfo = null;
            // The ref token is read through a cast to SYMbolRef. The resulting reference is the
            // only identity this wrapper carries.
            this.m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)(fan.getFanRef())).getRefToken());
        }
        
        public virtual string getName() {
            return "Fan";
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(314)]
        public virtual string getPositionName() {
            return JALUtil.getPositionName(this, "FAN_LOCATION", new string[] {
                        JALUtil.getTrayTypeAsString(this)});
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 69, 191, 8, 166, 166, 166, 198})]
        public virtual string getStatusString() {
            // Status values 1 to 4 each have a fixed label. Any other value, for example 7, falls
            // to "Not Available".
            switch (this.getStatus().getValue()) {
                case 1:
                    return "Optimal ";
                case 2:
                    return "Failed ";
                case 3:
                    return "Removed ";
                case 4:
                    return "Unknown";
                default:
                    return "Not Available";
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 100, 191, 3, 149, 189, 166, 166, 
                230, 69, 189, 166, 166})]
        public virtual string getPhysicalLocationString() {
            // Looks up the component slot for ComponentType(1) from the tray and slot of the
            // location. getSupportCRUSlot repeats this exact lookup, so the two methods always
            // agree on left and right.
            int componentSlot = JALUtil.getSupportCRUComponentSlot(this.getLocationInfo().getTrayInfo(), this.getLocationInfo().getSlot(), new devmgr.versioned.symbol.ComponentType(1));
            // The support-canister test only changes the wording. Slot 20 gives "Power-fan
            // canister (left)" inside a support canister and "Fan canister (left)" outside one.
            // Slots other than 20 and 21 give "Not Available" in both cases.
            if (JALUtil.isWithinSupportCanister(this.getLocationInfo().getTrayInfo())) {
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
            else {
                if ((componentSlot == 20)) {
                    return "Fan canister (left)";
                }
                else {
                    if ((componentSlot == 21)) {
                        return "Fan canister (right)";
                    }
                    else {
                        return "Not Available";
                    }
                }
            }
        }
        
        public virtual LocationInfo getLocationInfo() {
            return this.m_LocationInfo;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(85)]
        public override string toString() {
            return (new java.lang.StringBuilder()).append("FanInfo | ").append(((object)(this.m_Ref))).toString();
        }
        
        public virtual ManagementObjectReference getReference() {
            return this.m_Ref;
        }
        
        public virtual bool isRoot() {
            return false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                103, 203, 113, 140, 204, 139, 223, 2})]
        public virtual void swizzleReferences(ObjectGraph objectGraph) {
            // The null guard makes this a one-time step. Later calls leave the existing
            // LocationInfo and its parent untouched.
            if ((this.m_LocationInfo == null)) {
                this.m_LocationInfo = new LocationInfo(this.getPhysicalLocation());
                this.m_LocationInfo.swizzleReferences(objectGraph);
                // The parent is read only after the LocationInfo has been swizzled against the
                // graph.
                ComponentWithLocation parent = this.m_LocationInfo.getParentLocationComponent();
                // When the fan's direct parent is a tray, a "FAN_CANISTER" component at the fan's
                // location position is inserted between them. getParent then returns that wrapper,
                // and the tray becomes the wrapper's parent. A parent of any other type is left as
                // found.
                if ((parent is TrayInfo)) {
                    this.m_LocationInfo.setParentLocationComponent(new GenericComponentWithLocation("FAN_CANISTER", this.m_LocationInfo.getLocationPosition(), parent));
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 144, 103, 192, 139, 191, 1, 149, 
                159, 3, 150, 189, 130, 194})]
        public virtual int getSupportCRUSlot() {
            // The location string is used only in the trace line, but it is computed even when
            // tracing is off.
            string location = this.getPhysicalLocationString();
            if (global::devmgr.trace.Trace.isTracing(0)) {
                global::devmgr.trace.Trace.println(0, (new java.lang.StringBuilder()).append("Fan Location ").append(location).toString());
            }
            // Returns 1 for component slot 20 and 2 for slot 21, but only inside a support
            // canister. A fan outside a support canister, or at any other slot, yields -1.
            // Example: inside a support canister with slot 21 the result is 2; outside one with
            // slot 20 it is -1.
            if (JALUtil.isWithinSupportCanister(this.getLocationInfo().getTrayInfo())) {
                int componentSlot = JALUtil.getSupportCRUComponentSlot(this.getLocationInfo().getTrayInfo(), this.getLocationInfo().getSlot(), new devmgr.versioned.symbol.ComponentType(1));
                if ((componentSlot == 20)) {
                    return 1;
                }
                else {
                    if ((componentSlot == 21)) {
                        return 2;
                    }
                }
            }
            return -1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(330)]
        public virtual ComponentWithLocation getParent() {
            // Throws a NullReferenceException if swizzleReferences has not yet created
            // m_LocationInfo.
            return this.m_LocationInfo.getParentLocationComponent();
        }
        
        [global::IKVM.Attributes.HideFromJava()]
        protected FanInfo(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }
    }
}
