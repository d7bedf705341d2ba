/*
 * Wraps a GBIC record from the versioned symbol layer as a management object in the component
 * hierarchy, and turns its coded fields into display text. The constructor keeps a reference built
 * from the GBIC ref token. swizzleReferences later builds the LocationInfo, and getParent reads
 * the parent from it, so getParent must be called only after swizzling. Unlike the fan wrapper,
 * the parent found through the location is used as is, with no canister component inserted.
 */
namespace com.galdalor.apps.scom {
    
    using System.Reflection;
    using System.Runtime.Serialization;
    
    [System.Serializable()]
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "com.galdalor.apps.scom.ManagementObjectVersion",
            "com.galdalor.apps.scom.ComponentWithLocation"})]
    public class GbicInfo : devmgr.versioned.symbol.Gbic, ManagementObjectVersion, ComponentWithLocation {
        
        // Stays null until swizzleReferences runs, so getLocationInfo returns null before then.
        private LocationInfo m_LocationInfo;
        
        // The object's identity, set once in the constructor from the GBIC ref token and returned
        // by getReference and toString.
        private ManagementObjectReference m_Ref;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                10, 233, 50, 231, 79, 118})]
        public GbicInfo(devmgr.versioned.symbol.Gbic gbic) : 
                base(gbic) {
            this.m_LocationInfo = null;
            // The ref token is read through a cast to SYMbolRef, the same way the other component
            // wrappers build their references.
            this.m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)(gbic.getGbicRef())).getRefToken());
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(76)]
        public override string toString() {
            return (new java.lang.StringBuilder()).append("GbicInfo | ").append(((object)(this.m_Ref))).toString();
        }
        
        public virtual LocationInfo getLocationInfo() {
            return this.m_LocationInfo;
        }
        
        public virtual ManagementObjectReference getReference() {
            return this.m_Ref;
        }
        
        public virtual bool isRoot() {
            return false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                92, 203, 113, 140})]
        public virtual void swizzleReferences(ObjectGraph objectGraph) {
            // The null guard makes repeat calls do nothing. The LocationInfo is created and
            // swizzled against the graph exactly once.
            if ((this.m_LocationInfo == null)) {
                this.m_LocationInfo = new LocationInfo(this.getPhysicalLocation());
                this.m_LocationInfo.swizzleReferences(objectGraph);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                112, 191, 8, 166, 166, 166, 166})]
        public virtual string getStatusString() {
            // Status values 1 to 4 map to fixed labels. Any other value, such as 0 or 5, gives
            // "Not Available".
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
                160, 74, 191, 22, 166, 166, 166, 166, 
                166, 166, 166, 166})]
        public virtual string getGbicTypeString() {
            // Type codes 0 through 7 each have a label, with 0 reported as "Not present". Anything
            // outside that range, for example 8 or -1, gives "Unknown" rather than an error.
            switch (((devmgr.versioned.symbol.GbicType)(this.getGbicType())).getValue()) {
                case 0:
                    return "Not present";
                case 1:
                    return "CS12 Active";
                case 2:
                    return "CS12 Passive";
                case 3:
                    return "Optical Longwave";
                case 4:
                    return "Serial Module";
                case 5:
                    return "Optical Shortwave";
                case 6:
                    return "Optical Longwave LX Single Mode";
                case 7:
                    return "Optical Shortwave SX";
                default:
                    return "Unknown";
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete()]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 114, 191, 6, 166, 166})]
        public virtual string getGbicPortString() {
            // Port traffic value 1 gives "In connection" and 2 gives "Out connection". Any other
            // value is returned as an error message string, not thrown, so callers always receive
            // text.
            int port = ((devmgr.versioned.symbol.GbicPortTraffic)(this.getGbicPort())).getValue();
            if ((port == 1)) {
                return "In connection";
            }
            else {
                if ((port == 2)) {
                    return "Out connection";
                }
                else {
                    return "An internal error occurred.";
                }
            }
        }
        
        public virtual string getName() {
            return "GBIC";
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(268)]
        public virtual string getPositionName() {
            // The empty array means the position text for "GBIC_LOCATION" receives no substitution
            // arguments. The fan and power supply wrappers pass the tray type instead.
            return JALUtil.getPositionName(this, "GBIC_LOCATION", new string[0]);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(283)]
        public virtual ComponentWithLocation getParent() {
            // Reads from m_LocationInfo, so it throws a NullReferenceException if
            // swizzleReferences has not run.
            return this.m_LocationInfo.getParentLocationComponent();
        }
        
        [global::IKVM.Attributes.HideFromJava()]
        protected GbicInfo(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }
    }
}
