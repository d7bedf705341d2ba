/*
 * Wraps a SnapshotVolume so it can be handled through VolumeInterface next to ordinary volumes. It
 * provides fixed volume-like defaults (type 1, RAID level -1, and a placeholder volume group with
 * sequence -1) together with display strings. The constructor stores references to the base
 * volume, the repository volume and the current manager. swizzleReferences resolves these through
 * an ObjectGraph, swizzles each one in turn, marks the base and repository with roles and copies
 * the repository flags. Methods that read the base volume or the current manager
 * (getBaseVolumeName, getProtectionType, getPreferredOwnerString, getCurrentOwnerString) need that
 * resolution to have succeeded, since the fields stay null until then.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using devmgr.trace;
using devmgr.versioned.symbol;
using java.lang;
using java.text;
using java.util;
namespace com.galdalor.apps.scom
{
	[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion", "java.lang.Comparable", "com.galdalor.apps.scom.VolumeInterface" })]
	[Serializable]
	public class SnapshotVolumeInfo : SnapshotVolume, ManagementObjectVersion, VolumeInterface, java.lang.Comparable
	{
		[HideFromJava]
		int System.IComparable.CompareTo(object other)
		{
			// Gives .NET sorting the same label order as compareTo.
			return this.compareTo(other);
		}
		[HideFromJava]
		VolumePerms VolumeInterface.getPerms()
		{
			// Forwards the interface call to the public getPerms, so callers using VolumeInterface
			// see the same permissions, including the clone set applied in swizzleReferences.
			return this.getPerms();
		}
		[HideFromJava]
		protected SnapshotVolumeInfo(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}
		public virtual ManagementObjectReference getReference()
		{
			return this.m_Ref;
		}
		public virtual object getBaseVolumeInfo()
		{
			return this.m_BaseVolumeInfo;
		}
		public virtual string getUserAssignedLabel()
		{
			return this.m_UserAssignedLabel;
		}
		[LineNumberTable(new byte[]
		{
			162,
			235,
			191,
			8,
			166,
			166,
			166,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStatusString()
		{
			// The trailing spaces in "Optimal " and "Failed " are part of the returned text.
			// Status values without a case give "Not Available".
			switch (base.getStatus().getValue())
			{
			case 1:
				return "Optimal ";
			case 2:
				return "Failed ";
			case 3:
				return "Disabled - Feature Key Required";
			case 4:
				return "Offline";
			default:
				return "Not Available";
			}
		}
		[LineNumberTable(new byte[]
		{
			162,
			115,
			110
		})]
		internal virtual void incrementMappings()
		{
			// Only ever increases, and getNumMappings returns the running count.
			this.m_NumMappings++;
		}
		[LineNumberTable(new byte[]
		{
			162,
			4,
			139,
			193,
			191,
			1,
			225,
			69,
			114,
			139,
			113,
			191,
			11,
			241,
			82,
			114,
			139,
			113,
			181,
			182,
			182,
			191,
			11,
			241,
			79,
			139,
			203,
			139,
			240,
			69,
			151,
			139,
			236,
			78
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// Returns early once the base volume is resolved, so repeated calls do nothing after a
			// successful one.
			bool flag = this.m_BaseVolumeInfo != null;
			if (flag)
			{
				return;
			}
			// When either the base or the repository reference is null, nothing is resolved,
			// including the current manager.
			flag = (this.m_BaseVolumeRef.isNull() || this.m_RepositoryVolumeRef.isNull());
			if (flag)
			{
				return;
			}
			// The resolved object is kept untyped and is used through casts to
			// ManagementObjectVersion, VolumeInterface or VolumeInfo.
			this.m_BaseVolumeInfo = objectGraph.resolveReference(this.m_BaseVolumeRef);
			bool flag2 = this.m_BaseVolumeInfo != null;
			if (flag2)
			{
				((ManagementObjectVersion)this.m_BaseVolumeInfo).swizzleReferences(objectGraph);
				// Role 5 is added only to basic or ghost base volumes; roles accumulate through
				// addRole.
				flag2 = (((VolumeInterface)this.m_BaseVolumeInfo).isBasicGhostVolume() || ((VolumeInterface)this.m_BaseVolumeInfo).isBasicVolume());
				if (flag2)
				{
					((VolumeInterface)this.m_BaseVolumeInfo).setVolumeRole(5);
				}
			}
			this.m_RepositoryVolumeInfo = objectGraph.resolveReference(this.m_RepositoryVolumeRef);
			bool flag3 = this.m_RepositoryVolumeInfo != null;
			if (flag3)
			{
				((ManagementObjectVersion)this.m_RepositoryVolumeInfo).swizzleReferences(objectGraph);
				// The full and warning-threshold flags are copied only to a basic repository,
				// while role 6 below also goes to a ghost one.
				flag3 = ((VolumeInterface)this.m_RepositoryVolumeInfo).isBasicVolume();
				if (flag3)
				{
					((VolumeInfo)this.m_RepositoryVolumeInfo).setRepositoryFullFlag(base.getRepositoryFull());
					((VolumeInfo)this.m_RepositoryVolumeInfo).setRepositoryWarningThresholdFlag(base.getOverWarnThreshold());
				}
				flag3 = (((VolumeInterface)this.m_RepositoryVolumeInfo).isBasicVolume() || ((VolumeInterface)this.m_RepositoryVolumeInfo).isBasicGhostVolume());
				if (flag3)
				{
					((VolumeInterface)this.m_RepositoryVolumeInfo).setVolumeRole(6);
				}
			}
			// Needs setIsSnapshotBasedVolumeCopy to run before this; because of the early return
			// above, setting the flag after a successful swizzle does not apply these permissions.
			bool flag4 = this.isSnapshotBasedVolumeCopy();
			if (flag4)
			{
				this.setPerms(SnapshotVolumeInfo.m_cloneVolumePermissons);
			}
			// Resolved separately, with its own guard against being resolved twice.
			flag4 = (this.m_CurrentManagerInfo == null && !this.m_CurrentManagerRef.isNull());
			if (flag4)
			{
				this.m_CurrentManagerInfo = (ControllerInfo)objectGraph.resolveReference(this.m_CurrentManagerRef);
				flag4 = (this.m_CurrentManagerInfo != null);
				if (flag4)
				{
					this.m_CurrentManagerInfo.swizzleReferences(objectGraph);
				}
			}
		}
		public virtual void setScheduleInstanceInfo(ScheduleInstanceInfo schedule)
		{
			this.m_ScheduleInstanceInfo = schedule;
		}
		public virtual bool isSnapshotBasedVolumeCopy()
		{
			return this.m_isSnapshotBasedVolumeCopy;
		}
		public virtual ControllerInfo getCurrentManagerInfo()
		{
			return this.m_CurrentManagerInfo;
		}
		[LineNumberTable(new byte[]
		{
			43,
			233,
			35,
			135,
			103,
			135,
			135,
			103,
			103,
			103,
			103,
			103,
			103,
			103,
			103,
			231,
			80,
			134,
			150,
			182,
			182,
			182,
			139,
			140,
			171,
			172,
			103,
			145,
			150,
			204,
			167,
			255,
			17,
			71,
			229,
			61,
			129,
			199,
			170,
			107,
			107,
			107,
			107,
			107,
			107,
			107,
			107,
			107,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SnapshotVolumeInfo(SnapshotVolume snapshotVolume):base(snapshotVolume)
		{
			this.m_BaseVolumeInfo = null;
			this.m_RepositoryVolumeInfo = null;
			this.m_NumMappings = 0;
			this.m_CurrentManagerInfo = null;
			this.m_IsNumeric = false;
			this.m_NumericValue = 0;
			this.m_VolumeType = null;
			this.m_VolumeRole = null;
			this.m_RAIDLevel = null;
			this.m_VolumeGroupInfo = null;
			this.m_ComparableUserLabel = null;
			this.m_ScheduleInstanceInfo = null;
			this.m_isSnapshotBasedVolumeCopy = false;
			// A throwaway group whose sequence number -1 fills the placeholder m_VolumeGroupInfo.
			VolumeGroup volumeGroup = new VolumeGroup();
			this.m_Ref = new ManagementObjectReference(((SYMbolRef)snapshotVolume.getSnapshotRef()).getRefToken());
			this.m_BaseVolumeRef = new ManagementObjectReference(((SYMbolRef)snapshotVolume.getBaseVolume()).getRefToken());
			this.m_RepositoryVolumeRef = new ManagementObjectReference(((SYMbolRef)snapshotVolume.getRepositoryVolume()).getRefToken());
			this.m_CurrentManagerRef = new ManagementObjectReference(snapshotVolume.getCurrentManager().getRefToken());
			this.m_VolumeType = new VolumeType();
			this.m_VolumeType.setType(1);
			this.m_VolumeRole = new VolumeRole();
			this.m_RAIDLevel = new RAIDLevel(-1);
			volumeGroup.setSequenceNum(-1);
			this.m_VolumeGroupInfo = new VolumeGroupInfo(volumeGroup);
			this.m_UserAssignedLabel = UnicodeTranslator.getString(base.getLabel().getValue());
			// Built after m_UserAssignedLabel is set, from this object seen as a VolumeInterface.
			this.m_ComparableUserLabel = new ComparableUserLabel((VolumeInterface)this);
			// Any label Integer can parse becomes numeric, e.g. "12" gives true and 12. "snap1"
			// throws NumberFormatException, which leaves false and keeps m_NumericValue at 0.
			this.m_IsNumeric = true;
			try
			{
				this.m_NumericValue = new java.lang.Integer(this.m_UserAssignedLabel).intValue();
			}
			catch (NumberFormatException)
			{
				this.m_IsNumeric = false;
			}
			// The static set is rebuilt with the same values on every construction and is shared
			// by all instances. It allows copy source, read and write, and turns off the other
			// permissions.
			SnapshotVolumeInfo.m_cloneVolumePermissons = new VolumePerms();
			SnapshotVolumeInfo.m_cloneVolumePermissons.setMapToLUN(false);
			SnapshotVolumeInfo.m_cloneVolumePermissons.setSnapShot(false);
			SnapshotVolumeInfo.m_cloneVolumePermissons.setFormat(false);
			SnapshotVolumeInfo.m_cloneVolumePermissons.setReconfigure(false);
			SnapshotVolumeInfo.m_cloneVolumePermissons.setMirrorPrimary(false);
			SnapshotVolumeInfo.m_cloneVolumePermissons.setMirrorSecondary(false);
			SnapshotVolumeInfo.m_cloneVolumePermissons.setCopySource(true);
			SnapshotVolumeInfo.m_cloneVolumePermissons.setCopyTarget(false);
			SnapshotVolumeInfo.m_cloneVolumePermissons.setReadable(true);
			SnapshotVolumeInfo.m_cloneVolumePermissons.setWritable(true);
		}
		public virtual void setIsSnapshotBasedVolumeCopy(bool value)
		{
			int flag = value ? 1 : 0;
			this.m_isSnapshotBasedVolumeCopy = (flag != 0);
		}
		public virtual ComparableUserLabel getComparableUserLabel()
		{
			return this.m_ComparableUserLabel;
		}
		public virtual string getDisplayLabel()
		{
			return this.m_UserAssignedLabel;
		}
		[LineNumberTable(new byte[]
		{
			160,
			139,
			135,
			144,
			138,
			169,
			140,
			172,
			237,
			54,
			230,
			77
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getWorldWideNameStringWithoutColons()
		{
			// Gives two uppercase hex digits per byte with no separators; the byte is unsigned, so
			// each value is 0 to 255 and single digits get a leading zero. For example, bytes 0x0A
			// and 0xFF give "0AFF".
			byte[] array = base.getWorldWideName();
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer("");
			int num = 0;
			while (true)
			{
				bool flag = num >= array.Length;
				if (flag)
				{
					break;
				}
				string hexString = java.lang.Integer.toHexString((int)array[num]);
				bool flag2 = hexString.Length < 2;
				if (flag2)
				{
					stringBuffer.append("0");
				}
				stringBuffer.append(hexString.ToUpper());
				num++;
			}
			return stringBuffer.toString();
		}
		[LineNumberTable(239)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getWorldWideNameString()
		{
			// Same bytes as getWorldWideNameStringWithoutColons, but with colons between the
			// bytes.
			return devmgr.versioned.symbol.Convert.toHexWithColonSeparator(base.getWorldWideName());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(285)]
		public override string toString()
		{
			return new java.lang.StringBuilder().append("SnapshotVolumeInfo | ").append(this.m_Ref).append(" | Snapshot Volume = ").append(this.getUserAssignedLabel()).toString();
		}
		public virtual object getRepositoryVolumeInfo()
		{
			return this.m_RepositoryVolumeInfo;
		}
		[Obsolete]
		[LineNumberTable(new byte[]
		{
			160,
			247,
			191,
			16,
			166,
			166,
			166,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getVolumeProtectionType()
		{
			// Needs a resolved base volume that is a VolumeInfo. Values 0 to 3 are returned as
			// their digits and any other value as "Unknown".
			switch (((VolumeInfo)this.getBaseVolumeInfo()).getProtectionType().getValue())
			{
			case 0:
				return "0";
			case 1:
				return "1";
			case 2:
				return "2";
			case 3:
				return "3";
			default:
				return "Unknown";
			}
		}
		[LineNumberTable(390)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ProtectionType getProtectionType()
		{
			return ((VolumeInfo)this.getBaseVolumeInfo()).getProtectionType();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			34,
			140,
			166
		})]
		public virtual string getSnapshotTypeString()
		{
			bool b = true;
			bool flag = this.isSnapshotBasedVolumeCopy() == b;
			string result;
			if (flag)
			{
				result = "Online Copy";
			}
			else
			{
				result = "Regular";
			}
			return result;
		}
		public virtual bool isRoot()
		{
			return false;
		}
		public virtual int getNumMappings()
		{
			return this.m_NumMappings;
		}
		[LineNumberTable(454)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getVolumeType()
		{
			return this.m_VolumeType.getType();
		}
		public virtual VolumeRole getVolumeRole()
		{
			return this.m_VolumeRole;
		}
		[LineNumberTable(new byte[]
		{
			161,
			115,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setVolumeRole(int roleToSet)
		{
			// Adds to the existing role set rather than replacing it, and clearVolumeRole removes
			// one role again.
			this.m_VolumeRole.addRole(roleToSet);
		}
		[LineNumberTable(new byte[]
		{
			161,
			131,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clearVolumeRole(int roleToClear)
		{
			this.m_VolumeRole.clearRole(roleToClear);
		}
		[LineNumberTable(518)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasVolumeRole(int volumeRole)
		{
			return this.m_VolumeRole.hasRole(volumeRole);
		}
		// Both checks are false, so a snapshot that resolves as another snapshot's base or
		// repository gets no role in swizzleReferences.
		public virtual bool isBasicVolume()
		{
			return false;
		}
		public virtual bool isBasicGhostVolume()
		{
			return false;
		}
		public virtual RAIDLevel getRaidLevel()
		{
			return this.m_RAIDLevel;
		}
		[LineNumberTable(578)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getVolumeCapacity()
		{
			return DisplayCapacity.format((double)base.getExtentSize(), true).toString();
		}
		public virtual VolumeGroupInfo getVolumeGroupInfo()
		{
			return this.m_VolumeGroupInfo;
		}
		[LineNumberTable(612)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual AbstractVolRef getSymbolReference()
		{
			return base.getSnapshotRef();
		}
		public virtual bool isNumeric()
		{
			return this.m_IsNumeric;
		}
		public virtual int getNumericValue()
		{
			return this.m_NumericValue;
		}
		[LineNumberTable(new byte[]
		{
			162,
			168,
			167
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compareTo(object otherObject)
		{
			// Accepts any VolumeInterface, so snapshots sort by label among other volume kinds.
			VolumeInterface volumeInterface = (VolumeInterface)otherObject;
			return this.m_ComparableUserLabel.compareTo(volumeInterface.getComparableUserLabel());
		}
		[LineNumberTable(new byte[]
		{
			162,
			184,
			191,
			6,
			134,
			134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getRepositoryFullPolicyString()
		{
			// Policy values other than 1 and 2 give "Not Available".
			int value = base.getRepFullPolicy().getValue();
			switch (value)
			{
			case 1:
				return "Fail writes to base volume";
			case 2:
				return "Fail snapshot volume";
			default:
				return "Not Available";
			}
		}
		[LineNumberTable(new byte[]
		{
			162,
			205,
			103,
			110
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getWarningThresholdString()
		{
			// The threshold is turned into a string first, so 50 gives "50% full" without number
			// formatting by MessageFormat.
			object[] arguments = new object[]
			{
				java.lang.Integer.toString(base.getFullWarnThreshold())
			};
			return MessageFormat.format("{0}% full", arguments);
		}
		[LineNumberTable(new byte[]
		{
			162,
			221,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getBaseVolumeName()
		{
			return ((VolumeInterface)this.getBaseVolumeInfo()).getDisplayLabel();
		}
		[LineNumberTable(new byte[]
		{
			163,
			8,
			108,
			135,
			140,
			198,
			115
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPreferredOwnerString()
		{
			VolumeInterface volumeInterface = (VolumeInterface)this.getBaseVolumeInfo();
			object[] arguments = new object[1];
			// A base volume with role 7 reports "Not Available"; any other base gives the slot of
			// its preferred controller.
			bool flag = volumeInterface.hasVolumeRole(7);
			string result;
			if (flag)
			{
				result = "Not Available";
			}
			else
			{
				arguments[0] = ((VolumeInfo)volumeInterface).getPreferredManagerInfo().getControllerSlotName();
				result = MessageFormat.format("Controller in slot {0}", arguments);
			}
			return result;
		}
		[LineNumberTable(new byte[]
		{
			163,
			31,
			103,
			110
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getCurrentOwnerString()
		{
			// Needs the current manager to have been resolved by swizzleReferences.
			object[] arguments = new object[]
			{
				this.getCurrentManagerInfo().getControllerSlotName()
			};
			return MessageFormat.format("Controller in slot {0}", arguments);
		}
		[LineNumberTable(new byte[]
		{
			163,
			45,
			102,
			139
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getSnapshotTimeString()
		{
			// The snapshot time is in seconds and Date needs milliseconds. The int-times-long
			// product is a long, so for example 1,000,000,000 s becomes 1,000,000,000,000 ms
			// without overflow. The format uses SimpleDateFormat's default pattern and locale.
			int num = 1000;
			SimpleDateFormat simpleDateFormat = new SimpleDateFormat();
			long num2 = base.getSnapshotTime();
			Date date = new Date(num * num2);
			return simpleDateFormat.format(date);
		}
		[LineNumberTable(946)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getCapacity()
		{
			return base.getExtentSize();
		}
		public virtual bool hasValidSchedule()
		{
			// True only after setScheduleInstanceInfo has stored a non-null schedule.
			int flag = 0;
			bool flag2 = this.m_ScheduleInstanceInfo != null;
			if (flag2)
			{
				flag = 1;
			}
			return flag != 0;
		}
		
		// Shared by every instance and replaced each time a new one is constructed.
		public static VolumePerms m_cloneVolumePermissons;
		
		// Null until swizzleReferences resolves it, and stays null when resolution fails.
		private object m_BaseVolumeInfo;
		
		private object m_RepositoryVolumeInfo;
		
		// Counts incrementMappings calls and starts at 0.
		private int m_NumMappings;
		
		private ControllerInfo m_CurrentManagerInfo;
		
		private bool m_IsNumeric;
		
		private int m_NumericValue;
		
		private VolumeType m_VolumeType;
		
		private VolumeRole m_VolumeRole;
		
		private RAIDLevel m_RAIDLevel;
		
		private VolumeGroupInfo m_VolumeGroupInfo;
		
		private ComparableUserLabel m_ComparableUserLabel;
		
		private ScheduleInstanceInfo m_ScheduleInstanceInfo;
		
		private bool m_isSnapshotBasedVolumeCopy;
		
		private ManagementObjectReference m_Ref;
		
		private ManagementObjectReference m_BaseVolumeRef;
		
		private ManagementObjectReference m_RepositoryVolumeRef;
		
		private ManagementObjectReference m_CurrentManagerRef;
		
		private string m_UserAssignedLabel;
	}
}
