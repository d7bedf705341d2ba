/*
 * Reads point-in-time limits, defaults and rollback state from a StorageArrayInfo or from PiT
 * objects, and turns numeric codes into display labels. Several limit getters pass a feature id to
 * getKeyLimit, which prefers a key-enabled limit, then a shipped limit, and otherwise yields 0.
 * The other getters read straight from the array's PiT group default attributes. The rollback
 * helpers fetch a PiT group's rollback status or priority and map its value to a string. The only
 * shared state is the two default objects built once in the static constructor.
 */
namespace com.galdalor.apps.scom
{
	using devmgr.versioned.symbol;
	using ikvm.@internal;
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	public class PiTUtils : java.lang.Object
	{
		/// <summary>
		/// Returns the key limit when the feature is key-enabled, else the shipped limit when
		/// shipped-enabled, else 0. For example, a view that is both key-enabled with limit 8 and
		/// shipped-enabled with limit 4 gives 8, because the key check runs first. An unknown
		/// feature id gives a null view and so 0.
		/// </summary>
		[LineNumberTable(new byte[] {161, 230, 98, 136, 134, 139, 103, 162, 139, 103, 194}), MethodImpl(MethodImplOptions.NoInlining)]
		private static int getKeyLimit(int featureId, StorageArrayInfo saInfo)
		{
			int limit = 0;
			FeatureView featureView = saInfo.getFeatureView(featureId);
			// A missing feature view is not an error here; callers simply receive the initial 0.
			if ((object)featureView != null)
			{
				if (featureView.isKeyEnabled())
				{
					limit = featureView.getKeyLimit();
					return limit;
				}
				if (featureView.isShippedEnabled())
				{
					limit = featureView.getShippedLimit();
					return limit;
				}
				return limit;
			}
			return limit;
		}
		
		/// <summary>
		/// A result of 0 makes hasMaximumPiTGroups report every volume as full, since any group
		/// count is at least 0.
		/// </summary>
		[LineNumberTable(101), MethodImpl(MethodImplOptions.NoInlining)]
		public static int getPitGroupsPerVolume(StorageArrayInfo saInfo)
		{
			return com.galdalor.apps.scom.PiTUtils.getKeyLimit(52, saInfo);
		}
		
		[LineNumberTable(52), MethodImpl(MethodImplOptions.NoInlining)]
		public PiTUtils()
		{
		}
		
		/// <summary>
		/// Chains through the system attribute defaults with no null checks, so the array must
		/// supply both the defaults and the PiT group default attributes.
		/// </summary>
		[LineNumberTable(72), MethodImpl(MethodImplOptions.NoInlining)]
		public static int getMaxRepoSizePercentForPG(StorageArrayInfo saInfo)
		{
			return saInfo.getSystemAttributeDefaults().getPitGroupsDefaultAttributes().getMaxPITGroupRepositoryCapacityAsPercentOfBaseCapacity();
		}
		
		/// <summary>
		/// Shares getKeyLimit's key-then-shipped-then-0 rule, only with a different feature id.
		/// </summary>
		[LineNumberTable(87), MethodImpl(MethodImplOptions.NoInlining)]
		public static int getPitsPerPitGroup(StorageArrayInfo saInfo)
		{
			return com.galdalor.apps.scom.PiTUtils.getKeyLimit(54, saInfo);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void au()
		{
		}
		
		/// <summary>
		/// The enabled, supported and active checks below all pass the same feature id to
		/// VolumeUtils and differ only in which VolumeUtils test they call.
		/// </summary>
		[LineNumberTable(116), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isPITFeatureEnabled(StorageArrayInfo saInfo)
		{
			return VolumeUtils.isFeatureEnabled(saInfo, 51);
		}
		
		[LineNumberTable(132), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isPITFeatureSupported(StorageArrayInfo saInfo)
		{
			return VolumeUtils.isFeatureSupported(saInfo, 51);
		}
		
		[LineNumberTable(150), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isPITFeatureActive(StorageArrayInfo saInfo)
		{
			return VolumeUtils.isFeatureActive(saInfo, 51);
		}
		
		/// <summary>
		/// Goes through getKeyLimit, so an absent or disabled feature yields a limit of 0.
		/// </summary>
		[LineNumberTable(176), MethodImpl(MethodImplOptions.NoInlining)]
		public static int getMaxMemberVolumesPerCG(StorageArrayInfo saInfo)
		{
			return com.galdalor.apps.scom.PiTUtils.getKeyLimit(55, saInfo);
		}
		
		/// <summary>
		/// The value comes from the array's PiT group defaults and is not adjusted here.
		/// </summary>
		[LineNumberTable(new byte[] {160, 75, 177}), MethodImpl(MethodImplOptions.NoInlining)]
		public static long getMinimumRepositoryCapacity(StorageArrayInfo saInfo)
		{
			long capacity = saInfo.getSystemAttributeDefaults().getPitGroupsDefaultAttributes().getMinimumRepositoryCapacityInBytes();
			return capacity;
		}
		
		[LineNumberTable(206), MethodImpl(MethodImplOptions.NoInlining)]
		public static int getMaxPiTVolumesPerPiT(StorageArrayInfo saInfo)
		{
			return saInfo.getSystemAttributeDefaults().getPitGroupsDefaultAttributes().getMaxViewsPerPIT();
		}
		
		/// <summary>
		/// Looks up the PiT group holding a rollback action for the volume. No such group and
		/// status value 1 both give "None"; 2, 3 and 4 give "In Progress", "Pending" and "Paused";
		/// any other value gives "Unknown".
		/// </summary>
		[LineNumberTable(new byte[] {160, 107, 103, 134, 166, 191, 8, 166, 166, 166, 166}), MethodImpl(MethodImplOptions.NoInlining)]
		public static string getRollbackStatusString(VolumeInfo volume)
		{
			PITGroupInfo pitGroup = VolumeInfo.getPitGroupWithRollbackAction(volume);
			if ((object)pitGroup == null)
			{
				return "None";
			}
			switch (pitGroup.getRollbackStatus().getValue())
			{
				case 1: 
					return "None";
				case 2: 
					return "In Progress";
				case 3: 
					return "Pending";
				case 4: 
					return "Paused";
				default: 
					return "Unknown";
			}
		}
		
		/// <summary>
		/// Returns null when the PiT has no PiT group. Here status value 1 produces "Unknown"
		/// through the fall-through return, not "None" as in the VolumeInfo overload.
		/// </summary>
		[LineNumberTable(new byte[] {160, 143, 135, 134, 177, 191, 15, 166, 166, 166, 166, 230, 69, 230, 69}), MethodImpl(MethodImplOptions.NoInlining)]
		public static string getRollbackStatusString(PITInfo pit)
		{
			PITGroupInfo pitGroup = pit.getPITGroupInfo();
			if ((object)pitGroup != null)
			{
				if (pitGroup.getRollbackStatus().getValue() != 1)
				{
					// The group is fetched again from the PiT instead of reusing pitGroup; both
					// refer to the same accessor.
					switch (pit.getPITGroupInfo().getRollbackStatus().getValue())
					{
						case 2: 
							return "In Progress";
						case 4: 
							return "Paused";
						case 3: 
							return "Pending";
						case 0: 
							return "Unknown";
						default: 
							return "Unknown";
					}
				}
				return "Unknown";
			}
			return null;
		}
		
		/// <summary>
		/// Maps priority 0 to "Highest", 1 "High", 2 "Medium", 3 "Low" and 4 "Lowest", and anything
		/// else to "Unknown". Returns null when the PiT has no PiT group.
		/// </summary>
		[LineNumberTable(new byte[] {160, 233, 135, 134, 191, 15, 166, 166, 166, 166, 166, 230, 69}), MethodImpl(MethodImplOptions.NoInlining)]
		public static string getRollbackPriorityString(PITInfo pit)
		{
			PITGroupInfo pitGroup = pit.getPITGroupInfo();
			if ((object)pitGroup != null)
			{
				switch (pit.getPITGroupInfo().getRollbackPriority().getValue())
				{
					case 1: 
						return "High";
					case 0: 
						return "Highest";
					case 3: 
						return "Low";
					case 4: 
						return "Lowest";
					case 2: 
						return "Medium";
					default: 
						return "Unknown";
				}
			}
			return null;
		}
		
		/// <summary>
		/// Walks the associated PiTs in order and labels the first one whose status is not 1. For
		/// example, statuses 1, 3, 2 give "Pending". Returns null when the array is empty or every
		/// status is 1.
		/// </summary>
		[LineNumberTable(new byte[] {160, 190, 160, 135, 147, 183, 191, 16, 166, 166, 166, 166, 230, 44, 230, 88}), MethodImpl(MethodImplOptions.NoInlining)]
		public static string getRollbackStatusString(ConsistencyGroupPITInfo cgPit)
		{
			PITInfo[] pits = cgPit.getAssociatedPITInfos();
			PITInfo[] pitArray = pits;
			int count = pitArray.Length;
			int index = 0;
			while (true)
			{
				if (index < count)
				{
					PITInfo pitInfo = pitArray[index];
					if (pitInfo.getPITGroupInfo().getRollbackStatus().getValue() != 1)
					{
						switch (pitInfo.getPITGroupInfo().getRollbackStatus().getValue())
						{
							case 2: 
								return "In Progress";
							case 4: 
								return "Paused";
							case 3: 
								return "Pending";
							case 0: 
								return "Unknown";
							default: 
								return "Unknown";
						}
					}
					index++;
					continue;
				}
				return null;
			}
		}
		
		/// <summary>
		/// Only the first associated PiT is consulted. PiTs with priorities 2 and then 0 give
		/// "Medium". An empty array returns null after the trace line is written.
		/// </summary>
		[LineNumberTable(new byte[] {161, 20, 128, 191, 23, 135, 147, 191, 16, 166, 166, 166, 166, 166, 166}), MethodImpl(MethodImplOptions.NoInlining)]
		public static string getRollbackPriorityString(ConsistencyGroupPITInfo cgPit)
		{
			// Writes an INFO trace through component 119 naming the CG PiT's sequence number
			// before any lookup.
			devmgr.trace.Trace.getComponent(119).println(java.util.logging.Level.INFO, new java.lang.StringBuilder().append("getRollbackPriorityString:get rollback priority string of a Consistency Group PiT:").append(cgPit.getCGPiTSequenceNumber()).toString(), new object[0]);
			PITInfo[] pits = cgPit.getAssociatedPITInfos();
			PITInfo[] pitArray = pits;
			int count = pitArray.Length;
			int index = 0;
			if (index < count)
			{
				PITInfo pitInfo = pitArray[index];
				switch (pitInfo.getPITGroupInfo().getRollbackPriority().getValue())
				{
					case 1: 
						return "High";
					case 0: 
						return "Highest";
					case 3: 
						return "Low";
					case 4: 
						return "Lowest";
					case 2: 
						return "Medium";
					default: 
						return "Unknown";
				}
			}
			return null;
		}
		
		/// <summary>
		/// Counts standalone and consistency-group PiT groups together against the per-volume
		/// limit. For example, 3 + 1 = 4 against a limit of 4 returns true, because the test is
		/// "not less than".
		/// </summary>
		[LineNumberTable(435), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool hasMaximumPiTGroups(VolumeInfo baseVolume, StorageArrayInfo saInfo)
		{
			return (baseVolume.getAssociatedPITGroupInfos().Length + baseVolume.getAssociatedCGPITGroupInfos().Length < getPitGroupsPerVolume(saInfo) ? 0 : 1) != 0;
		}
		
		/// <summary>
		/// Sums the member counts of the concat volumes behind each view of the CG PiT volume. Two
		/// views with 3 and 2 members give 5. A view without a concat volume adds 0, and a null or
		/// empty view array returns 0.
		/// </summary>
		[LineNumberTable(new byte[] {161, 80, 98, 98, 96, 128, 191, 23, 135, 142, 152, 105, 135, 141, 228, 57, 232, 74}), MethodImpl(MethodImplOptions.NoInlining)]
		public static int getTotalRepositoryVolumes(PITConsistencyGroupViewInfo cgPitVolume)
		{
			int total = 0;
			int memberCount = 0;
			devmgr.trace.Trace.getComponent(119).println(java.util.logging.Level.INFO, new java.lang.StringBuilder().append("getTotalRepositoryVolumes: get total repository volume count in a Consistency Group PiT Volume:").append(cgPitVolume.getUserAssignedLabel()).toString(), new object[0]);
			PITViewInfo[] viewInfos = cgPitVolume.getAssociatedViewInfos();
			if (viewInfos != null && viewInfos.Length > 0)
			{
				PITViewInfo[] views = viewInfos;
				int count = views.Length;
				int index = 0;
				while (true)
				{
					if (index >= count)
					{
						break;
					}
					PITViewInfo view = views[index];
					ConcatVolumeInfo concatVolume = view.getConcatVolumeInfo();
					// Reset for each view so that a view without a concat volume never reuses the
					// previous view's count.
					memberCount = 0;
					if ((object)concatVolume != null)
					{
						memberCount = view.getConcatVolumeInfo().getMemberCount();
					}
					total += memberCount;
					index++;
				}
			}
			return total;
		}
		
		/// <summary>
		/// Collects, in first-seen order, the distinct non-null consistency-group views reached
		/// through every view of every associated PiT. The result is a new list on each call and is
		/// empty when nothing is found.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/galdalor/apps/scom/ConsistencyGroupPITInfo;)Ljava/util/ArrayList<Lcom/galdalor/apps/scom/PITConsistencyGroupViewInfo;>;"), LineNumberTable(new byte[] {161, 118, 134, 128, 223, 23, 135, 150, 137, 144, 156, 137, 148, 233, 58, 232, 58, 232, 81})]
		public static java.util.ArrayList getCGPitVolumesOfCGPit(ConsistencyGroupPITInfo cgPitInfo)
		{
			java.util.ArrayList cgPitVolumes = new java.util.ArrayList();
			devmgr.trace.Trace.getComponent(119).println(java.util.logging.Level.INFO, new java.lang.StringBuilder().append("getCGPitVolumesOfCGPit:get the associated Consistency Group PiT Volumes of a given Consistency Group PiT.:").append(cgPitInfo.getCGPiTSequenceNumber()).toString(), new object[0]);
			PITInfo[] pits = cgPitInfo.getAssociatedPITInfos();
			PITInfo[] pitArray = pits;
			int pitCount = pitArray.Length;
			int pitIndex = 0;
			while (true)
			{
				if (pitIndex >= pitCount)
				{
					break;
				}
				PITInfo pitInfo = pitArray[pitIndex];
				PITViewInfo[] viewInfos = pitInfo.getAssociatedPITViewInfos();
				if (viewInfos != null && viewInfos.Length > 0)
				{
					PITViewInfo[] views = viewInfos;
					int viewCount = views.Length;
					int viewIndex = 0;
					while (true)
					{
						if (viewIndex >= viewCount)
						{
							break;
						}
						PITViewInfo view = views[viewIndex];
						PITConsistencyGroupViewInfo cgView = view.getAssociatedConsistencyGroupView();
						// contains relies on the list's equality check, so a CG view shared by
						// several PiTs is added only once. Each check is a linear scan of the list
						// so far.
						if ((object)cgView != null && !cgPitVolumes.contains(cgView))
						{
							cgPitVolumes.add(cgView);
						}
						viewIndex++;
					}
				}
				pitIndex++;
			}
			return cgPitVolumes;
		}
		
		/// <summary>
		/// For candidate type 2, takes the volume group of the first referenced existing member
		/// volume. Otherwise it finds the group by the new candidate's label, decoded through
		/// UnicodeTranslator. The result is true only when that group's security type value equals
		/// 3.
		/// </summary>
		[LineNumberTable(new byte[] {161, 161, 96, 135, 172, 103, 143, 103, 165, 104, 216}), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isSecuredConcatVolumeCandidate(ConcatVolumeCandidate candidate, StorageArrayInfo storageArrayInfo)
		{
			ConcatVolumeCandidateType candidateType = candidate.getCandType();
			VolumeInfo volume;
			VolumeGroupInfo volumeGroup;
			if (candidateType.getValue() == 2)
			{
				ConcatVolumeExistingVolumeCandidate existingCandidate = candidate.getExistVolCandidate();
				// Only index 0 of the member reference array is used, so the array must hold at
				// least one entry.
				volume = storageArrayInfo.getVolumeInfoFor(existingCandidate.getMemberVolumeRef()[0]);
				volumeGroup = volume.getVolumeGroupInfo();
			}
			else
			{
				ConcatVolumeNewVolumeCandidate newCandidate = candidate.getNewVolCandidate();
				volumeGroup = storageArrayInfo.getVolumeGroupInfoByName(UnicodeTranslator.getString(newCandidate.getMemberVolumeGroupLabel().getValue()));
			}
			return (volumeGroup.getSecurityType().getValue() != 3 ? 0 : 1) != 0;
		}
		
		/// <summary>
		/// For candidate type 2, checks the first existing member volume's protection type.
		/// Otherwise it checks the new member candidate's protection capabilities. Any value above
		/// 0 counts as enabled, so 0 gives false and 1 gives true.
		/// </summary>
		[LineNumberTable(new byte[] {161, 195, 96, 96, 135, 172, 103, 143, 121, 165, 104, 223, 5}), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isDAEnabledConcatVolumeCandidate(ConcatVolumeCandidate candidate, StorageArrayInfo storageArrayInfo)
		{
			ConcatVolumeCandidateType candidateType = candidate.getCandType();
			int enabled;
			if (candidateType.getValue() == 2)
			{
				ConcatVolumeExistingVolumeCandidate existingCandidate = candidate.getExistVolCandidate();
				VolumeInfo volume = storageArrayInfo.getVolumeInfoFor(existingCandidate.getMemberVolumeRef()[0]);
				enabled = volume.getProtectionType().getValue() <= 0 ? 0 : 1;
			}
			else
			{
				ConcatVolumeNewVolumeCandidate newCandidate = candidate.getNewVolCandidate();
				enabled = newCandidate.getMemberCandidate().getProtectionInformationCapabilities().getProtectionType().getValue() <= 0 ? 0 : 1;
			}
			return enabled != 0;
		}
		
		/// <summary>
		/// Runs once when the class is initialised, so the two public defaults are single instances
		/// shared by every caller.
		/// </summary>
		[LineNumberTable(new byte[] {4, 139})]
		static PiTUtils()
		{
			com.galdalor.apps.scom.PiTUtils.DEFAULT_REPOSITORY_FULL_POLICY = new PITRepositoryFullPolicy(2);
			com.galdalor.apps.scom.PiTUtils.DEFAULT_ROLLBACK_PRIORITY = new RollbackPriority(2);
		}
		
		
		public static PITRepositoryFullPolicy DEFAULT_REPOSITORY_FULL_POLICY;
		
		public static RollbackPriority DEFAULT_ROLLBACK_PRIORITY;
		public const int PITS_PER_CLONE_PITGROUP = 1;
		
		/// <summary>
		/// Reads the value directly from the PiT group defaults with no fallback, like the two
		/// getters that follow.
		/// </summary>
		[LineNumberTable(633), MethodImpl(MethodImplOptions.NoInlining)]
		public static int getMaxReposVolumePercentageForView(StorageArrayInfo saInfo)
		{
			return saInfo.getSystemAttributeDefaults().getPitGroupsDefaultAttributes().getMaxPITViewRepositoryCapacityAsPercentOfBaseCapacity();
		}
		
		[LineNumberTable(649), MethodImpl(MethodImplOptions.NoInlining)]
		public static int getDefaultRepositoryUtilizationWarningThreshold(StorageArrayInfo saInfo)
		{
			return saInfo.getSystemAttributeDefaults().getPitGroupsDefaultAttributes().getDefaultRepositoryUtilizationWarningThreshold();
		}
		
		[LineNumberTable(664), MethodImpl(MethodImplOptions.NoInlining)]
		public static long getMinimumConcatVolumeCapacityExpansion(StorageArrayInfo saInfo)
		{
			return saInfo.getSystemAttributeDefaults().getPitGroupsDefaultAttributes().getMinimumConcatVolumeCapacityExpansion();
		}
	}
}
