/*
 * Wraps a host port record as a leaf topology element of type 2. Its parent host is resolved
 * lazily from an object graph in swizzleReferences, which also registers the port as that host's
 * child. Port identifiers are taken from the name field that matches the I/O interface type and
 * are rendered as UTF-8 text or as hex. getMappings builds and caches the port's LUN mappings from
 * the host's mappings, or from array defaults when the port has no host and is SA-controlled.
 * hasUTMMapping and hasVolumeMapping scan that cached list, so swizzleReferences must run before
 * the first getMappings call for host mappings to be included.
 */
using System;
using System.Runtime.Serialization;

using devmgr.versioned.symbol;
using devmgr.trace;

using Convert = devmgr.versioned.symbol.Convert;

namespace com.galdalor.apps.scom
{
	[Serializable]
	public class HostPortInfo : HostPort, TopologyElement, ManagementObjectVersion {

		/// <summary>
		/// Starts empty and is never filled here, so getChildren returns an empty array, in line
		/// with isLeaf returning true.
		/// </summary>
		private TopologyElement[] m_Children = new TopologyElement[0];
		private ManagementObjectReference m_Ref;
		private ManagementObjectReference m_HostRef;
		/// <summary>
		/// Null until swizzleReferences resolves m_HostRef; getMappings and getHostInfo read it as
		/// is.
		/// </summary>
		private HostInfo m_Host;
		/// <summary>
		/// Filled by the first getMappings call; later calls return this same array and ignore
		/// their saInfo argument.
		/// </summary>
		private LunMappingInfo[] m_Mappings;
		
		/// <summary>
		/// Interface types other than 2, 4, 5 and 6 are traced and yield an empty array, so the
		/// no-space identifier becomes an empty string or empty hex.
		/// </summary>
		private byte[] getPortIdBytes () {
			SCSIInitiatorPortId id = getPortId();
			
			int intType = id.getIoInterfaceType().getValue();	
			switch (intType) {
			case 2:
				return id.getPortName();
			case 6:
				return id.getIbPortName().getValue();
			case 4:
				return id.getSasPortName().getValue();
			case 5:
				return id.getIscsiPortName().getInitiatorNodeName().getValue();
			default:
				if (Trace.isTracing(0)) {
					Trace.println(0,
							"getPortIdBytes - Unhandled IOInterfaceType: " + intType);
				}
				return new byte[0];
			}
		}
		
		/// <summary>
		/// Must stay in step with getPortIdBytes: only type 5, whose bytes come from the initiator
		/// node name, is decoded as text.
		/// </summary>
		private bool isPortIdUTF8() {
			int intType = getPortId().getIoInterfaceType().getValue();
			switch (intType) {
			case 2:
			case 4:
			case 6:
				return false;
			case 5:
				return true;
			default:
				if (Trace.isTracing(0)) {
					Trace.println(0,
							"isPortIdUTF8 - Unhandled IOInterfaceType: " + intType);
				}
				return false;
			}
		}
		
		
		/// <summary>
		/// Example: a port under a host with 3 mappings gets those 3. A hostless SA-controlled port
		/// whose array has 2 defaults gets those 2. A hostless port that is not SA-controlled gets
		/// an empty array.
		/// </summary>
		public virtual LunMappingInfo[] getMappings (StorageArrayInfo saInfo) {

			if (m_Mappings == null) {
				bool defaultMappingsNeeded = false;
				if(this.getIsSAControlled() == true)
				{
					defaultMappingsNeeded = true;
				}
				
				LunMappingInfo[] defaultMappings = null;
				if(defaultMappingsNeeded)
				{
					// is SAcontrolled = true
					defaultMappings = LunMappingInfo.getDefaultMappings(saInfo);			
				}
				
				LunMappingInfo[] ghosts = new LunMappingInfo[255];
				
				int defaultElemNeeded = 1;
				LunMappingInfo[] hostMappings;
				int length;
				if (m_Host != null) {
					hostMappings = m_Host.getMappings(saInfo);
					length = hostMappings.Length;
					defaultElemNeeded = 0;
				}
				else {
					hostMappings = null;
					length = 0;
				}
				
				for (int i = 0; i < ghosts.Length; i++) {
					if (ghosts[i] != null && ghosts[i].getTopologyElement() == this) {
						length++;
					}
				}
				
				// Defaults apply only to a port with no host; a port under a host takes the host's
				// mappings instead.
				if (defaultMappings != null && defaultElemNeeded == 1)
				{
					m_Mappings = new LunMappingInfo[length + defaultMappings.Length];
					
					length = 0;
					for(int i=0; i < defaultMappings.Length; i++)
					{
						m_Mappings[length] = defaultMappings[i];
						length++;
					}
				}
				else
				{
					m_Mappings = new LunMappingInfo[length];
				}

				// The position is reset before host mappings are copied; this cannot overwrite
				// defaults, because defaults are only used when m_Host is null and there are then
				// no host mappings.
				length = 0;
				if (hostMappings != null) {

					for (int i = 0; i < hostMappings.Length; i++) {
						m_Mappings[length] = hostMappings[i];
						length++;
					}
				}
				
				for (int i = 0; i < ghosts.Length; i++) {
					if (ghosts[i] != null && ghosts[i].getTopologyElement() == this) {
						m_Mappings[length] = ghosts[i];
						length++;
					}
				}
			}
			return m_Mappings;
		}
		
