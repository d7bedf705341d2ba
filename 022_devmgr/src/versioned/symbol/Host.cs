/*
 * Describes host-side objects: host groups, hosts, host ports, LUN mappings, iSCSI targets,
 * initiators and remote targets, with their names and authentication methods. Like the volume
 * classes, each class holds private fields behind virtual get/set pairs, and every reference-typed
 * field starts as a new object or an empty array. The objects link to one another by reference
 * fields: a host names its group, and a port or initiator names its host. SCSIInitiatorPortId and
 * ScsiNodeName are unions keyed by an IOInterfaceType: a static table gives each interface value
 * its arm type, and each arm getter passes its own constant to armFor.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // Hosts, their ports and initiators, and the volumes mapped to them.

    /// <summary>
    /// A host group.
    /// </summary>
    public class Cluster : XDRStruct
    {
        /// <summary>
        /// Serialization constructor; the base does the work, and field initializers run first.
        /// </summary>
        protected Cluster(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// The identity of this group; Host.clusterRef holds a value of this same type to name the
        /// group a host belongs to.
        /// </summary>
        private ClusterRef clusterRef = new ClusterRef();
        private UserAssignedLabel label = new UserAssignedLabel();

        public Cluster()
        {
        }

        public Cluster(Cluster other) : base(other)
        {
        }

        public virtual ClusterRef getClusterRef() { return clusterRef; }
        public virtual void setClusterRef(ClusterRef value) { clusterRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
    }

    /// <summary>
    /// A host.
    /// </summary>
    public class Host : XDRStruct
    {
        protected Host(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private HostRef hostRef = new HostRef();
        /// <summary>
        /// The group this host belongs to. It starts as a fresh ClusterRef, not null.
        /// </summary>
        private ClusterRef clusterRef = new ClusterRef();
        private UserAssignedLabel label = new UserAssignedLabel();
        /// <summary>
        /// Stored as given; no range check is made here.
        /// </summary>
        private int hostTypeIndex;

        public Host()
        {
        }

        public Host(Host other) : base(other)
        {
        }

        public virtual HostRef getHostRef() { return hostRef; }
        public virtual void setHostRef(HostRef value) { hostRef = value; }
        public virtual ClusterRef getClusterRef() { return clusterRef; }
        public virtual void setClusterRef(ClusterRef value) { clusterRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual int getHostTypeIndex() { return hostTypeIndex; }
        public virtual void setHostTypeIndex(int value) { hostTypeIndex = value; }
    }

    /// <summary>
    /// A host port.
    /// </summary>
    public class HostPort : XDRStruct
    {
        protected HostPort(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private HostPortRef hostPortRef = new HostPortRef();
        /// <summary>
        /// The host this port belongs to, held as the same HostRef type that identifies a Host.
        /// </summary>
        private HostRef hostRef = new HostRef();
        private UserAssignedLabel label = new UserAssignedLabel();
        /// <summary>
        /// A union whose arm depends on the port's interface type.
        /// </summary>
        private SCSIInitiatorPortId portId = new SCSIInitiatorPortId();
        private int hostPortTypeIndex;
        /// <summary>
        /// A plain flag, stored as given; no other member here reads it.
        /// </summary>
        private bool isSAControlled;

        public HostPort()
        {
        }

        public HostPort(HostPort other) : base(other)
        {
        }

        public virtual HostPortRef getHostPortRef() { return hostPortRef; }
        public virtual void setHostPortRef(HostPortRef value) { hostPortRef = value; }
        public virtual HostRef getHostRef() { return hostRef; }
        public virtual void setHostRef(HostRef value) { hostRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual SCSIInitiatorPortId getPortId() { return portId; }
        public virtual void setPortId(SCSIInitiatorPortId value) { portId = value; }
        public virtual int getHostPortTypeIndex() { return hostPortTypeIndex; }
        public virtual void setHostPortTypeIndex(int value) { hostPortTypeIndex = value; }
        public virtual bool getIsSAControlled() { return isSAControlled; }
        public virtual void setIsSAControlled(bool value) { isSAControlled = value; }
    }

    /// <summary>
    /// The identity of an initiator port, by interface type.
    /// </summary>
    public class SCSIInitiatorPortId : SYMbolUnion
    {
        /// <summary>
        /// Four interface types have arms here. The fibre arm is a raw byte array, while SAS, iSCSI
        /// and InfiniBand each wrap their name in a struct type. Any other interface value has no
        /// arm.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { IOInterfaceType.IO_IF_FC, typeof(byte[]) },
            { IOInterfaceType.IO_IF_SAS, typeof(SasPortName) },
            { IOInterfaceType.IO_IF_ISCSI, typeof(IscsiInitiatorPortName) },
            { IOInterfaceType.IO_IF_IB, typeof(IbPortName) },
        };

        /// <summary>
        /// The discriminant that picks one of the four arms above.
        /// </summary>
        private IOInterfaceType ioInterfaceType = new IOInterfaceType();

        public SCSIInitiatorPortId()
        {
        }

        protected override XDREnum discriminant() { return ioInterfaceType; }
        /// <summary>
        /// Returns null, without throwing, for any interface value missing from ARMS.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual IOInterfaceType getIoInterfaceType() { return ioInterfaceType; }
        public virtual void setIoInterfaceType(IOInterfaceType value) { ioInterfaceType = value; }
        /// <summary>
        /// The fibre arm is typed as a bare byte[], so it is the only arm with no struct wrapper
        /// around it.
        /// </summary>
        public virtual byte[] getPortName() { return armFor<byte[]>(IOInterfaceType.IO_IF_FC); }
        public virtual SasPortName getSasPortName() { return armFor<SasPortName>(IOInterfaceType.IO_IF_SAS); }
        public virtual IscsiInitiatorPortName getIscsiPortName() { return armFor<IscsiInitiatorPortName>(IOInterfaceType.IO_IF_ISCSI); }
        public virtual IbPortName getIbPortName() { return armFor<IbPortName>(IOInterfaceType.IO_IF_IB); }
    }

    /// <summary>
    /// The SAS address of a port.
    /// </summary>
    public class SasPortName : XDRStruct
    {
        /// <summary>
        /// Starts as a zero-length array. The setter keeps the caller's array and does not copy it.
        /// </summary>
        private byte[] value = new byte[0];

        public SasPortName()
        {
        }

        public virtual byte[] getValue() { return value; }
        public virtual void setValue(byte[] value) { this.value = value; }
    }

    /// <summary>
    /// The InfiniBand GUID of a port.
    /// </summary>
    public class IbPortName : XDRStruct
    {
        /// <summary>
        /// Starts as a zero-length array. The setter keeps the caller's array and does not copy it.
        /// </summary>
        private byte[] value = new byte[0];

        public IbPortName()
        {
        }

        public virtual byte[] getValue() { return value; }
        public virtual void setValue(byte[] value) { this.value = value; }
    }

    /// <summary>
    /// The name of an iSCSI initiator port.
    /// </summary>
    public class IscsiInitiatorPortName : XDRStruct
    {
        /// <summary>
        /// Uses the same IscsiNodeName type as the iSCSI arm of ScsiNodeName.
        /// </summary>
        private IscsiNodeName initiatorNodeName = new IscsiNodeName();

        public IscsiInitiatorPortName()
        {
        }

        public virtual IscsiNodeName getInitiatorNodeName() { return initiatorNodeName; }
        public virtual void setInitiatorNodeName(IscsiNodeName value) { initiatorNodeName = value; }
    }

    /// <summary>
    /// The settings the array keeps for one host type, named by its label.
    /// </summary>
    public class HostSpecificValues : XDRStruct
    {
        /// <summary>
        /// The host type is named by a UserAssignedLabel, the same type used for object labels
        /// here.
        /// </summary>
        private UserAssignedLabel hostPortType = new UserAssignedLabel();
        private bool autoLUNTransfer;
        /// <summary>
        /// Stored as given; no range check is made here.
        /// </summary>
        private int maxRestrictedLUNs;

        public HostSpecificValues()
        {
        }

        public virtual UserAssignedLabel getHostPortType() { return hostPortType; }
        public virtual void setHostPortType(UserAssignedLabel value) { hostPortType = value; }
        public virtual bool getAutoLUNTransfer() { return autoLUNTransfer; }
        public virtual void setAutoLUNTransfer(bool value) { autoLUNTransfer = value; }
        public virtual int getMaxRestrictedLUNs() { return maxRestrictedLUNs; }
        public virtual void setMaxRestrictedLUNs(int value) { maxRestrictedLUNs = value; }
    }

    /// <summary>
    /// A volume mapped to a host at a logical unit number.
    /// </summary>
    public class LUNMapping : XDRStruct
    {
        /// <summary>
        /// The ssid is declared apart from the other fields; its accessors come at the end of the
        /// class.
        /// </summary>
        private long ssid;

        /// <summary>
        /// Serialization constructor; the base does the work, and field initializers run first.
        /// </summary>
        protected LUNMapping(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private LUNMappingRef lunMappingRef = new LUNMappingRef();
        /// <summary>
        /// Typed as the general SYMbolRef rather than as HostRef or ClusterRef.
        /// </summary>
        private SYMbolRef mapRef = new SYMbolRef();
        private AbstractVolRef volumeRef = new AbstractVolRef();
        /// <summary>
        /// Stored as given; no range or duplicate check across mappings is made here.
        /// </summary>
        private int lun;

        public LUNMapping()
        {
        }

        public LUNMapping(LUNMapping other) : base(other)
        {
        }

        public virtual LUNMappingRef getLunMappingRef() { return lunMappingRef; }
        public virtual void setLunMappingRef(LUNMappingRef value) { lunMappingRef = value; }
        public virtual SYMbolRef getMapRef() { return mapRef; }
        public virtual void setMapRef(SYMbolRef value) { mapRef = value; }
        public virtual AbstractVolRef getVolumeRef() { return volumeRef; }
        public virtual void setVolumeRef(AbstractVolRef value) { volumeRef = value; }
        public virtual int getLun() { return lun; }
        public virtual void setLun(int value) { lun = value; }

        public virtual long getSsid() { return ssid; }
        public virtual void setSsid(long value) { ssid = value; }
    }

    /// <summary>
    /// An iSCSI target of the array.
    /// </summary>
    public class Target : XDRStruct
    {
        /// <summary>
        /// Serialization constructor; the base does the work, and field initializers run first.
        /// </summary>
        protected Target(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ScsiNodeRef targetRef = new ScsiNodeRef();
        private ScsiNodeName nodeName = new ScsiNodeName();
        private ScsiAlias alias = new ScsiAlias();
        /// <summary>
        /// Each of these objects keeps its own AuthMethods instance, so changing one does not
        /// change another.
        /// </summary>
        private AuthMethods configuredAuthMethods = new AuthMethods();

        public Target()
        {
        }

        public Target(Target other) : base(other)
        {
        }

        public virtual ScsiNodeRef getTargetRef() { return targetRef; }
        public virtual void setTargetRef(ScsiNodeRef value) { targetRef = value; }
        public virtual ScsiNodeName getNodeName() { return nodeName; }
        public virtual void setNodeName(ScsiNodeName value) { nodeName = value; }
        public virtual ScsiAlias getAlias() { return alias; }
        public virtual void setAlias(ScsiAlias value) { alias = value; }
        public virtual AuthMethods getConfiguredAuthMethods() { return configuredAuthMethods; }
        public virtual void setConfiguredAuthMethods(AuthMethods value) { configuredAuthMethods = value; }
    }

    /// <summary>
    /// An iSCSI initiator of a host.
    /// </summary>
    public class Initiator : XDRStruct
    {
        /// <summary>
        /// Serialization constructor; the base does the work, and field initializers run first.
        /// </summary>
        protected Initiator(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ScsiNodeRef initiatorRef = new ScsiNodeRef();
        /// <summary>
        /// The host this initiator belongs to, held as the same HostRef type that identifies a
        /// Host.
        /// </summary>
        private HostRef hostRef = new HostRef();
        private UserAssignedLabel label = new UserAssignedLabel();
        private ScsiNodeName nodeName = new ScsiNodeName();
        private ScsiAlias alias = new ScsiAlias();
        private AuthMethods configuredAuthMethods = new AuthMethods();

        public Initiator()
        {
        }

        public Initiator(Initiator other) : base(other)
        {
        }

        public virtual ScsiNodeRef getInitiatorRef() { return initiatorRef; }
        public virtual void setInitiatorRef(ScsiNodeRef value) { initiatorRef = value; }
        public virtual HostRef getHostRef() { return hostRef; }
        public virtual void setHostRef(HostRef value) { hostRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual ScsiNodeName getNodeName() { return nodeName; }
        public virtual void setNodeName(ScsiNodeName value) { nodeName = value; }
        public virtual ScsiAlias getAlias() { return alias; }
        public virtual void setAlias(ScsiAlias value) { alias = value; }
        public virtual AuthMethods getConfiguredAuthMethods() { return configuredAuthMethods; }
        public virtual void setConfiguredAuthMethods(AuthMethods value) { configuredAuthMethods = value; }
    }

    /// <summary>
    /// A target on another array.
    /// </summary>
    public class RemoteTarget : XDRStruct
    {
        protected RemoteTarget(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ScsiNodeRef remoteRef = new ScsiNodeRef();
        private ScsiNodeName nodeName = new ScsiNodeName();
        /// <summary>
        /// Holds only the interface type, wrapped in its own struct.
        /// </summary>
        private SCSIInitiatorTargetBaseProperties sCSIInitiatorTargetBaseProperties = new SCSIInitiatorTargetBaseProperties();

        public RemoteTarget()
        {
        }

        public RemoteTarget(RemoteTarget other) : base(other)
        {
        }

        public virtual ScsiNodeRef getRemoteRef() { return remoteRef; }
        public virtual void setRemoteRef(ScsiNodeRef value) { remoteRef = value; }
        public virtual ScsiNodeName getNodeName() { return nodeName; }
        public virtual void setNodeName(ScsiNodeName value) { nodeName = value; }
        public virtual SCSIInitiatorTargetBaseProperties getSCSIInitiatorTargetBaseProperties() { return sCSIInitiatorTargetBaseProperties; }
        public virtual void setSCSIInitiatorTargetBaseProperties(SCSIInitiatorTargetBaseProperties value) { sCSIInitiatorTargetBaseProperties = value; }
    }

    /// <summary>
    /// The interface type of an initiator or target.
    /// </summary>
    public class SCSIInitiatorTargetBaseProperties : XDRStruct
    {
        private IOInterfaceType ioInterfaceType = new IOInterfaceType();

        public SCSIInitiatorTargetBaseProperties()
        {
        }

        public virtual IOInterfaceType getIoInterfaceType() { return ioInterfaceType; }
        public virtual void setIoInterfaceType(IOInterfaceType value) { ioInterfaceType = value; }
    }

    /// <summary>
    /// The name of an initiator or target: a fibre world-wide name or an iSCSI name.
    /// </summary>
    public class ScsiNodeName : SYMbolUnion
    {
        /// <summary>
        /// Only fibre and iSCSI have arms here. SAS and InfiniBand values, which
        /// SCSIInitiatorPortId accepts, make armType return null for this union.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { IOInterfaceType.IO_IF_FC, typeof(byte[]) },
            { IOInterfaceType.IO_IF_ISCSI, typeof(IscsiNodeName) },
        };

        private IOInterfaceType ioInterfaceType = new IOInterfaceType();

        public ScsiNodeName()
        {
        }

        protected override XDREnum discriminant() { return ioInterfaceType; }
        /// <summary>
        /// Returns null, without throwing, for any interface value missing from ARMS.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual IOInterfaceType getIoInterfaceType() { return ioInterfaceType; }
        public virtual void setIoInterfaceType(IOInterfaceType value) { ioInterfaceType = value; }
        /// <summary>
        /// The fibre arm is a raw byte[], fetched with IO_IF_FC.
        /// </summary>
        public virtual byte[] getRemoteNodeWWN() { return armFor<byte[]>(IOInterfaceType.IO_IF_FC); }
        public virtual IscsiNodeName getIscsiNodeName() { return armFor<IscsiNodeName>(IOInterfaceType.IO_IF_ISCSI); }
    }

    /// <summary>
    /// An iSCSI name, UTF-8 encoded.
    /// </summary>
    public class IscsiNodeName : XDRStruct
    {
        /// <summary>
        /// Holds the bytes only. No encoding or decoding happens here, so the caller must supply
        /// and read UTF-8 bytes.
        /// </summary>
        private byte[] value = new byte[0];

        public IscsiNodeName()
        {
        }

        public virtual byte[] getValue() { return value; }
        public virtual void setValue(byte[] value) { this.value = value; }
    }

    /// <summary>
    /// The alias of an initiator or target.
    /// </summary>
    public class ScsiAlias : XDRStruct
    {
        /// <summary>
        /// Wraps only an iSCSI alias, with no union over interface types.
        /// </summary>
        private IscsiAlias iscsiAlias = new IscsiAlias();

        public ScsiAlias()
        {
        }

        public virtual IscsiAlias getIscsiAlias() { return iscsiAlias; }
        public virtual void setIscsiAlias(IscsiAlias value) { iscsiAlias = value; }
    }

    /// <summary>
    /// An iSCSI alias, UTF-8 encoded.
    /// </summary>
    public class IscsiAlias : XDRStruct
    {
        /// <summary>
        /// Bytes only, with no decoding here. It starts empty, and the setter keeps the caller's
        /// array.
        /// </summary>
        private byte[] value = new byte[0];

        public IscsiAlias()
        {
        }

        public virtual byte[] getValue() { return value; }
        public virtual void setValue(byte[] value) { this.value = value; }
    }

    /// <summary>
    /// The authentication methods of an initiator or target.
    /// </summary>
    public class AuthMethods : XDRStruct
    {
        /// <summary>
        /// Starts as an empty array. Each element holds one method; no order or duplicate check is
        /// made here.
        /// </summary>
        private AuthMethodTypeData[] authMethodData = new AuthMethodTypeData[0];

        public AuthMethods()
        {
        }

        public virtual AuthMethodTypeData[] getAuthMethodData() { return authMethodData; }
        public virtual void setAuthMethodData(AuthMethodTypeData[] value) { authMethodData = value; }
    }

    /// <summary>
    /// An authentication method.
    /// </summary>
    public class AuthMethodTypeData : XDRStruct
    {
        private AuthMethod authMethod = new AuthMethod();

        public AuthMethodTypeData()
        {
        }

        public virtual AuthMethod getAuthMethod() { return authMethod; }
        public virtual void setAuthMethod(AuthMethod value) { authMethod = value; }
    }

    /// <summary>
    /// A way an iSCSI initiator or target authenticates.
    /// </summary>
    public class AuthMethod : XDREnum
    {

        public AuthMethod()
        {
        }

        /// <summary>
        /// The int goes to the XDREnum base with no range check.
        /// </summary>
        public AuthMethod(int value) : base(value)
        {
        }
    }
}
