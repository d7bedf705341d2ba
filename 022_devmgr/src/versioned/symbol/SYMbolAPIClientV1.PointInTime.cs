/*
 * Exposes a group of SYMbol RPC procedures as typed methods on the client, covering point-in-time
 * groups, views, rollback and consistency groups, concat volumes, disk pools, DPL core dumps,
 * features and async mirror groups. Every method pairs one PROC_ constant with an argument object
 * and a freshly built result object, hands both to the inherited call, and returns that same
 * result object unchanged. No fields are read or written here, and no method requires another to
 * run first, so the only shared state is whatever the RPCClient base keeps. Methods whose
 * procedure takes no argument pass an XDRvoid, and the one taking a plain int wraps it in an
 * XDRint first. Nothing here catches exceptions, so RPCError and java.io.IOException from call
 * reach the caller directly.
 */
using devmgr.versioned.symbol;
using ikvm.runtime;
using java.io;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    public partial class SYMbolAPIClientV1 : devmgr.versioned.jrpc.RPCClient,SYMbolAPIConstants
    {
 
  /// <summary>
  /// Every method in this class has this shape: the result object is created before call, passed to
  /// it, and then returned without being inspected, so reading the status is the caller's job.
  /// NoInlining keeps each method as its own frame in stack traces. The Throws attribute lists the
  /// Java checked exceptions callers must expect, because no method catches anything from call.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode deletePITGroup(PITGroupDeletionDescriptor pitgdd)
      {
        // A new ReturnCode for each invocation means successive or concurrent calls never share a
        // result instance.
        ReturnCode localReturnCode = new ReturnCode();
        // Only the PROC_ constant selects which remote procedure runs; the argument and result
        // objects must be the types that procedure uses.
        call(PROC_deletePITGroup, pitgdd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Same shape as deletePITGroup. A new procedure added here would follow this pattern, with
      /// only the constant, descriptor type and result type changing.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode setPITGroupParams(PITGroupParamsUpdateDescriptor pitgpud)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_setPITGroupParams, pitgpud, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Takes a list of group references and returns ReturnCodeWithRefList instead of ReturnCode,
      /// so the caller gets a result type that can hold a reference list with the status. The same
      /// PITGroupRefList type also feeds getPITGroupRepositoryUtilization.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCodeWithRefList createPIT(PITGroupRefList pitgrl)
      {
        // The result type decides what the caller can read back, so it has to match the reply this
        // procedure produces.
        ReturnCodeWithRefList localReturnCodeWithRefList = new ReturnCodeWithRefList();
        call(PROC_createPIT, pitgrl, localReturnCodeWithRefList);
        return localReturnCodeWithRefList;
      }
      
      /// <summary>
      /// PITRefList is also the argument of startPITRollback. The same list object could be passed
      /// to either procedure; which one runs depends only on the constant handed to call.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode deletePIT(PITRefList pitrl)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_deletePIT, pitrl, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Sends a single PITConsistencyGroupRef but, like createPIT, receives a
      /// ReturnCodeWithRefList, so one consistency group request can yield several references.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCodeWithRefList createCGPIT(PITConsistencyGroupRef pitcgr)
      {
        ReturnCodeWithRefList localReturnCodeWithRefList = new ReturnCodeWithRefList();
        call(PROC_createCGPIT, pitcgr, localReturnCodeWithRefList);
        return localReturnCodeWithRefList;
      }
      
      /// <summary>
      /// Deletion for consistency groups goes through its own descriptor type rather than the
      /// PITRefList used by deletePIT.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode deleteCGPIT(PITConsistencyGroupPITDeletionDescriptor pitcgpitdd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_deleteCGPIT, pitcgpitdd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// ReturnCodeWithRef is shared with createPITConsistencyGroup, createPITConsistencyGroupView
      /// and expandConcatVolume, each returning a single reference with the status.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCodeWithRef createPITView(PITViewCreationDescriptor pitvcd)
      {
        ReturnCodeWithRef localReturnCodeWithRef = new ReturnCodeWithRef();
        call(PROC_createPITView, pitvcd, localReturnCodeWithRef);
        return localReturnCodeWithRef;
      }
      
      /// <summary>
      /// Plain ReturnCode result: the caller learns only the outcome, with no reference coming
      /// back.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode deletePITView(PITViewDeletionDescriptor pitvdd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_deletePITView, pitvdd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Takes a bare PITViewRef rather than a descriptor, so there is nothing beyond the view
      /// reference to configure.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode stopPITView(PITViewRef pitvr)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_stopPITView, pitvr, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Parameter updates for views use a dedicated descriptor, in parallel with setPITGroupParams
      /// and setPITConsistencyGroupParams.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode setPITViewParams(PITViewParamsUpdateDescriptor pitvpud)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_setPITViewParams, pitvpud, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Creation returns ReturnCodeWithRef, the same result type as createPITView.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCodeWithRef createPITConsistencyGroup(PITConsistencyGroupCreationDescriptor pitcgcd)
      {
        ReturnCodeWithRef localReturnCodeWithRef = new ReturnCodeWithRef();
        call(PROC_createPITConsistencyGroup, pitcgcd, localReturnCodeWithRef);
        return localReturnCodeWithRef;
      }
      
      /// <summary>
      /// Counterpart of createPITConsistencyGroup; the descriptor names what to delete.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode deletePITConsistencyGroup(PITConsistencyGroupDeletionDescriptor pitcgdd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_deletePITConsistencyGroup, pitcgdd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// A list of member descriptors goes in and a ReturnCodeWithRefList comes back, so several
      /// members can be added in one round trip.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCodeWithRefList addPITConsistencyGroupMember(PITConsistencyGroupAddMemberDescriptorList pitcgamdl)
      {
        ReturnCodeWithRefList localReturnCodeWithRefList = new ReturnCodeWithRefList();
        call(PROC_addPITConsistencyGroupMember, pitcgamdl, localReturnCodeWithRefList);
        return localReturnCodeWithRefList;
      }
      
      /// <summary>
      /// Unlike addPITConsistencyGroupMember, removal takes a single descriptor and returns only a
      /// ReturnCode.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode removePITConsistencyGroupMember(PITConsistencyGroupRemoveMemberDescriptor pitcgrmd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_removePITConsistencyGroupMember, pitcgrmd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Same pattern as the other parameter setters; the result carries only the status.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode setPITConsistencyGroupParams(PITConsistencyGroupParamsUpdateDescriptor pitcgpud)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_setPITConsistencyGroupParams, pitcgpud, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Shares the PITRefList argument type with deletePIT; the two differ only in the procedure
      /// constant.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode startPITRollback(PITRefList pitrl)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_startPITRollback, pitrl, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Consistency group rollback uses its own start descriptor instead of a PITRefList.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode startCGRollback(PITConsistencyGroupRollbackStartDescriptor pitcgrsd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_startCGRollback, pitcgrsd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Takes one PITRef, the same argument type as cancelPITRollback and
      /// estimatePITRollbackRepositoryUtilization.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode resumePITRollback(PITRef pitr)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_resumePITRollback, pitr, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Same argument type as resumePITRollback, so passing the wrong reference here is not caught
      /// by the types.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode cancelPITRollback(PITRef pitr)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_cancelPITRollback, pitr, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Returns ReturnCodeWithRef, so a reference can come back alongside the status, unlike
      /// trimConcatVolume.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCodeWithRef expandConcatVolume(ConcatVolumeExpansionDescriptor cved)
      {
        ReturnCodeWithRef localReturnCodeWithRef = new ReturnCodeWithRef();
        call(PROC_expandConcatVolume, cved, localReturnCodeWithRef);
        return localReturnCodeWithRef;
      }
      
      /// <summary>
      /// Returns only a ReturnCode, with no reference in the reply.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode trimConcatVolume(ConcatVolumeTrimDescriptor cvtd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_trimConcatVolume, cvtd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// A query rather than a change: the result is a dedicated Returned type instead of a
      /// ReturnCode variant, and it takes the same PITGroupRefList as createPIT.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual PITGroupRepositoryUtilizationListReturned getPITGroupRepositoryUtilization(PITGroupRefList pitgrl)
      {
        // A new result object for each query means earlier results held by the caller are never
        // overwritten by a later call.
        PITGroupRepositoryUtilizationListReturned localPITGroupRepositoryUtilizationListReturned = new PITGroupRepositoryUtilizationListReturned();
        call(PROC_getPITGroupRepositoryUtilization, pitgrl, localPITGroupRepositoryUtilizationListReturned);
        return localPITGroupRepositoryUtilizationListReturned;
      }
      
      /// <summary>
      /// View counterpart of getPITGroupRepositoryUtilization, taking a PITViewRefList instead of a
      /// group list.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual PITViewRepositoryUtilizationListReturned getPITViewRepositoryUtilization(PITViewRefList pitvrl)
      {
        PITViewRepositoryUtilizationListReturned localPITViewRepositoryUtilizationListReturned = new PITViewRepositoryUtilizationListReturned();
        call(PROC_getPITViewRepositoryUtilization, pitvrl, localPITViewRepositoryUtilizationListReturned);
        return localPITViewRepositoryUtilizationListReturned;
      }
      
      /// <summary>
      /// Takes a single PITRef even though its result type names a group, so the caller passes one
      /// point-in-time reference.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual PITGroupRollbackUtilizationEstimateReturned estimatePITRollbackRepositoryUtilization(PITRef pitr)
      {
        PITGroupRollbackUtilizationEstimateReturned localPITGroupRollbackUtilizationEstimateReturned = new PITGroupRollbackUtilizationEstimateReturned();
        call(PROC_estimatePITRollbackRepositoryUtilization, pitr, localPITGroupRollbackUtilizationEstimateReturned);
        return localPITGroupRollbackUtilizationEstimateReturned;
      }
      
      /// <summary>
      /// Conversion goes through a descriptor object rather than a bare PITViewRef.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode convertReadOnlyPITViewToReadWrite(PITViewRWConversionDescriptor pitvrwcd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_convertReadOnlyPITViewToReadWrite, pitvrwcd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Consistency group views are created with their own descriptor and, like createPITView,
      /// return ReturnCodeWithRef.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCodeWithRef createPITConsistencyGroupView(PITConsistencyGroupViewCreationDescriptor pitcgvcd)
      {
        ReturnCodeWithRef localReturnCodeWithRef = new ReturnCodeWithRef();
        call(PROC_createPITConsistencyGroupView, pitcgvcd, localReturnCodeWithRef);
        return localReturnCodeWithRef;
      }
      
      /// <summary>
      /// Counterpart of createPITConsistencyGroupView; only the status comes back.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode deletePITConsistencyGroupView(PITConsistencyGroupViewDeletionDescriptor pitcgvdd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_deletePITConsistencyGroupView, pitcgvdd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Unlike stopPITView, which takes a bare reference, the consistency group version takes a
      /// stop descriptor.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode stopPITConsistencyGroupView(PITConsistencyGroupViewStopDescriptor pitcgvsd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_stopPITConsistencyGroupView, pitcgvsd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// First of the disk pool setters; each takes its own update descriptor and returns only a
      /// ReturnCode.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode setDiskPoolReservedDriveCount(DiskPoolReservedDriveCountUpdateDescriptor dprdcud)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_setDiskPoolReservedDriveCount, dprdcud, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Same shape as setDiskPoolReservedDriveCount, differing only in descriptor and constant.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode setDiskPoolThreshold(DiskPoolThresholdUpdateDescriptor dptud)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_setDiskPoolThreshold, dptud, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Same shape as the other disk pool setters.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode setDiskPoolPriority(DiskPoolPriorityUpdateDescriptor dppud)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_setDiskPoolPriority, dppud, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Takes a VolumeGroupRef directly, the same argument type as getDiskPoolExpansionCandidates.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode setDiskPoolToComplete(VolumeGroupRef vgr)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_setDiskPoolToComplete, vgr, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// A query that returns ExpansionCandidatesReturned; its result could be used to build the
      /// descriptor that startDiskPoolExpansion takes.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ExpansionCandidatesReturned getDiskPoolExpansionCandidates(VolumeGroupRef vgr)
      {
        ExpansionCandidatesReturned localExpansionCandidatesReturned = new ExpansionCandidatesReturned();
        call(PROC_getDiskPoolExpansionCandidates, vgr, localExpansionCandidatesReturned);
        return localExpansionCandidatesReturned;
      }
      
      /// <summary>
      /// Starts expansion from a descriptor rather than a bare VolumeGroupRef.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode startDiskPoolExpansion(DiskPoolExpansionDescriptor dped)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_startDiskPoolExpansion, dped, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Takes no parameters, but call still needs an argument object, so one is built locally.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual DPLCoreDumpOnDemandReturn triggerDPLCoreDumpOnDemand()
      {
        // An XDRvoid is passed because the procedure has no argument and call takes one anyway.
        XDRvoid localXDRvoid = new XDRvoid();
        DPLCoreDumpOnDemandReturn localDPLCoreDumpOnDemandReturn = new DPLCoreDumpOnDemandReturn();
        call(PROC_triggerDPLCoreDumpOnDemand, localXDRvoid, localDPLCoreDumpOnDemandReturn);
        return localDPLCoreDumpOnDemandReturn;
      }
      
      /// <summary>
      /// The int parameter is not checked here; any value, including zero or a negative number, is
      /// sent as given.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual DPLCoreDumpInfoReturn getDPLCoreDumpInformation(int paramInt)
      {
        // call takes an argument object rather than a primitive, so the int is wrapped in an
        // XDRint.
        XDRint localXDRint = new XDRint();
        // The value must be set before call runs, because the XDRint is what gets handed to call.
        localXDRint.setValue(paramInt);
        DPLCoreDumpInfoReturn localDPLCoreDumpInfoReturn = new DPLCoreDumpInfoReturn();
        call(PROC_getDPLCoreDumpInformation, localXDRint, localDPLCoreDumpInfoReturn);
        return localDPLCoreDumpInfoReturn;
      }
      
      /// <summary>
      /// Takes no parameters; like triggerDPLCoreDumpOnDemand it passes an XDRvoid, but returns a
      /// plain ReturnCode.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode clearDPLCoreDumpNeedsRetrieved()
      {
        XDRvoid localXDRvoid = new XDRvoid();
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_clearDPLCoreDumpNeedsRetrieved, localXDRvoid, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Restart for views uses its own restart descriptor rather than the PITViewRef taken by
      /// stopPITView.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode restartPITView(PITViewRestartDescriptor pitvrd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_restartPITView, pitvrd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Consistency group counterpart of restartPITView, with its own restart descriptor.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode restartPITConsistencyGroupView(PITConsistencyGroupViewRestartDescriptor pitcgvrd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_restartPITConsistencyGroupView, pitcgvrd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Passes the FeatureRef itself as the argument, with no descriptor wrapper.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode disableFeatureByRef(FeatureRef fr)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_disableFeatureByRef, fr, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// First of the async mirror group procedures; each below takes its own descriptor or
      /// reference and returns only a ReturnCode.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode addAsyncMirrorGroupPrimaryMember(AsyncMirrorGroupAddPrimaryMemberDescriptor amgapmd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_addAsyncMirrorGroupPrimaryMember, amgapmd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Same shape as addAsyncMirrorGroupPrimaryMember, differing only in descriptor type and
      /// constant.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode addAsyncMirrorGroupSecondaryMember(AsyncMirrorGroupAddSecondaryMemberDescriptor amgasmd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_addAsyncMirrorGroupSecondaryMember, amgasmd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Role changes are sent as a descriptor; the result gives only the status.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode changeAsyncMirrorGroupRole(AsyncMirrorGroupRoleChangeDescriptor amgrcd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_changeAsyncMirrorGroupRole, amgrcd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Clears a group-level indication; the member-level version follows with its own descriptor.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode clearAsyncMirrorGroupFaultIndication(AsyncMirrorGroupFaultIndicationClearDescriptor amgficd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_clearAsyncMirrorGroupFaultIndication, amgficd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Member-level counterpart of clearAsyncMirrorGroupFaultIndication.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode clearAsyncMirrorGroupMemberFaultIndication(AsyncMirrorGroupMemberFaultIndicationClearDescriptor amgmficd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_clearAsyncMirrorGroupMemberFaultIndication, amgmficd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Unlike createPITConsistencyGroup, creation here returns a plain ReturnCode, so no
      /// reference comes back.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode createAsyncMirrorGroup(AsyncMirrorGroupCreationDescriptor amgcd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_createAsyncMirrorGroup, amgcd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Deletion uses a descriptor rather than a bare group reference.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode deleteAsyncMirrorGroup(AsyncMirrorGroupDeletionDescriptor amgdd)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_deleteAsyncMirrorGroup, amgdd, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Takes a reference type instead of a descriptor, so only the member reference is sent.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode deleteAsyncMirrorGroupIncompleteMember(AsyncMirrorGroupIncompleteMemberRef amgimr)
      {
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_deleteAsyncMirrorGroupIncompleteMember, amgimr, localReturnCode);
        return localReturnCode;
      }
      
      /// <summary>
      /// Takes no parameters and, like the other no-argument methods, sends an XDRvoid.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [IKVM.Attributes.ThrowsAttribute(new string[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })] public virtual ReturnCode deactivateFibreChannelCheckPointBasedAsyncMirroring()
      {
        // Built only because call requires an argument object.
        XDRvoid localXDRvoid = new XDRvoid();
        ReturnCode localReturnCode = new ReturnCode();
        call(PROC_deactivateFibreChannelCheckPointBasedAsyncMirroring, localXDRvoid, localReturnCode);
        return localReturnCode;
      }
    }
}