		public virtual string getHostPortLabel() {
			return UnicodeTranslator.getString(getLabel().getValue());
		}
		
		public HostPortInfo(HostPort port) : base(port) {
			// Both references must be SYMbolRef instances, or the casts throw
			// InvalidCastException.
			m_Ref = new ManagementObjectReference(((SYMbolRef) port.getHostPortRef()).getRefToken());
			m_HostRef = new ManagementObjectReference(((SYMbolRef) port.getHostRef()).getRefToken());
		}
		
		public virtual ManagementObjectReference getReference () {
			return m_Ref;
		}
		
		public virtual string getHostPortIdentifierNoSpace () {
			byte[] bytes = getPortIdBytes();
			
			if (isPortIdUTF8())
				return java.lang.String.newhelper(bytes, "UTF-8");
			else
				return Convert.toHexNoSpaces(bytes);
		}
		
		public virtual bool isRoot () {
			return false;
		}
		
		public virtual HostInfo getHostInfo () {
			return m_Host;
		}

		public virtual bool isLeaf () {
			return true;
		}
		
		public virtual bool hasUTMMapping (StorageArrayInfo saInfo) {
			bool foundMapping = false;
			
			LunMappingInfo[] mappings = getMappings(saInfo);
			
			for (int i = 0; i < mappings.Length; i++) {
				// Mapping type 2 is the case whose volume comes from getAccessVolumeInfo, as
				// hasVolumeMapping shows.
				if (mappings[i].getMappingType() == 2) {
					foundMapping = true;
					break;
				}
			}
			
			return foundMapping;
		}
		
	  public virtual bool hasVolumeMapping(StorageArrayInfo saInfo, AbstractVolRef volume)
	  {
	    bool foundMapping = false;
	    
	    LunMappingInfo[] mappings = getMappings(saInfo);
	    
	    // Stops at the first match; unrecognised mapping types are traced and skipped without
	    // ending the scan.
	    for (int i = 0; (i < mappings.Length) && (!foundMapping); i++)
	    {
	      switch (mappings[i].getMappingType())
	      {
	      case 0: 
	        foundMapping = mappings[i].getGhostVolumeInfo().getReference().equals(volume);
	        break;
	      case 1: 
	        foundMapping = mappings[i].getVolumeInfo().getReference().equals(volume);
	        break;
	      case 2: 
	        foundMapping = mappings[i].getAccessVolumeInfo().getReference().equals(volume);
	        break;
	      case 3: 
	        foundMapping = mappings[i].getSnapshotVolumeInfo().getReference().equals(volume);
	        break;
	      default: 
	        if (Trace.isTracing(79)) {
	          Trace.println(79, "HostPortInfo.hasVolumeMapping does not recognize mapping type " + mappings[i].getMappingType());
	        }
	        break;
	      }
	    }
	    return foundMapping;
	  }
		
		public override string toString () {
			return "Host Port " + getHostPortLabel();
		}
		
		public virtual void swizzleReferences (ObjectGraph objectGraph) {
			// A null host reference leaves m_Host null, so getMappings takes the hostless path.
			if (m_HostRef.isNull())
				return;
			
			// The guard stops repeated calls from adding this port to the host's children more
			// than once.
			if (m_Host == null) {
				m_Host = (HostInfo) objectGraph.resolveReference(m_HostRef);
				if (m_Host != null) {
					m_Host.swizzleReferences(objectGraph);
					m_Host.addChild(this);
				} else if (Trace.isTracing(79)) {
					Trace.println(79, "**** HostPortInfo: ref " + Trace.bytesToString(m_Ref.getRawRef()) + " contains bad hostRef " + Trace.bytesToString(m_HostRef.getRawRef()));
				}
			}
		}
		
		public virtual int getType () {
			return 2;
		}
		
		public virtual TopologyElement[] getChildren () {
			return m_Children;
		}
	  
	  /// <summary>
	  /// Only base state is restored; this constructor leaves m_Ref, m_HostRef, m_Host and
	  /// m_Mappings unset.
	  /// </summary>
	  protected HostPortInfo(SerializationInfo info, StreamingContext context)
	    : base(info, context)
	  {
	  }
	}
}
