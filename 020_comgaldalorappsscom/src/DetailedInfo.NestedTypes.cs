/*
 * Part of DetailedInfo: setters that store four grouped support CRU error lists, a reset that
 * clears them, helpers that write text through insert, and nested helper types. Each of the four
 * setters raises m_SupportCRUErrorGrouped. resetSupportCRUErrorGrouped lowers that flag and nulls
 * all four lists, so the flag shows whether a setter has run since the last reset.
 * VolumeComparator orders Volume objects by user-assigned label without regard to case, getting
 * each label through the static getUserAssignedLabelOf bridge. FeaturedCapability wraps a
 * FeatureState so that its toString gives a capability display string.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using java.util;
using devmgr.trace;
using devmgr.versioned.symbol;
using IKVM.Attributes;
using IKVM.Runtime;
using IKVM.Internal;
namespace com.galdalor.apps.scom
{
	public partial class DetailedInfo : java.lang.Object
	{
		
		/// <summary>
		/// Stores the given list reference as is and marks the errors as grouped. The other three
		/// setters follow the same pattern for their own field.
		/// </summary>
		[Signature("(Ljava/util/ArrayList<Ldevmgr/versioned/symbol/FailureTypeEntry;>;)V")]
		 protected internal virtual void setFailedLeftSupportCRUErrors(ArrayList failedSupportCRUErrors)
		{
			m_SupportCRUErrorGrouped = true;
			m_FailedLeftSupportCRUErrors = failedSupportCRUErrors;
		}
		
		
		
		
		[Signature("(Ljava/util/ArrayList<Ldevmgr/versioned/symbol/FailureTypeEntry;>;)V")]
		
		 protected internal virtual void setRemovedLeftSupportCRUErrors(ArrayList removedSupportCRUErrors)
		{
			m_SupportCRUErrorGrouped = true;
			m_RemovedLeftSupportCRUErrors = removedSupportCRUErrors;
		}
		
		
		
		[Signature("(Ljava/util/ArrayList<Ldevmgr/versioned/symbol/FailureTypeEntry;>;)V")]
		
		 protected internal virtual void setFailedRightSupportCRUErrors(ArrayList failedSupportCRUErrors)
		{
			m_SupportCRUErrorGrouped = true;
			m_FailedRightSupportCRUErrors = failedSupportCRUErrors;
		}
		
		
		
		
		[Signature("(Ljava/util/ArrayList<Ldevmgr/versioned/symbol/FailureTypeEntry;>;)V")]
		
		 protected internal virtual void setRemovedRightSupportCRUErrors(ArrayList removedSupportCRUErrors)
		{
			m_SupportCRUErrorGrouped = true;
			m_RemovedRightSupportCRUErrors = removedSupportCRUErrors;
		}
		
		
		 /// <summary>
		 /// Clears the flag and nulls all four lists in one step, so no list set before the reset
		 /// survives it.
		 /// </summary>
		 protected internal virtual void resetSupportCRUErrorGrouped()
		{
			m_SupportCRUErrorGrouped = false;
			m_FailedLeftSupportCRUErrors = null;
			m_RemovedLeftSupportCRUErrors = null;
			m_FailedRightSupportCRUErrors = null;
			m_RemovedRightSupportCRUErrors = null;
		}
		
		
		
		
		public virtual string getDetailedInfoString()
		{
			return m_DetailedInfoString;
		}
		
		
		
		[LineNumberTable(new byte[]
			{
				183, 35, 102, 141, 202, 105, 140, 238, 57, 230, 
				75
			})]
		private Vector getHotSpareList(VolumeGroupRef blkVolGroupRef)
		{
			// Collects the refs of drives in the volume group whose spared-for ref is valid; when
			// no drive qualifies, an empty Vector is returned.
			Vector vector = new Vector();
			DriveInfo[] driveInfosInVolGroup = m_StorageArrayInfo.getDriveInfosInVolGroup(blkVolGroupRef);
			for (int num = 0; num < driveInfosInVolGroup.Length; num++)
			{
				DriveRef sparedForDriveRef = driveInfosInVolGroup[num].getSparedForDriveRef();
				if (validRef(sparedForDriveRef))
				{
					vector.addElement(driveInfosInVolGroup[num].getDriveRef());
				}
			}
			return vector;
		}
		
		
		
		
		[LineNumberTable(new byte[]
			{
				184, 57, 115, 117
			})]
		private void buildForeignDrive(DriveRef blkDriveRef)
		{
			// Writes a bold label with argument 1, then the drive's location in normal style with
			// argument 0. Both calls pass false as the last argument, whereas
			// buildSASPhyDegradedInfo passes true after the channel number.
			insert("foriegn drive", m_Bold, 1, false);
			insert(buildDriveLocationString(blkDriveRef), m_Normal, 0, false);
		}
		
		/// <summary>
		/// SAS Case</summary>
		/// <param name="channel">the value of channel.</param>
		[LineNumberTable(new byte[]
			{
				208, 33, 148, 115, 116
			})]
		public virtual void buildSASPhyDegradedInfo(int channel)
		{
			insert("Channel: ", m_Bold, 1, false);
			insert(java.lang.Integer.toString(channel), m_Normal, 0, true);
		}
		
		/// <summary>
		/// Static bridge that calls getUserAssignedLabel on the passed instance, so code in the
		/// nested comparator can reach it.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		[LineNumberTable(51)]
		internal static string getUserAssignedLabelOf(DetailedInfo detailedInfo, Volume volume)
		{
			return detailedInfo.getUserAssignedLabel(volume);
		}
		
		/// <summary>
		/// Empty marker type with a private constructor; VolumeComparator's internal constructor
		/// takes it as a parameter and forwards to the private constructor.
		/// </summary>
		[Modifiers(Modifiers.Synthetic | Modifiers.Super)]
		[SourceFile("DetailedInfo.java")]
		[InnerClass(null, Modifiers.Synthetic | Modifiers.Static)]
		[EnclosingMethod("com.galdalor.apps.scom.DetailedInfo", null, null)]
		internal sealed class ComparatorAccess : java.lang.Object
		{
			private ComparatorAccess()
			{
			}
		}
		
		[Implements(new string[] {
			"java.util.Comparator"})]
		[Signature("Ljava/lang/Object;Ljava/util/Comparator<Ldevmgr/versioned/symbol/Volume;>;")]
		[InnerClass(null, Modifiers.Private)]
		[SourceFile("DetailedInfo.java")]
		
		internal sealed class VolumeComparator : java.lang.Object, java.util.Comparator
		{
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal DetailedInfo outerInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(7812)]
			[Modifiers(Modifiers.Synthetic)]
			internal VolumeComparator(DetailedInfo detailedInfo, ComparatorAccess access) : this(detailedInfo)
			{
			}
			
			[LineNumberTable(7812)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private VolumeComparator(DetailedInfo detailedInfo)
			{
				this.outerInstance = detailedInfo;
			}
			
			[LineNumberTable(7828)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public int compare(Volume volume1, Volume volume2)
			{
				// Compares the two labels ignoring case, so "disk1" and "DISK1" give 0; the outer
				// DetailedInfo supplies both labels.
				return java.lang.String.instancehelper_compareToIgnoreCase(DetailedInfo.getUserAssignedLabelOf(this.outerInstance, volume1), DetailedInfo.getUserAssignedLabelOf(this.outerInstance, volume2));
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[LineNumberTable(7812)]
			public int compare(object object1, object object2)
			{
				// This Object overload serves the raw Comparator interface: it casts both
				// arguments to Volume and then delegates to the typed overload.
				return this.compare((Volume)object1, (Volume)object2);
			}
			
			[HideFromJava]
			bool java.util.Comparator.equals(object other)
			{
				// Comparator equality is plain Object reference equality.
				return java.lang.Object.instancehelper_equals(this, other);
			}
		}
		
		[Serializable]	[InnerClass(null, Modifiers.Private)]
		[SourceFile("DetailedInfo.java")]
		
		
		internal sealed class FeaturedCapability : devmgr.versioned.symbol.FeatureState
		{
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal DetailedInfo outerInstance;
			
			[LineNumberTable(new byte[]
				{
					208, 34, 32, 103, 103
				})]
			public FeaturedCapability(DetailedInfo outerThisParam, FeatureState featureState) : base(featureState)
			{
				this.outerInstance = outerThisParam;
			}
			
			[LineNumberTable(8860)]
			public override string toString()
			{
				// Builds the display text from the wrapped capability's numeric value through
				// JALUtil rather than from FeatureState's own toString.
				return JALUtil.getCapabilityDisplayString(base.getCapability().getValue());
			}
			
			[HideFromJava]
			private FeaturedCapability(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}
	}
}
