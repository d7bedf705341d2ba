/*
 * Exposes remote SYMbol API procedures as plain methods on the RPC client. Every method follows
 * one pattern. It takes an XDR-encodable request, or builds an XDRvoid when the procedure has no
 * argument. It creates an empty response of that procedure's result type and passes both, with a
 * PROC_ constant, to the inherited call method, then returns that same response instance. No
 * fields are declared here and no method relies on another having run first, so any connection or
 * session state belongs to RPCClient.
 */
using SYMbolAPIConstants_Fields = devmgr.versioned.symbol.SYMbolAPIClientV1;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;


namespace devmgr.versioned.symbol
{
	public partial class SYMbolAPIClientV1 : devmgr.versioned.jrpc.RPCClient, SYMbolAPIConstants
	{
		/// <summary>
		/// The IKVM Throws attribute records that RPCError and IOException may leave this method,
		/// as checked exceptions would in Java. NoInlining keeps each wrapper a distinct frame.
		/// Every method in this file carries this same attribute pair, so callers must be ready for
		/// both exceptions on any of them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode activateFibreChannelCheckPointBasedAsyncMirroring()
		{
			// call always takes a request argument, even when the procedure needs none, so a new
			// XDRvoid fills the request slot; each parameterless method below repeats this step.
			devmgr.versioned.jrpc.XDRvoid _request = new devmgr.versioned.jrpc.XDRvoid();
			// The response is created empty before the call because call receives it as a
			// parameter rather than returning a value; whatever call writes into this instance is
			// what the caller gets back.
			ReturnCode _response = new ReturnCode();
			// Both casts only widen to XDRType, the parameter type of call. Nothing is caught
			// here, so an RPCError or IOException thrown by call propagates to the caller and no
			// response object is returned.
			base.call(SYMbolAPIConstants_Fields.PROC_activateFibreChannelCheckPointBasedAsyncMirroring, (devmgr.versioned.jrpc.XDRType)_request, (devmgr.versioned.jrpc.XDRType)_response);
			// The ReturnCode is not inspected by this method; deciding whether its value means
			// success is left entirely to the caller.
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual AsyncMirrorGroupSyncProgressListReturned getAsyncMirrorGroupSyncProgress(AsyncMirrorGroupRefList amgrl)
		{
			// Query methods like this one use a dedicated result type instead of ReturnCode. The
			// result class and the PROC_ constant must belong to the same procedure, and nothing
			// in this method checks that they match.
			AsyncMirrorGroupSyncProgressListReturned _response = new AsyncMirrorGroupSyncProgressListReturned();
			// The caller's AsyncMirrorGroupRefList is sent as the request unchanged; this method
			// neither copies it nor checks it for null.
			base.call(SYMbolAPIConstants_Fields.PROC_getAsyncMirrorGroupSyncProgress, (devmgr.versioned.jrpc.XDRType)amgrl, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual AsyncMirrorRepositoryUtilizationListReturned getAsyncMirrorRepositoryUtilization(AsyncMirrorGroupMemberRefList amgmrl)
		{
			AsyncMirrorRepositoryUtilizationListReturned _response = new AsyncMirrorRepositoryUtilizationListReturned();
			// An empty or null member list is forwarded as is, because no argument checks happen
			// before call.
			base.call(SYMbolAPIConstants_Fields.PROC_getAsyncMirrorRepositoryUtilization, (devmgr.versioned.jrpc.XDRType)amgmrl, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode removeAsyncMirrorGroupMember(AsyncMirrorGroupRemoveMemberDescriptor amgrmd)
		{
			ReturnCode _response = new ReturnCode();
			// The descriptor carries every argument of the removal and this method adds nothing to
			// it, so all fields the procedure needs must be set by the caller first.
			base.call(SYMbolAPIConstants_Fields.PROC_removeAsyncMirrorGroupMember, (devmgr.versioned.jrpc.XDRType)amgrmd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual AsyncMirrorGroupActionResult resumeAsyncMirrorGroup(AsyncMirrorGroupResumeDescriptor amgrd)
		{
			// AsyncMirrorGroupActionResult is also the result type of suspendAsyncMirrorGroup and
			// synchronizeAsyncMirrorGroup, so code that handles one of these results can handle
			// all three.
			AsyncMirrorGroupActionResult _response = new AsyncMirrorGroupActionResult();
			base.call(SYMbolAPIConstants_Fields.PROC_resumeAsyncMirrorGroup, (devmgr.versioned.jrpc.XDRType)amgrd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode setAsyncMirrorGroupParams(AsyncMirrorGroupParamsUpdateDescriptor amgpud)
		{
			ReturnCode _response = new ReturnCode();
			// Only a ReturnCode comes back, so nothing returned here shows the updated parameter
			// values; reading them needs a separate query.
			base.call(SYMbolAPIConstants_Fields.PROC_setAsyncMirrorGroupParams, (devmgr.versioned.jrpc.XDRType)amgpud, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual AsyncMirrorGroupActionResult suspendAsyncMirrorGroup(AsyncMirrorGroupSuspendDescriptor amgsd)
		{
			AsyncMirrorGroupActionResult _response = new AsyncMirrorGroupActionResult();
			// Suspend, resume and synchronize differ only in descriptor type and PROC_ constant;
			// the request, response and call sequence is otherwise identical.
			base.call(SYMbolAPIConstants_Fields.PROC_suspendAsyncMirrorGroup, (devmgr.versioned.jrpc.XDRType)amgsd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual AsyncMirrorGroupActionResult synchronizeAsyncMirrorGroup(AsyncMirrorGroupSynchronizeDescriptor amgsd)
		{
			AsyncMirrorGroupActionResult _response = new AsyncMirrorGroupActionResult();
			// Although the parameter name amgsd matches suspendAsyncMirrorGroup, the type here is
			// AsyncMirrorGroupSynchronizeDescriptor, and the two methods send different PROC_
			// constants.
			base.call(SYMbolAPIConstants_Fields.PROC_synchronizeAsyncMirrorGroup, (devmgr.versioned.jrpc.XDRType)amgsd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual DiskPoolMaxReservedDriveCountReturn getDiskPoolMaxReservedDriveCount(VolumeGroupRef vgr)
		{
			DiskPoolMaxReservedDriveCountReturn _response = new DiskPoolMaxReservedDriveCountReturn();
			// A VolumeGroupRef identifies the disk pool; forceDiskPoolToOptimal and secureDiskPool
			// take the same reference type.
			base.call(SYMbolAPIConstants_Fields.PROC_getDiskPoolMaxReservedDriveCount, (devmgr.versioned.jrpc.XDRType)vgr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode cancelPendingCGPITCreation(PITConsistencyGroupRef pitcgr)
		{
			ReturnCode _response = new ReturnCode();
			// Consistency-group PIT creation is cancelled through a PITConsistencyGroupRef,
			// whereas cancelPendingPITCreation takes a PITGroupRef; the two use separate PROC_
			// constants and cannot stand in for each other.
			base.call(SYMbolAPIConstants_Fields.PROC_cancelPendingCGPITCreation, (devmgr.versioned.jrpc.XDRType)pitcgr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode cancelPendingPITCreation(PITGroupRef pitgr)
		{
			ReturnCode _response = new ReturnCode();
			base.call(SYMbolAPIConstants_Fields.PROC_cancelPendingPITCreation, (devmgr.versioned.jrpc.XDRType)pitgr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode revivePITGroup(PITGroupRef pitgr)
		{
			ReturnCode _response = new ReturnCode();
			// revivePITGroup and revivePITView share one shape and a ReturnCode result, but each
			// sends its own reference type under its own PROC_ constant.
			base.call(SYMbolAPIConstants_Fields.PROC_revivePITGroup, (devmgr.versioned.jrpc.XDRType)pitgr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode revivePITView(PITViewRef pitvr)
		{
			ReturnCode _response = new ReturnCode();
			base.call(SYMbolAPIConstants_Fields.PROC_revivePITView, (devmgr.versioned.jrpc.XDRType)pitvr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode setPITConsistencyGroupViewParams(PITConsistencyGroupViewParamsUpdateDescriptor pitcgvpud)
		{
			ReturnCode _response = new ReturnCode();
			// The update descriptor is forwarded unchanged; only a ReturnCode is returned, not the
			// resulting view parameters.
			base.call(SYMbolAPIConstants_Fields.PROC_setPITConsistencyGroupViewParams, (devmgr.versioned.jrpc.XDRType)pitcgvpud, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode createThinVolume(ThinVolumeCreationDescriptor tvcd)
		{
			ReturnCode _response = new ReturnCode();
			// Creation returns only a ReturnCode and no reference to the new thin volume, so
			// locating the created volume needs a further query.
			base.call(SYMbolAPIConstants_Fields.PROC_createThinVolume, (devmgr.versioned.jrpc.XDRType)tvcd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode expandThinVolumeVirtualCapacity(ThinVolumeExpansionDescriptor tved)
		{
			ReturnCode _response = new ReturnCode();
			// The expansion descriptor is passed straight through; this method does not compare
			// the requested size with any current capacity.
			base.call(SYMbolAPIConstants_Fields.PROC_expandThinVolumeVirtualCapacity, (devmgr.versioned.jrpc.XDRType)tved, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ThinVolumeConsumedCapacityReturned getThinVolumeConsumedCapacity(ThinVolumeRefList tvrl)
		{
			ThinVolumeConsumedCapacityReturned _response = new ThinVolumeConsumedCapacityReturned();
			// This query takes a list of thin volume references, unlike
			// getThinVolumeExpansionHistory, which takes one ThinVolumeRef.
			base.call(SYMbolAPIConstants_Fields.PROC_getThinVolumeConsumedCapacity, (devmgr.versioned.jrpc.XDRType)tvrl, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ThinVolumeRepositoryExpansionHistoryListReturned getThinVolumeExpansionHistory(ThinVolumeRef tvr)
		{
			ThinVolumeRepositoryExpansionHistoryListReturned _response = new ThinVolumeRepositoryExpansionHistoryListReturned();
			// The history result object is created empty and filled only through call; if call
			// throws, the partly built object is discarded with the exception.
			base.call(SYMbolAPIConstants_Fields.PROC_getThinVolumeExpansionHistory, (devmgr.versioned.jrpc.XDRType)tvr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode reinitializeThinVolume(ThinVolumeReinitializeDescriptor tvrd)
		{
			ReturnCode _response = new ReturnCode();
			// Reinitialization is one request with a ReturnCode result, and this method does not
			// inspect or adjust the descriptor.
			base.call(SYMbolAPIConstants_Fields.PROC_reinitializeThinVolume, (devmgr.versioned.jrpc.XDRType)tvrd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode setThinVolumeCapacityThreshold(ThinVolumeThresholdUpdateDescriptor tvtud)
		{
			ReturnCode _response = new ReturnCode();
			// The threshold, expansion policy and provisioned quota setters each send one update
			// descriptor and return a ReturnCode; this file imposes no order among them.
			base.call(SYMbolAPIConstants_Fields.PROC_setThinVolumeCapacityThreshold, (devmgr.versioned.jrpc.XDRType)tvtud, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode setThinVolumeExpansionPolicy(ThinVolumeExpansionPolicyUpdateDescriptor tvepud)
		{
			ReturnCode _response = new ReturnCode();
			base.call(SYMbolAPIConstants_Fields.PROC_setThinVolumeExpansionPolicy, (devmgr.versioned.jrpc.XDRType)tvepud, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode setThinVolumeProvisionedCapacityQuota(ThinVolumeCapacityQuotaUpdateDescriptor tvcqud)
		{
			ReturnCode _response = new ReturnCode();
			// The quota descriptor is forwarded as given, so any range limit on the quota comes
			// from the remote side, not from this method.
			base.call(SYMbolAPIConstants_Fields.PROC_setThinVolumeProvisionedCapacityQuota, (devmgr.versioned.jrpc.XDRType)tvcqud, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual SystemAttributeDefaultsReturned getSystemAttributeDefaults()
		{
			devmgr.versioned.jrpc.XDRvoid _request = new devmgr.versioned.jrpc.XDRvoid();
			SystemAttributeDefaultsReturned _response = new SystemAttributeDefaultsReturned();
			// No argument is sent; the defaults arrive only in the SystemAttributeDefaultsReturned
			// instance passed to call.
			base.call(SYMbolAPIConstants_Fields.PROC_getSystemAttributeDefaults, (devmgr.versioned.jrpc.XDRType)_request, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual CumulativeStatisticsBundleListReturned getCumulativeStatisticsBundles(CumulativeStatisticsListDescriptor csld)
		{
			CumulativeStatisticsBundleListReturned _response = new CumulativeStatisticsBundleListReturned();
			// The list descriptor goes out as the request, and the bundle list returned is the
			// instance created just before the call.
			base.call(SYMbolAPIConstants_Fields.PROC_getCumulativeStatisticsBundles, (devmgr.versioned.jrpc.XDRType)csld, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode createFlashCacheAnalytics(FlashCacheAnalyticsCreationDescriptor fcacd)
		{
			ReturnCode _response = new ReturnCode();
			// Creating, starting, stopping and reading flash cache analytics are separate
			// procedures. This file enforces no sequence among them, so any required order is
			// enforced only on the remote side.
			base.call(SYMbolAPIConstants_Fields.PROC_createFlashCacheAnalytics, (devmgr.versioned.jrpc.XDRType)fcacd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode startFlashCacheAnalytics(FlashCacheRef fcr)
		{
			ReturnCode _response = new ReturnCode();
			// startFlashCacheAnalytics and stopFlashCacheAnalytics take only a FlashCacheRef, with
			// no further options, and differ solely in PROC_ constant.
			base.call(SYMbolAPIConstants_Fields.PROC_startFlashCacheAnalytics, (devmgr.versioned.jrpc.XDRType)fcr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode stopFlashCacheAnalytics(FlashCacheRef fcr)
		{
			ReturnCode _response = new ReturnCode();
			base.call(SYMbolAPIConstants_Fields.PROC_stopFlashCacheAnalytics, (devmgr.versioned.jrpc.XDRType)fcr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual FlashCacheAnalyticsReturned getFlashCacheAnalytics(FlashCacheRef fcr)
		{
			FlashCacheAnalyticsReturned _response = new FlashCacheAnalyticsReturned();
			// getFlashCacheAnalytics and getFlashCacheStatistics take the same FlashCacheRef but
			// use different PROC_ constants and result types.
			base.call(SYMbolAPIConstants_Fields.PROC_getFlashCacheAnalytics, (devmgr.versioned.jrpc.XDRType)fcr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode convertSnapshotsToPITGroups(SnapshotConversionDescriptor scd)
		{
			ReturnCode _response = new ReturnCode();
			// Conversion sends one descriptor and returns a ReturnCode, so per-snapshot results
			// are not returned by this method.
			base.call(SYMbolAPIConstants_Fields.PROC_convertSnapshotsToPITGroups, (devmgr.versioned.jrpc.XDRType)scd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual CoWRepositoryAnalysisResultsReturned analyzeCopyOnWriteRepository(CoWRepositoryAnalysisRequest cwrar)
		{
			CoWRepositoryAnalysisResultsReturned _response = new CoWRepositoryAnalysisResultsReturned();
			// Analysis returns a results object rather than a ReturnCode, so its outcome details
			// arrive in CoWRepositoryAnalysisResultsReturned.
			base.call(SYMbolAPIConstants_Fields.PROC_analyzeCopyOnWriteRepository, (devmgr.versioned.jrpc.XDRType)cwrar, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual DatabaseMetadataReturned getDatabaseMetadata()
		{
			devmgr.versioned.jrpc.XDRvoid _request = new devmgr.versioned.jrpc.XDRvoid();
			DatabaseMetadataReturned _response = new DatabaseMetadataReturned();
			// Like the other parameterless procedures, this one sends an XDRvoid and receives all
			// its data in the result object.
			base.call(SYMbolAPIConstants_Fields.PROC_getDatabaseMetadata, (devmgr.versioned.jrpc.XDRType)_request, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode cancelDatabaseRecoveryMode()
		{
			devmgr.versioned.jrpc.XDRvoid _request = new devmgr.versioned.jrpc.XDRvoid();
			ReturnCode _response = new ReturnCode();
			// This cancellation sends an XDRvoid like getDatabaseMetadata but gets back only a
			// ReturnCode.
			base.call(SYMbolAPIConstants_Fields.PROC_cancelDatabaseRecoveryMode, (devmgr.versioned.jrpc.XDRType)_request, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode cancelAsyncMirrorGroupRoleChange(AsyncMirrorGroupRoleChangeCancelDescriptor amgrccd)
		{
			ReturnCode _response = new ReturnCode();
			// The cancel descriptor is forwarded unchanged; the ReturnCode is the only feedback
			// this method gives.
			base.call(SYMbolAPIConstants_Fields.PROC_cancelAsyncMirrorGroupRoleChange, (devmgr.versioned.jrpc.XDRType)amgrccd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual AsyncMirrorGroupConnectivityTestResultsReturned testAsyncMirrorGroupConnectivity(AsyncMirrorGroupConnectivityTestDescriptor amgctd)
		{
			AsyncMirrorGroupConnectivityTestResultsReturned _response = new AsyncMirrorGroupConnectivityTestResultsReturned();
			// Connectivity test results come back in a dedicated result type and are not turned
			// into exceptions here.
			base.call(SYMbolAPIConstants_Fields.PROC_testAsyncMirrorGroupConnectivity, (devmgr.versioned.jrpc.XDRType)amgctd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual FlashCacheStatisticsReturned getFlashCacheStatistics(FlashCacheRef fcr)
		{
			FlashCacheStatisticsReturned _response = new FlashCacheStatisticsReturned();
			base.call(SYMbolAPIConstants_Fields.PROC_getFlashCacheStatistics, (devmgr.versioned.jrpc.XDRType)fcr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode loadControllerNVSRAMNoPassword(FirmwareUpdateDescriptor fud)
		{
			ReturnCode _response = new ReturnCode();
			// The FirmwareUpdateDescriptor is sent exactly as the caller built it, and this method
			// adds no password or other field.
			base.call(SYMbolAPIConstants_Fields.PROC_loadControllerNVSRAMNoPassword, (devmgr.versioned.jrpc.XDRType)fud, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode recoverAsyncMirrorGroupMember(AsyncMirrorGroupMemberRef amgmr)
		{
			ReturnCode _response = new ReturnCode();
			// A single AsyncMirrorGroupMemberRef is sent, not a list, so recovering several
			// members needs one call each.
			base.call(SYMbolAPIConstants_Fields.PROC_recoverAsyncMirrorGroupMember, (devmgr.versioned.jrpc.XDRType)amgmr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode forceDiskPoolToOptimal(VolumeGroupRef vgr)
		{
			ReturnCode _response = new ReturnCode();
			// The disk pool reference is forwarded without checks, and the ReturnCode is left for
			// the caller to interpret.
			base.call(SYMbolAPIConstants_Fields.PROC_forceDiskPoolToOptimal, (devmgr.versioned.jrpc.XDRType)vgr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode secureDiskPool(VolumeGroupRef vgr)
		{
			ReturnCode _response = new ReturnCode();
			// Like forceDiskPoolToOptimal, this takes only a VolumeGroupRef and returns a
			// ReturnCode.
			base.call(SYMbolAPIConstants_Fields.PROC_secureDiskPool, (devmgr.versioned.jrpc.XDRType)vgr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode enableASUP()
		{
			devmgr.versioned.jrpc.XDRvoid _request = new devmgr.versioned.jrpc.XDRvoid();
			ReturnCode _response = new ReturnCode();
			// enableASUP and disableASUP are two separate parameterless procedures rather than one
			// call with a flag; each sends a new XDRvoid.
			base.call(SYMbolAPIConstants_Fields.PROC_enableASUP, (devmgr.versioned.jrpc.XDRType)_request, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode disableASUP()
		{
			devmgr.versioned.jrpc.XDRvoid _request = new devmgr.versioned.jrpc.XDRvoid();
			ReturnCode _response = new ReturnCode();
			// This sends its own PROC_ constant with an XDRvoid request and returns only a
			// ReturnCode.
			base.call(SYMbolAPIConstants_Fields.PROC_disableASUP, (devmgr.versioned.jrpc.XDRType)_request, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ScsiRemoteConnectionsReturned getAsyncMirrorGroupRemoteConnections(AsyncMirrorGroupRef amgr)
		{
			ScsiRemoteConnectionsReturned _response = new ScsiRemoteConnectionsReturned();
			// This returns the same ScsiRemoteConnectionsReturned type as getRemoteConnections,
			// but the request is an AsyncMirrorGroupRef instead of
			// InitiatorTargetInitialProperties.
			base.call(SYMbolAPIConstants_Fields.PROC_getAsyncMirrorGroupRemoteConnections, (devmgr.versioned.jrpc.XDRType)amgr, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual AsyncMirrorSyncStatisticsListReturned getAsyncMirrorSyncStatistics(AsyncMirrorSyncStatisticsRequestDescriptor amssrd)
		{
			AsyncMirrorSyncStatisticsListReturned _response = new AsyncMirrorSyncStatisticsListReturned();
			// The statistics request descriptor is forwarded unchanged, and the filled statistics
			// list instance is returned.
			base.call(SYMbolAPIConstants_Fields.PROC_getAsyncMirrorSyncStatistics, (devmgr.versioned.jrpc.XDRType)amssrd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ScsiRemoteConnectionsReturned getRemoteConnections(InitiatorTargetInitialProperties itip)
		{
			ScsiRemoteConnectionsReturned _response = new ScsiRemoteConnectionsReturned();
			// The InitiatorTargetInitialProperties object is passed straight to call as the
			// request, without copying or validation.
			base.call(SYMbolAPIConstants_Fields.PROC_getRemoteConnections, (devmgr.versioned.jrpc.XDRType)itip, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode resetAsyncMirrorSyncStatistics(AsyncMirrorSyncStatisticsResetDescriptor amssrd)
		{
			ReturnCode _response = new ReturnCode();
			// The parameter name amssrd matches getAsyncMirrorSyncStatistics, but here it is an
			// AsyncMirrorSyncStatisticsResetDescriptor sent under the reset PROC_ constant.
			base.call(SYMbolAPIConstants_Fields.PROC_resetAsyncMirrorSyncStatistics, (devmgr.versioned.jrpc.XDRType)amssrd, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCode setSAViewPassword(EncryptedPassword ep)
		{
			ReturnCode _response = new ReturnCode();
			// The EncryptedPassword is forwarded as given; this method neither encrypts nor
			// inspects it, so it must already be in the form the procedure expects.
			base.call(SYMbolAPIConstants_Fields.PROC_setSAViewPassword, (devmgr.versioned.jrpc.XDRType)ep, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual SAViewPasswordDigestReturned getSAViewPasswordDigest()
		{
			devmgr.versioned.jrpc.XDRvoid _request = new devmgr.versioned.jrpc.XDRvoid();
			SAViewPasswordDigestReturned _response = new SAViewPasswordDigestReturned();
			// No argument is sent; the method returns whatever call placed in the
			// SAViewPasswordDigestReturned instance.
			base.call(SYMbolAPIConstants_Fields.PROC_getSAViewPasswordDigest, (devmgr.versioned.jrpc.XDRType)_request, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		public virtual ReturnCodeWithRefList addSNMPCommunity(SNMPCommunityAddDescriptorList snmpcadl)
		{
			// The request is a descriptor list type and the result is ReturnCodeWithRefList rather
			// than plain ReturnCode, so references come back with the status.
			ReturnCodeWithRefList _response = new ReturnCodeWithRefList();
			base.call(SYMbolAPIConstants_Fields.PROC_addSNMPCommunity, (devmgr.versioned.jrpc.XDRType)snmpcadl, (devmgr.versioned.jrpc.XDRType)_response);
			return _response;
		}
	}
}
