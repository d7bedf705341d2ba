/*
 * Wraps a volume group record with a reference, a decoded user label and a derived health state.
 * Instances sort by label through compareTo, which also defines equals. The state is computed on
 * demand from the volumes that a StorageArrayInfo reports for the group: the worst volume status,
 * ranked by a static map, selects a row of a static table, and the group's own state value selects
 * the column. The static constructor fills both lookups, and getVolumeGroupStateString turns the
 * resulting code into text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.galdalor.apps.scom
{
	[Implements(new string[]
	{
		"com.galdalor.apps.scom.ManagementObjectVersion",
		"java.lang.Comparable"
	})]
	[Serializable]
	public class VolumeGroupInfo : devmgr.versioned.symbol.VolumeGroup, ManagementObjectVersion, global::java.lang.Comparable
	{
		// Transient flag changed only through setContainsFreeExtents; it is false after
		// construction and after deserialization.
		[System.NonSerialized]
		private bool m_ContainsFreeExtents;

		private ManagementObjectReference m_Ref;

		// Decoded once in the constructor. An absent label becomes the empty string, which
		// compareTo treats as text.
		private string m_UserAssignedLabel;

		// Maps a volume status value to a rank: 1→0, 4→1, 2→2, 3→3. The higher rank wins in
		// calculateVolumeGroupState.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static java.util.HashMap m_VolStatusMap = new java.util.HashMap();

		// Indexed as [worst volume status][group state value] to give a VG_STATE code. Rows 1 to 4
		// are filled; row 0 and column 0 stay zero.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static int[][] m_VolumeGroupStateTable;

		// Table dimensions: 5 status rows by 8 group-state columns.
		private static int MAX_VOLUME_STATES = 5;

		private static int MAX_VOLUME_GROUP_STATES = 8;

		public const int NO_VOLUME_GROUP = -1;

		public const int VG_STATE_OPTIMAL = 1;

		public const int VG_STATE_CONTINGENT = 2;

		public const int VG_STATE_EXPORTED = 3;

		public const int VG_STATE_MISSING = 4;

		public const int VG_STATE_DEGRADED = 5;

		public const int VG_STATE_FAILED = 6;

		public const int VG_STATE_FORCED = 7;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			119,
			233,
			159,
			152,
			231,
			160,
			105,
			182,
			144,
			219,
			139
		})]
		public VolumeGroupInfo(devmgr.versioned.symbol.VolumeGroup volumeGroup) : base(volumeGroup)
		{
			this.m_ContainsFreeExtents = false;
			this.m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)volumeGroup.getVolumeGroupRef()).getRefToken());
			if (this.getLabel().getValue() != null)
			{
				this.m_UserAssignedLabel = devmgr.versioned.symbol.UnicodeTranslator.getString(this.getLabel().getValue());
			}
			else
			{
				this.m_UserAssignedLabel = "";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			2,
			98,
			98,
			98,
			98,
			163,
			139,
			162,
			232,
			71,
			255,
			2,
			69,
			229,
			61,
			129,
			231,
			69,
			255,
			4,
			69,
			229,
			61,
			129,
			168,
			140,
			138,
			140,
			135,
			140,
			199,
			179
		})]
		public virtual int compareTo(object otherObject)
		{
			string thisLabelText = null;
			string otherLabelText = null;
			int result = 1;
			int thisLabelNumber = -1;
			int otherLabelNumber = -1;
			// Anything that is not a VolumeGroupInfo sorts after this one, because the method
			// returns 1.
			if (!(otherObject is VolumeGroupInfo))
			{
				return result;
			}
			VolumeGroupInfo volumeGroupInfo = (VolumeGroupInfo)otherObject;
			try
			{
				// A label that parses as an integer is kept as a number. Anything else, including
				// the empty label, is kept as text.
				thisLabelNumber = java.lang.Integer.parseInt(this.getUserAssignedLabel());
			}
			catch (java.lang.NumberFormatException)
			{
				thisLabelText = this.getUserAssignedLabel();
			}
			try
			{
				otherLabelNumber = java.lang.Integer.parseInt(volumeGroupInfo.getUserAssignedLabel());
			}
			catch (java.lang.NumberFormatException)
			{
				otherLabelText = volumeGroupInfo.getUserAssignedLabel();
			}
			// Numeric labels sort before text labels, numbers compare by value, and text compares
			// ignoring case. Example: "10" vs "9" gives 10 - 9 = 1, "10" vs "Data" gives -1, and
			// "data" vs "DATA" gives 0.
			if (thisLabelText == null && otherLabelText == null)
			{
				result = thisLabelNumber - otherLabelNumber;
			}
			else if (thisLabelText == null && otherLabelText != null)
			{
				result = -1;
			}
			else if (thisLabelText != null && otherLabelText == null)
			{
				result = 1;
			}
			else
			{
				result = java.lang.String.instancehelper_compareToIgnoreCase(this.getUserAssignedLabel(), volumeGroupInfo.getUserAssignedLabel());
			}
			return result;
		}

		public virtual string getUserAssignedLabel()
		{
			return this.m_UserAssignedLabel;
		}

		public virtual string getVolumeGroupStateString(int volumeGroupState)
		{
			string result;
			switch (volumeGroupState)
			{
			case 1:
				result = "Optimal";
				break;
			case 2:
				result = "Contingent - preparing for import";
				break;
			case 3:
				result = "Exported - ready for import";
				break;
			case 4:
				result = "Missing volume group";
				break;
			case 5:
				result = "Degraded - partially complete volume group";
				break;
			case 6:
				result = "Failed - incomplete volume group";
				break;
			case 7:
				result = "Forced";
				break;
			default:
				result = "Unknown";
				break;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(336)]
		public virtual string getVolumeGroupStateString(StorageArrayInfo saInfo)
		{
			return this.getVolumeGroupStateString(this.getVolumeGroupState(saInfo));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(534)]
		public virtual bool isDiskPool()
		{
			return this.getVolumeGroupData().getType().getValue() == 2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			72,
			98,
			140,
			130
		})]
		public virtual bool equals(VolumeGroupInfo vgInfo)
		{
			int result = 0;
			// Equality follows the label ordering, not the reference: "007" and "7" both parse to
			// 7, and "Pool" and "pool" compare equal ignoring case.
			if (this.compareTo(vgInfo) == 0)
			{
				result = 1;
			}
			return result != 0;
		}

		// Has no links to resolve, so the ObjectGraph is ignored.
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
		}

		internal virtual void setContainsFreeExtents(bool b)
		{
			int containsFreeExtents = b ? 1 : 0;
			this.m_ContainsFreeExtents = (containsFreeExtents != 0);
		}

		public virtual ManagementObjectReference getReference()
		{
			return this.m_Ref;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			108,
			130,
			98,
			130,
			134,
			162,
			173,
			140,
			159,
			10,
			141,
			104,
			239,
			57,
			232,
			78,
			136,
			226,
			70,
			255,
			42,
			70,
			229,
			61,
			130,
			174
		})]
		private int calculateVolumeGroupState(StorageArrayInfo saInfo)
		{
			// worstStatus starts at -1 and is replaced by the first volume's status, since every
			// mapped rank is at least 0.
			int worstStatus = -1;
			int worstRank = -1;
			int value = 1;
			// Without array data, the group is reported as optimal (1).
			if (saInfo == null)
			{
				return 1;
			}
			VolumeInfo[] volumeInfosInVolGroup = saInfo.getVolumeInfosInVolGroup(this.getVolumeGroupRef());
			for (int i = 0; i < volumeInfosInVolGroup.Length; i++)
			{
				// Looks up the rank of each volume's status and keeps the status with the highest
				// rank. On ties the earlier volume wins, because the test is strict. Example:
				// statuses 1, 2, 4 give ranks 0, 2, 1, so worstStatus becomes 2.
				java.lang.Integer n = (java.lang.Integer)VolumeGroupInfo.m_VolStatusMap.get(new java.lang.Integer(volumeInfosInVolGroup[i].getStatus().getValue()));
				if (n.intValue() > worstRank)
				{
					worstRank = n.intValue();
					worstStatus = volumeInfosInVolGroup[i].getStatus().getValue();
				}
			}
			// An empty group is evaluated as if all its volumes had status 1.
			if (volumeInfosInVolGroup.Length < 1)
			{
				worstStatus = 1;
			}
			try
			{
				// Example: worstStatus 2 with group state 4 gives table[2][4] = 5 (degraded),
				// while worstStatus 1 with state 4 gives 1 (optimal). An index outside the 5 by 8
				// table throws, is traced, and leaves value at 1.
				value = VolumeGroupInfo.m_VolumeGroupStateTable[worstStatus][this.getState().getValue()];
			}
			catch (Exception ex)
			{
				java.lang.Throwable mapped = ikvm.runtime.Util.mapException(ex);
				// Only exceptions that map to java.lang.Exception are absorbed; errors are
				// rethrown.
				if (!(mapped is java.lang.Exception))
				{
					throw;
				}
				devmgr.trace.Trace.printf(79, "calculateVolumeGroupState exception %s", new object[]
				{
					mapped
				});
			}
			return value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(272)]
		public virtual int getVolumeGroupState(StorageArrayInfo saInfo)
		{
			return this.calculateVolumeGroupState(saInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(195)]
		public override string toString()
		{
			return new java.lang.StringBuilder().append("VolumeGroupInfo | ").append(this.m_Ref).toString();
		}

		public virtual bool isRoot()
		{
			return false;
		}

		public virtual bool getContainsFreeExtents()
		{
			return this.m_ContainsFreeExtents;
		}

		[HideFromJava]
		int global::System.IComparable.CompareTo(object x_0)
		{
			// Makes .NET sorting use the same label order as compareTo.
			return this.compareTo(x_0);
		}

		[HideFromJava]
		protected VolumeGroupInfo(SerializationInfo arg_1, StreamingContext arg_2) : base(arg_1, arg_2)
		{
		}

		[LineNumberTable(new byte[]
		{
			17,
			234,
			70,
			102,
			102,
			255,
			17,
			71,
			127,
			2,
			127,
			2,
			127,
			2,
			255,
			2,
			70,
			138,
			138,
			138,
			138,
			138,
			138,
			202,
			138,
			138,
			138,
			138,
			138,
			138,
			202,
			138,
			138,
			138,
			138,
			138,
			138,
			202,
			138,
			138,
			138,
			138,
			138,
			138,
			170
		})]
		static VolumeGroupInfo()
		{
			// Allocates the 5 by 8 table with every entry zero. Unfilled cells, such as row 0 or
			// column 0, later yield 0, which getVolumeGroupStateString reports as "Unknown".
			VolumeGroupInfo.m_VolumeGroupStateTable = (int[][])global::IKVM.Runtime.ByteCodeHelper.multianewarray(typeof(int[][]).TypeHandle, new int[]
			{
				VolumeGroupInfo.MAX_VOLUME_STATES,
				VolumeGroupInfo.MAX_VOLUME_GROUP_STATES
			});
			// Row 1 maps group state values to VG_STATE codes (1→2, 2→3, 3→7, 4→1, 5→5, 6→6, 7→4).
			// Rows 2 to 4 copy it except at column 4, which becomes 5 for rows 2 and 4 and 6 for
			// row 3; row 3 also sets column 5 to 6.
			VolumeGroupInfo.m_VolumeGroupStateTable[1][4] = 1;
			VolumeGroupInfo.m_VolumeGroupStateTable[1][5] = 5;
			VolumeGroupInfo.m_VolumeGroupStateTable[1][6] = 6;
			VolumeGroupInfo.m_VolumeGroupStateTable[1][7] = 4;
			VolumeGroupInfo.m_VolumeGroupStateTable[1][2] = 3;
			VolumeGroupInfo.m_VolumeGroupStateTable[1][1] = 2;
			VolumeGroupInfo.m_VolumeGroupStateTable[1][3] = 7;
			VolumeGroupInfo.m_VolumeGroupStateTable[2][4] = 5;
			VolumeGroupInfo.m_VolumeGroupStateTable[2][5] = 5;
			VolumeGroupInfo.m_VolumeGroupStateTable[2][6] = 6;
			VolumeGroupInfo.m_VolumeGroupStateTable[2][7] = 4;
			VolumeGroupInfo.m_VolumeGroupStateTable[2][2] = 3;
			VolumeGroupInfo.m_VolumeGroupStateTable[2][1] = 2;
			VolumeGroupInfo.m_VolumeGroupStateTable[2][3] = 7;
			VolumeGroupInfo.m_VolumeGroupStateTable[3][4] = 6;
			VolumeGroupInfo.m_VolumeGroupStateTable[3][5] = 6;
			VolumeGroupInfo.m_VolumeGroupStateTable[3][6] = 6;
			VolumeGroupInfo.m_VolumeGroupStateTable[3][7] = 4;
			VolumeGroupInfo.m_VolumeGroupStateTable[3][2] = 3;
			VolumeGroupInfo.m_VolumeGroupStateTable[3][1] = 2;
			VolumeGroupInfo.m_VolumeGroupStateTable[3][3] = 7;
			VolumeGroupInfo.m_VolumeGroupStateTable[4][4] = 5;
			VolumeGroupInfo.m_VolumeGroupStateTable[4][5] = 5;
			VolumeGroupInfo.m_VolumeGroupStateTable[4][6] = 6;
			VolumeGroupInfo.m_VolumeGroupStateTable[4][7] = 4;
			VolumeGroupInfo.m_VolumeGroupStateTable[4][2] = 3;
			VolumeGroupInfo.m_VolumeGroupStateTable[4][1] = 2;
			VolumeGroupInfo.m_VolumeGroupStateTable[4][3] = 7;
			VolumeGroupInfo.m_VolStatusMap.put(new java.lang.Integer(1), new java.lang.Integer(0));
			VolumeGroupInfo.m_VolStatusMap.put(new java.lang.Integer(4), new java.lang.Integer(1));
			VolumeGroupInfo.m_VolStatusMap.put(new java.lang.Integer(2), new java.lang.Integer(2));
			VolumeGroupInfo.m_VolStatusMap.put(new java.lang.Integer(3), new java.lang.Integer(3));
		}
	}
}
