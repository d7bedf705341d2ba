/*
 * Wraps a LUN mapping record and ties it to the volume-like object and the client it refers to.
 * The constructor copies only reference tokens. swizzleReferences later resolves those tokens
 * through an ObjectGraph, fills one volume field and sets the matching mapping type, then resolves
 * the client. The static helpers collect a storage array's mappings that have no resolved client
 * and search them by volume or by type. They depend on swizzleReferences having run first: before
 * that, every mapping still has a null client and empty volume fields.
 */
using System;
using com.galdalor.apps.scom;
using devmgr.versioned.symbol;
using java.io;
using java.lang;
using System.Security;
namespace com.galdalor.apps.scom
{
	[Serializable]
	public class LunMappingInfo : LUNMapping, ManagementObjectVersion
	{
		/// <summary>
		/// Holds one of the MAPPING_TYPE constants below; the constructor starts it at
		/// MAPPING_TYPE_VOLUME and swizzleReferences replaces it according to the resolved object.
		/// </summary>
		private int m_MappingType;
		/// <summary>
		/// Raw tokens copied from the wrapped mapping; swizzleReferences turns m_VolumeRef and
		/// m_ClientRef into the object fields below.
		/// </summary>
		private ManagementObjectReference m_Ref;
		private ManagementObjectReference m_VolumeRef;
		private ManagementObjectReference m_ClientRef;
		private VolumeInfo m_Volume;
		private AccessVolumeInfo m_AccessVolume;
		private PITViewInfo m_PiTView;
		private TopologyElement m_Client;
		private SnapshotVolumeInfo m_Snapshot;
		private GhostVolumeInfo m_Ghost;
		private VolumeType m_VolumeType;
		private VolumeRole m_VolumeRole;
		public const int MAPPING_TYPE_GHOST_VOLUME = 0;
		public const int MAPPING_TYPE_VOLUME = 1;
		public const int MAPPING_TYPE_ACCESS_VOLUME = 2;
		public const int MAPPING_TYPE_SNAPSHOT = 3;
		public const int MAPPING_TYPE_PIT_VIEW = 4;
		public virtual TopologyElement getTopologyElement()
		{
			return m_Client;
		}
		public virtual AccessVolumeInfo getAccessVolumeInfo()
		{
			return m_AccessVolume;
		}
		public virtual int getMappingType()
		{
			return m_MappingType;
		}
		public virtual GhostVolumeInfo getGhostVolumeInfo()
		{
			return m_Ghost;
		}
		public virtual VolumeInfo getVolumeInfo()
		{
			return m_Volume;
		}
		public virtual SnapshotVolumeInfo getSnapshotVolumeInfo()
		{
			return m_Snapshot;
		}
		/// <summary>
		/// Uses two passes: the first counts mappings with no client, and the second copies them in
		/// their original order into an array of exactly that size. For example, five mappings
		/// where the second and fourth lack a client give a two-element array holding those two.
		/// </summary>
		public static LunMappingInfo[] getDefaultMappings(StorageArrayInfo arrayInfo)
		{
			LunMappingInfo[] array = arrayInfo.getLunMappingInfos();
			int num = 0;
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i].getTopologyElement() == null)
				{
					checked
					{
						num++;
					}
				}
			}
			LunMappingInfo[] array2 = new LunMappingInfo[num];
			num = 0;
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i].getTopologyElement() == null)
				{
					array2[num] = array[i];
					checked
					{
						num++;
					}
				}
			}
			return array2;
		}
		public virtual PITViewInfo getPiTViewInfo()
		{
			return m_PiTView;
		}
		/// <summary>
		/// Scans the client-less mappings and stops at the first one whose volume object, chosen by
		/// its mapping type, has a reference equal to volume.
		/// </summary>
		public static bool hasDefaultGroupVolumeMapping(StorageArrayInfo saInfo, AbstractVolRef volume)
		{
			bool result = false;
			LunMappingInfo[] defaultMappings = LunMappingInfo.getDefaultMappings(saInfo);
			int num = 0;
			while ((num < defaultMappings.Length) && !result)
			{
				// Each case reads the object field that swizzleReferences set together with that
				// mapping type.
				switch (defaultMappings[num].getMappingType())
				{
					case 0:
						result = (defaultMappings[num].getGhostVolumeInfo().getReference().equals((SYMbolRef)volume));
						break;
					case 1:
						result = (defaultMappings[num].getVolumeInfo().getReference().equals((SYMbolRef)volume));
						break;
					case 2:
						result = (defaultMappings[num].getAccessVolumeInfo().getReference().equals((SYMbolRef)volume));
						break;
					case 3:
						result = (defaultMappings[num].getSnapshotVolumeInfo().getReference().equals((SYMbolRef)volume));
						break;
					case 4:
						result = (defaultMappings[num].getPiTViewInfo().getReference().equals((SYMbolRef)volume));
						break;
					// An unknown type is only traced and leaves result false, so the scan moves on
					// to the next mapping.
					default:
						if (devmgr.trace.Trace.isTracing(79))
						{
							devmgr.trace.Trace.println(79, "LunMappingInfo.hasDefaultGroupVolumeMapping does not recognize mapping type " + defaultMappings[num].getMappingType().ToString());
						}
						break;
				}
				num++;
			}
			return result;
		}
		/// <summary>
		/// Returns true as soon as any client-less mapping has type MAPPING_TYPE_ACCESS_VOLUME.
		/// </summary>
		public static bool hasDefaultGroupUTMMapping(StorageArrayInfo saInfo)
		{
			bool result = false;
			LunMappingInfo[] defaultMappings = LunMappingInfo.getDefaultMappings(saInfo);
			int num = 0;
			while (num < defaultMappings.Length)
			{
				if (defaultMappings[num].getMappingType() == 2)
				{
					result = true;
					break;
				}
				num++;
			}
			return result;
		}
		/// <summary>
		/// Copies only reference tokens; the object fields stay empty until swizzleReferences
		/// resolves them.
		/// </summary>
		public LunMappingInfo(LUNMapping mapping) : base(mapping)
		{
			this.m_MappingType = 1;
			this.m_Ref = new ManagementObjectReference(((SYMbolRef)mapping.getLunMappingRef()).getRefToken());
			this.m_VolumeRef = new ManagementObjectReference(((SYMbolRef)mapping.getVolumeRef()).getRefToken());
			this.m_ClientRef = new ManagementObjectReference(mapping.getMapRef().getRefToken());
			this.m_Volume = null;
			this.m_AccessVolume = null;
			this.m_PiTView = null;
		}
		public virtual ManagementObjectReference getReference()
		{
			return this.m_Ref;
		}
		public virtual VolumeType getVolumeType()
		{
			return this.m_VolumeType;
		}
		public virtual VolumeRole getVolumeRole()
		{
			return this.m_VolumeRole;
		}
		public virtual bool isRoot()
		{
			return false;
		}
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// The type and role objects are rebuilt on every call, while the volume lookup below
			// runs only while no volume field is set yet.
			this.m_VolumeType = new VolumeType();
			this.m_VolumeRole = new VolumeRole();
			this.m_VolumeRole.addRole(11);
			if (this.m_Volume == null && this.m_AccessVolume == null && this.m_Snapshot == null && this.m_Ghost == null && this.m_PiTView == null)
			{
				ManagementObjectVersion managementObjectVersion = objectGraph.resolveReference(this.m_VolumeRef);
				try
				{
					// The volume type code of the resolved object picks the branch: codes 3, 1 and
					// 2 select access volume, snapshot and point-in-time view. The ghost check
					// runs only when none of these match.
					if (JALUtil.isVolumeInfo(managementObjectVersion))
					{
						this.m_Volume = (VolumeInfo)managementObjectVersion;
						// incrementMappings is called for volume, snapshot and view objects but
						// not for access or ghost volumes.
						this.m_Volume.incrementMappings();
						this.m_MappingType = 1;
						this.m_Volume.swizzleReferences(objectGraph);
					}
					else if (((VolumeInterface)managementObjectVersion).getVolumeType() == 3)
					{
						this.m_AccessVolume = (AccessVolumeInfo)managementObjectVersion;
						this.m_MappingType = 2;
						this.m_AccessVolume.swizzleReferences(objectGraph);
					}
					else if (((VolumeInterface)managementObjectVersion).getVolumeType() == 1)
					{
						this.m_Snapshot = (SnapshotVolumeInfo)managementObjectVersion;
						this.m_Snapshot.incrementMappings();
						this.m_MappingType = 3;
						this.m_Snapshot.swizzleReferences(objectGraph);
					}
					else if (((VolumeInterface)managementObjectVersion).getVolumeType() == 2)
					{
						this.m_PiTView = (PITViewInfo)managementObjectVersion;
						this.m_PiTView.incrementMappings();
						this.m_MappingType = 4;
						this.m_PiTView.swizzleReferences(objectGraph);
					}
					else
					{
						if (JALUtil.isGhostVolumeInfo(managementObjectVersion))
						{
							this.m_Ghost = (GhostVolumeInfo)managementObjectVersion;
							this.m_MappingType = 0;
							this.m_Ghost.swizzleReferences(objectGraph);
							this.m_VolumeRole.addRole(7);
						}
					}
					// Runs for every resolved object, including one that matched no branch; in
					// that case no volume field is set and m_MappingType keeps its earlier value.
					this.m_VolumeType.setType(((VolumeInterface)managementObjectVersion).getVolumeType());
				}
				catch (System.Exception ex)
				{
					// Exceptions that map to java.lang.Exception are traced and swallowed, leaving
					// the volume fields as far as they got; any other exception propagates.
					if (!(ikvm.runtime.Util.mapException(ex) is java.lang.Exception))
					{
						throw;
					}
					if (devmgr.trace.Trace.isTracing(79))
					{
						devmgr.trace.Trace.println(79, "**** LunMappingInfo: ref " + devmgr.trace.Trace.bytesToString(this.m_Ref.getRawRef()) + " contains bad volumeRef " + devmgr.trace.Trace.bytesToString(this.m_VolumeRef.getRawRef()));
					}
				}
			}
			// With a null client reference m_Client stays null, so getDefaultMappings treats this
			// mapping as a default one.
			if (this.m_ClientRef.isNull())
			{
				return;
			}
			if (null == this.m_Client)
			{
				// A failed lookup leaves m_Client null and is only traced, so a later call tries
				// to resolve the client again.
				this.m_Client = (TopologyElement)objectGraph.resolveReference(this.m_ClientRef);
				if (this.m_Client != null)
				{
					((ManagementObjectVersion)this.m_Client).swizzleReferences(objectGraph);
				}
				else
				{
					if (devmgr.trace.Trace.isTracing(79))
					{
						devmgr.trace.Trace.println(79, "**** LunMappingInfo: ref " + devmgr.trace.Trace.bytesToString(this.m_Ref.getRawRef()) + " contains bad clientRef " + devmgr.trace.Trace.bytesToString(this.m_ClientRef.getRawRef()));
					}
				}
			}
		}
		/// <summary>
		/// Deserialization constructor; it leaves this class's fields at their defaults and passes
		/// the data to the base.
		/// </summary>
		protected LunMappingInfo(System.Runtime.Serialization.SerializationInfo b, System.Runtime.Serialization.StreamingContext i) : base(b, i)
		{
		}
	}
}
