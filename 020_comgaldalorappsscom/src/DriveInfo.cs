/*
 * Wraps a Drive symbol object. At construction it turns the drive, volume-group, spared-for-drive
 * and bypass-source references into ManagementObjectReference values. swizzleReferences later
 * resolves these against an ObjectGraph into linked objects: location info, a volume group or
 * flash cache, the drive being spared for, and bypass sources split into controllers, drives and
 * ESMs. Each resolved object is swizzled in turn, and null checks plus m_SwizzlingBypass stop
 * repeat calls and cycles from redoing work. Getters for resolved objects return null until
 * swizzleReferences has run, and getParent and getPositionName need the location info it builds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;
using java.util;
using devmgr;
using devmgr.trace;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
	[Implements(new string[]
	{
		"com.galdalor.apps.scom.ManagementObjectVersion", 
		"com.galdalor.apps.scom.ComponentWithLocation", 
		"com.galdalor.apps.scom.ChannelDiagnosticDeviceInterface"
	})]
	[Serializable]
	public class DriveInfo : Drive, ManagementObjectVersion, ComponentWithLocation, ChannelDiagnosticDeviceInterface
	{
		private LocationInfo m_LocationInfo;

		// Set only when the volume-group reference resolves to a VolumeGroupInfo; if it resolves
		// to a flash cache instead, m_FlashCacheInfo is set from the same reference.
		private VolumeGroupInfo m_VolumeGroupInfo;

		private DriveInfo m_SparedForDriveInfo;

		private DriveInfo[] m_BypassSourceDrives;

		private ControllerInfo[] m_BypassSourceControllers;

		private EsmInfo[] m_BypassSourceEsms;

		// True while bypass sources are being resolved; it blocks re-entry when swizzling a bypass
		// source leads back to this drive.
		private bool m_SwizzlingBypass;

		private FlashCacheInfo m_FlashCacheInfo;

		private ManagementObjectReference m_Ref;

		// This one reference can name either a volume group or a flash cache, and
		// swizzleReferences decides which by the type it resolves to.
		private ManagementObjectReference m_VolumeGroupRef;

		private ManagementObjectReference m_SparedForDriveRef;

		// Unresolved bypass references built in the constructor. When the drive has no bypass
		// sources this array is empty rather than null.
		private ManagementObjectReference[] m_BypassSource;

		[HideFromJava]
		protected DriveInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		[LineNumberTable(523)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			return m_LocationInfo.getParentLocationComponent();
		}

		[LineNumberTable(new byte[] { 88, 107, 142 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual LocationInfo getLocationInfo()
		{
			// When swizzled info is absent, each call returns a new LocationInfo that is not
			// cached and not resolved against the object graph.
			if (m_LocationInfo == null)
			{
				return new LocationInfo(getPhysicalLocation());
			}
			return m_LocationInfo;
		}

		[LineNumberTable(new byte[]
		{
			160, 209, 171, 113, 204, 118, 203, 240, 70, 119,
			107, 241, 80, 118, 203, 240, 70, 151, 107, 241,
			80, 108, 255, 48, 71, 203, 240, 70, 119, 107, 241, 69,
			108, 255, 48, 82, 118, 103, 102, 102, 102, 111, 112, 103, 136,
			108, 115, 108, 115, 108, 243, 70, 108, 255, 50, 47, 233, 90,
			127, 2, 127, 2, 127, 2, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			if (m_LocationInfo == null)
			{
				m_LocationInfo = new LocationInfo(getPhysicalLocation());
				m_LocationInfo.swizzleReferences(objectGraph);
			}
			// The volume group is filled once, and only from a non-null reference; the resolved
			// group is then swizzled too.
			if (objectGraph.resolveReference(m_VolumeGroupRef) is VolumeGroupInfo)
			{
				if (m_VolumeGroupInfo == null && !m_VolumeGroupRef.isNull())
				{
					m_VolumeGroupInfo = (VolumeGroupInfo)objectGraph.resolveReference(m_VolumeGroupRef);
					if (m_VolumeGroupInfo != null)
					{
						m_VolumeGroupInfo.swizzleReferences(objectGraph);
					}
				}
			}
			else if (objectGraph.resolveReference(m_VolumeGroupRef) is FlashCacheInfo && m_FlashCacheInfo == null)
			{
				if (!m_VolumeGroupRef.isNull())
				{
					m_FlashCacheInfo = (FlashCacheInfo)objectGraph.resolveReference(m_VolumeGroupRef);
					if (m_FlashCacheInfo != null)
					{
						m_FlashCacheInfo.swizzleReferences(objectGraph);
					}
				}
			}
			else if (Trace.isTracing(79))
			{
				Trace.println(79, new StringBuilder().append("**** DriveInfo: ref ").append(Trace.bytesToString(m_Ref.getRawRef())).append(" contains bad volumeGroupRef ").append(Trace.bytesToString(m_VolumeGroupRef.getRawRef())).toString());
			}
			// The spared-for drive is resolved once and swizzled in turn; a non-null reference
			// that resolves to nothing is traced.
			if (m_SparedForDriveInfo == null && !m_SparedForDriveRef.isNull())
			{
				m_SparedForDriveInfo = (DriveInfo)objectGraph.resolveReference(m_SparedForDriveRef);
				if (m_SparedForDriveInfo != null)
				{
					m_SparedForDriveInfo.swizzleReferences(objectGraph);
				}
				else if (Trace.isTracing(79))
				{
					Trace.println(79, new StringBuilder().append("**** DriveInfo: ref ").append(Trace.bytesToString(m_Ref.getRawRef())).append(" contains bad sparedForDriveRef ").append(Trace.bytesToString(m_SparedForDriveRef.getRawRef())).toString());
				}
			}
			// The bypass arrays are non-null only after a finished pass, and the flag is set
			// during a pass, so either case returns early; this ends recursion when bypass sources
			// swizzle each other.
			if (m_BypassSourceControllers != null || m_SwizzlingBypass)
			{
				return;
			}
			m_SwizzlingBypass = true;
			ArrayList arrayList = new ArrayList();
			ArrayList arrayList2 = new ArrayList();
			ArrayList arrayList3 = new ArrayList();
			int num = 0;
			while (true)
			{
				if (num >= m_BypassSource.Length)
				{
					break;
				}
				// Each resolved source is swizzled before it is sorted by type; resolved objects
				// of other types are dropped, and unresolved entries are only traced.
				ManagementObjectVersion managementObjectVersion = objectGraph.resolveReference(m_BypassSource[num]);
				if (managementObjectVersion != null)
				{
					managementObjectVersion.swizzleReferences(objectGraph);
					if (managementObjectVersion is ControllerInfo)
					{
						arrayList.add((ControllerInfo)managementObjectVersion);
					}
					else if (managementObjectVersion is DriveInfo)
					{
						arrayList2.add((DriveInfo)managementObjectVersion);
					}
					else if (managementObjectVersion is EsmInfo)
					{
						arrayList3.add((EsmInfo)managementObjectVersion);
					}
				}
				else if (Trace.isTracing(79))
				{
					Trace.println(79, new StringBuilder().append("**** DriveInfo: ref ").append(Trace.bytesToString(m_Ref.getRawRef())).append(" contains bad bypassSource item ").append(Trace.bytesToString(m_BypassSource[num].getRawRef())).toString());
				}
				num++;
			}
			// Sources [controller A, drive B, controller C] give two controllers, one drive and an
			// empty ESM array.
			m_BypassSourceControllers = (ControllerInfo[])arrayList.toArray(new ControllerInfo[arrayList.size()]);
			m_BypassSourceDrives = (DriveInfo[])arrayList2.toArray(new DriveInfo[arrayList2.size()]);
			m_BypassSourceEsms = (EsmInfo[])arrayList3.toArray(new EsmInfo[arrayList3.size()]);
			m_SwizzlingBypass = false;
		}

		[LineNumberTable(new byte[]
		{
			22, 233, 40, 135, 135, 135, 103, 103, 103, 103,
			231, 85, 118, 118, 214, 103, 102, 112, 159, 4, 106,
			115, 165, 126, 165, 106, 115, 165, 236, 47, 233, 86, 124
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DriveInfo(Drive drive)
			: base(drive)
		{
			m_LocationInfo = null;
			m_VolumeGroupInfo = null;
			m_SparedForDriveInfo = null;
			m_BypassSourceDrives = null;
			m_BypassSourceControllers = null;
			m_BypassSourceEsms = null;
			m_SwizzlingBypass = false;
			m_FlashCacheInfo = null;
			// The drive's own, current volume-group and spared-for refs are wrapped as tokens
			// here, and swizzleReferences resolves them later.
			m_Ref = new ManagementObjectReference(((SYMbolRef)drive.getDriveRef()).getRefToken());
			m_VolumeGroupRef = new ManagementObjectReference(((SYMbolRef)drive.getCurrentVolumeGroupRef()).getRefToken());
			m_SparedForDriveRef = new ManagementObjectReference(((SYMbolRef)drive.getSparedForDriveRef()).getRefToken());
			ObjectReference[] bypassSource = drive.getBypassSource();
			ArrayList arrayList = new ArrayList();
			int num = 0;
			while (bypassSource != null)
			{
				if (num >= bypassSource.Length)
				{
					break;
				}
				// Bypass entries carry a type: 1 reads the controller ref, 2 the typed reference's
				// symbol ref, and 0 a plain symbol ref. Any other type is traced and skipped, so
				// the stored array can be shorter than the input.
				switch (bypassSource[num].getRefType().getValue())
				{
					case 1:
						{
							ControllerRef controllerRef = bypassSource[num].getControllerRef();
							arrayList.add(new ManagementObjectReference(controllerRef.getRefToken()));
							break;
						}
					case 2:
						arrayList.add(new ManagementObjectReference(bypassSource[num].getTypedReference().getSymbolRef().getRefToken()));
						break;
					case 0:
						{
							SYMbolRef symbolRef = bypassSource[num].getSymbolRef();
							arrayList.add(new ManagementObjectReference(symbolRef.getRefToken()));
							break;
						}
					default:
						Trace.println(79, "DriveInfo#init() - ObjectReferenceType is invalid.");
						break;
				}
				num++;
			}
			m_BypassSource = (ManagementObjectReference[])arrayList.toArray(new ManagementObjectReference[arrayList.size()]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(124)]
		public override string toString()
		{
			return new StringBuilder().append("DriveInfo | ").append(m_Ref).append(" | ").append(getPhysicalLocation()).toString();
		}

		public virtual DriveInfo getSparedForDriveInfo()
		{
			return m_SparedForDriveInfo;
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		public virtual DriveInfo[] getBypassSourceDrives()
		{
			return m_BypassSourceDrives;
		}

		public virtual ControllerInfo[] getBypassSourceControllers()
		{
			return m_BypassSourceControllers;
		}

		public virtual EsmInfo[] getBypassSourceEsms()
		{
			return m_BypassSourceEsms;
		}

		[LineNumberTable(266)]
		[Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDriveSlotName()
		{
			// Delegates to getPositionName, so it has the same need for swizzled location info.
			return getPositionName();
		}

		public virtual VolumeGroupInfo getVolumeGroupInfo()
		{
			return m_VolumeGroupInfo;
		}

		[LineNumberTable(286)]
		[Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getDriveSlotName(int slot)
		{
			// Formats a bare slot number through JALUtil with the "DRIVE_LOCATION" key, with no
			// drive instance involved.
			return JALUtil.getPositionName(slot, "DRIVE_LOCATION", new string[0]);
		}

		[LineNumberTable(300)]
		public virtual bool isBypassed()
		{
			// True when the constructor recorded at least one bypass source, including entries
			// that later fail to resolve.
			return m_BypassSource.Length > 0;
		}

		public virtual int getChannelDiagnosticDeviceType()
		{
			return 2;
		}

		public virtual string getName()
		{
			return "Drive";
		}

		[LineNumberTable(510)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPositionName()
		{
			// Uses the slot number as text, so slot 7 gives "7"; this throws if swizzleReferences
			// has not built m_LocationInfo.
			return java.lang.String.valueOf(m_LocationInfo.getSlot());
		}

		[LineNumberTable(new byte[] { 161, 166, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getDrawerLocation()
		{
			// Only a DrawerInfo parent yields a drawer position; any other parent gives -1.
			ComponentWithLocation parent = getParent();
			if (parent is DrawerInfo)
			{
				return parent.getLocationInfo().getLocationPosition();
			}
			return -1;
		}

		[LineNumberTable(new byte[] { 161, 183, 146 })]
		[Throws(new string[] { "java.lang.NumberFormatException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Integer getPositionNameAsInteger()
		{
			// Parses the JALUtil label as a number, so a non-numeric label throws
			// NumberFormatException, as the method declares.
			string positionName = JALUtil.getPositionName((ComponentWithLocation)this, "DRIVE_LOCATION", new string[0]);
			return Integer.valueOf(positionName);
		}

		public virtual FlashCacheInfo getFlashCacheInfo()
		{
			return m_FlashCacheInfo;
		}
	}
}
