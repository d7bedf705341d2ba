/*
 * Client-side stubs that turn each storage-management operation into one remote procedure call
 * through the inherited call method. Every method takes the same path: it picks a PROC_ constant
 * that names the procedure, passes or wraps the argument as the XDR request, creates an empty XDR
 * result object, hands both to call, and returns that same result object. Parameterless operations
 * send an XDRvoid request, and plain string, int or long arguments are first wrapped in XDRstring,
 * XDRint or XDRlong. No state is kept between calls here, because each method builds its own
 * request and result objects. None of the methods inspects the returned status before handing it
 * back.
 */
using System;
namespace devmgr.versioned.symbol
{
	
	public partial class SYMbolAPIClientV1:devmgr.versioned.jrpc.RPCClient, SYMbolAPIConstants
	{
		/// <summary>
		/// NoInlining keeps this stub a separate method that the JIT does not fold into its
		/// callers. The IKVM Throws attribute records RPCError and IOException as the exceptions it
		/// declares. Every stub below carries this same pair of attributes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCodeWithRef createHost(HostCreationDescriptor hcd)
		{
			// A fresh result is created on every call, so no decoded state carries over from an
			// earlier call. The object passed to call is the one returned, so whatever call leaves
			// in it is what the caller receives.
			ReturnCodeWithRef result = new ReturnCodeWithRef();
			// The descriptor goes out as the request unchanged. A null descriptor passes through
			// the cast as null, so how null is handled depends entirely on call.
			call(PROC_createHost, (devmgr.versioned.jrpc.XDRType) hcd, (devmgr.versioned.jrpc.XDRType) result);
			// The result is returned without being examined, so the caller must read the status it
			// holds to tell success from failure.
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCodeWithRef createCluster(UserAssignedLabel ual)
		{
			// Here the whole request is a single UserAssignedLabel. As with the other creation
			// stubs that return ReturnCodeWithRef, the reply type holds a status plus a reference.
			ReturnCodeWithRef result = new ReturnCodeWithRef();
			call(PROC_createCluster, (devmgr.versioned.jrpc.XDRType) ual, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode deleteCluster(ClusterRef cr)
		{
			ReturnCode result = new ReturnCode();
			// Only a ClusterRef is sent, and the reply is a plain ReturnCode with no reference,
			// since nothing new is created.
			call(PROC_deleteCluster, (devmgr.versioned.jrpc.XDRType) cr, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode renameCluster(SYMbolRefWithUAL symrwual)
		{
			// This sends the same SYMbolRefWithUAL request type as renameHost. Only
			// PROC_renameCluster and PROC_renameHost tell the two apart, so swapping the constants
			// would still compile and send without any error here.
			ReturnCode result = new ReturnCode();
			call(PROC_renameCluster, (devmgr.versioned.jrpc.XDRType) symrwual, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode deleteHost(HostRef hr)
		{
			// This mirrors deleteCluster but sends a HostRef under PROC_deleteHost.
			ReturnCode result = new ReturnCode();
			call(PROC_deleteHost, (devmgr.versioned.jrpc.XDRType) hr, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode renameHost(SYMbolRefWithUAL symrwual)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_renameHost, (devmgr.versioned.jrpc.XDRType) symrwual, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode moveHost(SYMbolRefPair symrp)
		{
			// moveHost and moveHostPort both send a SYMbolRefPair. The procedure constant is the
			// only thing that separates them.
			ReturnCode result = new ReturnCode();
			call(PROC_moveHost, (devmgr.versioned.jrpc.XDRType) symrp, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCodeWithRef createHostPort(HostPortCreationDescriptor hpcd)
		{
			// This follows the same create pattern as createHost, with a port-specific descriptor
			// and a ReturnCodeWithRef reply.
			ReturnCodeWithRef result = new ReturnCodeWithRef();
			call(PROC_createHostPort, (devmgr.versioned.jrpc.XDRType) hpcd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode deleteHostPort(HostPortRef hpr)
		{
			// Only the HostPortRef is sent. Like the other delete stubs, the reply is a plain
			// ReturnCode.
			ReturnCode result = new ReturnCode();
			call(PROC_deleteHostPort, (devmgr.versioned.jrpc.XDRType) hpr, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode renameHostPort(HostPortRenameDescriptor hprd)
		{
			// Host ports are renamed with their own HostPortRenameDescriptor, not with the
			// SYMbolRefWithUAL that renameHost and renameCluster use.
			ReturnCode result = new ReturnCode();
			call(PROC_renameHostPort, (devmgr.versioned.jrpc.XDRType) hprd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode moveHostPort(SYMbolRefPair symrp)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_moveHostPort, (devmgr.versioned.jrpc.XDRType) symrp, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCodeWithRef createLUNMapping(LUNMappingCreationDescriptor lunmcd)
		{
			// This is the last of the creation stubs in this group that expect a ReturnCodeWithRef
			// reply.
			ReturnCodeWithRef result = new ReturnCodeWithRef();
			call(PROC_createLUNMapping, (devmgr.versioned.jrpc.XDRType) lunmcd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode deleteLUNMapping(LUNMappingRef lunmr)
		{
			// A LUNMappingRef alone is sent, and the reply is a plain ReturnCode.
			ReturnCode result = new ReturnCode();
			call(PROC_deleteLUNMapping, (devmgr.versioned.jrpc.XDRType) lunmr, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public UnlabeledHostPorts getUnlabeledHostPorts()
		{
			// A procedure with no argument still needs a request object for call, so an XDRvoid
			// fills that slot. setRLSBaseline, activateMirroring, deactivateMirroring and
			// getControllerTime use the same pattern.
			devmgr.versioned.jrpc.XDRvoid request = new devmgr.versioned.jrpc.XDRvoid();
			// The reply is an UnlabeledHostPorts object, not a ReturnCode, so there is no status
			// wrapper around the returned data here.
			UnlabeledHostPorts result = new UnlabeledHostPorts();
			call(PROC_getUnlabeledHostPorts, (devmgr.versioned.jrpc.XDRType) request, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode setHostPortType(HostPortTypeUpdateDescriptor hptud)
		{
			// The whole update is carried in a single HostPortTypeUpdateDescriptor.
			ReturnCode result = new ReturnCode();
			call(PROC_setHostPortType, (devmgr.versioned.jrpc.XDRType) hptud, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode moveLUNMapping(LUNMappingUpdateDescriptor lunmud)
		{
			// Unlike moveHost and moveHostPort, which send a SYMbolRefPair, moving a LUN mapping
			// sends a LUNMappingUpdateDescriptor.
			ReturnCode result = new ReturnCode();
			call(PROC_moveLUNMapping, (devmgr.versioned.jrpc.XDRType) lunmud, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode enableFeature(FeatureKey fk)
		{
			// Enabling sends a FeatureKey, while disableFeature sends a Capability. The two calls
			// take different argument types, so a value from one cannot be passed to the other.
			ReturnCode result = new ReturnCode();
			call(PROC_enableFeature, (devmgr.versioned.jrpc.XDRType) fk, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode disableFeature(Capability c)
		{
			// Disabling takes a Capability rather than the FeatureKey that enableFeature uses.
			ReturnCode result = new ReturnCode();
			call(PROC_disableFeature, (devmgr.versioned.jrpc.XDRType) c, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCodeWithOpaqueData stateCapture(System.String str)
		{
			// The string argument has to be wrapped in an XDRstring, because call accepts only
			// XDRType objects.
			devmgr.versioned.jrpc.XDRstring request = new devmgr.versioned.jrpc.XDRstring();
			// setValue must run before call; otherwise the request would be encoded without the
			// caller's string. A null str is stored as given, and what happens to it during
			// encoding depends on XDRstring.
			request.setValue(str);
			// The reply type carries opaque data alongside the status, unlike the plain ReturnCode
			// replies used elsewhere.
			ReturnCodeWithOpaqueData result = new ReturnCodeWithOpaqueData();
			call(PROC_stateCapture, (devmgr.versioned.jrpc.XDRType) request, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode loadDriveFirmware(DriveFirmwareUpdateDescriptor dfud)
		{
			// The drive firmware request is sent as a single descriptor, and only a ReturnCode
			// comes back.
			ReturnCode result = new ReturnCode();
			call(PROC_loadDriveFirmware, (devmgr.versioned.jrpc.XDRType) dfud, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode loadESMFirmware(ESMFirmwareUpdateDescriptor esmfud)
		{
			// This has the same shape as loadDriveFirmware but uses PROC_loadESMFirmware and an
			// ESMFirmwareUpdateDescriptor.
			ReturnCode result = new ReturnCode();
			call(PROC_loadESMFirmware, (devmgr.versioned.jrpc.XDRType) esmfud, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public NVSRAMRegionList getHostSpecificNVSRAM(NVSRAMRegionIdAndHostIndex nvsramriahi)
		{
			// The reply is the NVSRAMRegionList itself, with no ReturnCode wrapper. It is the read
			// counterpart of setHostSpecificNVSRAM.
			NVSRAMRegionList result = new NVSRAMRegionList();
			call(PROC_getHostSpecificNVSRAM, (devmgr.versioned.jrpc.XDRType) nvsramriahi, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode setHostSpecificNVSRAM(HostSpecificNVSRAMUpdateDescriptor hsnvsramud)
		{
			// This writes through a HostSpecificNVSRAMUpdateDescriptor, and only a ReturnCode is
			// returned.
			ReturnCode result = new ReturnCode();
			call(PROC_setHostSpecificNVSRAM, (devmgr.versioned.jrpc.XDRType) hsnvsramud, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode setBatteryParams(BatteryParamsUpdateDescriptor bpud)
		{
			// The battery parameters travel in one update descriptor.
			ReturnCode result = new ReturnCode();
			call(PROC_setBatteryParams, (devmgr.versioned.jrpc.XDRType) bpud, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode assignVolumeOwnership(VolumeOwnershipUpdateDescriptor voud)
		{
			// The ownership change is described entirely by the VolumeOwnershipUpdateDescriptor.
			ReturnCode result = new ReturnCode();
			call(PROC_assignVolumeOwnership, (devmgr.versioned.jrpc.XDRType) voud, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public RuntimeDiagResults issueRuntimeDiagnostics(RuntimeDiagDescriptor rdd)
		{
			// The reply is a RuntimeDiagResults object, not a ReturnCode.
			RuntimeDiagResults result = new RuntimeDiagResults();
			call(PROC_issueRuntimeDiagnostics, (devmgr.versioned.jrpc.XDRType) rdd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode resetController(ControllerRef cr)
		{
			// resetController, quiesceController and unquiesceController all send just a
			// ControllerRef. Only the procedure constant picks the action.
			ReturnCode result = new ReturnCode();
			call(PROC_resetController, (devmgr.versioned.jrpc.XDRType) cr, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode quiesceController(ControllerRef cr)
		{
			// This sends the same ControllerRef request as resetController but with
			// PROC_quiesceController.
			ReturnCode result = new ReturnCode();
			call(PROC_quiesceController, (devmgr.versioned.jrpc.XDRType) cr, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode unquiesceController(ControllerRef cr)
		{
			// This is the PROC_unquiesceController counterpart of quiesceController, sending the
			// same ControllerRef request type.
			ReturnCode result = new ReturnCode();
			call(PROC_unquiesceController, (devmgr.versioned.jrpc.XDRType) cr, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode startVolumeExpansion(VolumeExpansionDescriptor ved)
		{
			// This sends the same VolumeExpansionDescriptor type that calculateDVECapacity takes,
			// but it returns a status rather than a number.
			ReturnCode result = new ReturnCode();
			call(PROC_startVolumeExpansion, (devmgr.versioned.jrpc.XDRType) ved, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode createSnapshot(SnapshotCreationDescriptor scd)
		{
			// Unlike createHost and the other creation stubs that return ReturnCodeWithRef,
			// snapshot creation returns a plain ReturnCode.
			ReturnCode result = new ReturnCode();
			call(PROC_createSnapshot, (devmgr.versioned.jrpc.XDRType) scd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode disableSnapshot(SnapshotRef sr)
		{
			// Only a SnapshotRef is sent.
			ReturnCode result = new ReturnCode();
			call(PROC_disableSnapshot, (devmgr.versioned.jrpc.XDRType) sr, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode recreateSnapshot(SnapshotParamsUpdateDescriptor spud)
		{
			// recreateSnapshot and setSnapshotParams send the same SnapshotParamsUpdateDescriptor
			// type. The PROC_ constant alone decides which operation runs.
			ReturnCode result = new ReturnCode();
			call(PROC_recreateSnapshot, (devmgr.versioned.jrpc.XDRType) spud, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode setSnapshotParams(SnapshotParamsUpdateDescriptor spud)
		{
			// This takes the same request type as recreateSnapshot but sends it under
			// PROC_setSnapshotParams.
			ReturnCode result = new ReturnCode();
			call(PROC_setSnapshotParams, (devmgr.versioned.jrpc.XDRType) spud, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public RepositoryUtilizationList getRepositoryUtilization(SnapshotRefList srl)
		{
			// A SnapshotRefList goes out and a RepositoryUtilizationList comes back, with no
			// separate status object.
			RepositoryUtilizationList result = new RepositoryUtilizationList();
			call(PROC_getRepositoryUtilization, (devmgr.versioned.jrpc.XDRType) srl, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public long calculateDVECapacity(VolumeExpansionDescriptor ved)
		{
			// A primitive reply still needs an XDR holder, so an XDRlong receives the result and
			// getValue unwraps it. For example, if call leaves 1000 in the holder, the method
			// returns 1000 as a plain long.
			devmgr.versioned.jrpc.XDRlong result = new devmgr.versioned.jrpc.XDRlong();
			call(PROC_calculateDVECapacity, (devmgr.versioned.jrpc.XDRType) ved, (devmgr.versioned.jrpc.XDRType) result);
			// Only the unwrapped long reaches the caller, so this method returns no separate
			// status field; any error surfaces only as a declared exception.
			return result.getValue();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public RLSResults getReadLinkStatus(RLSCommandDescriptor rlscd)
		{
			// The reply is an RLSResults object rather than a ReturnCode.
			RLSResults result = new RLSResults();
			call(PROC_getReadLinkStatus, (devmgr.versioned.jrpc.XDRType) rlscd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode setRLSBaseline()
		{
			// Like getUnlabeledHostPorts, this sends an XDRvoid because the procedure takes no
			// argument.
			devmgr.versioned.jrpc.XDRvoid request = new devmgr.versioned.jrpc.XDRvoid();
			ReturnCode result = new ReturnCode();
			call(PROC_setRLSBaseline, (devmgr.versioned.jrpc.XDRType) request, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public int getMetadataVolumeCapacity(MetadataVolType mvt)
		{
			// This works like calculateDVECapacity, but uses an XDRint holder and returns a plain
			// int.
			devmgr.versioned.jrpc.XDRint result = new devmgr.versioned.jrpc.XDRint();
			call(PROC_getMetadataVolumeCapacity, (devmgr.versioned.jrpc.XDRType) mvt, (devmgr.versioned.jrpc.XDRType) result);
			return result.getValue();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode createMetadataVolume(MetadataVolCreationDescriptor mvcd)
		{
			// The metadata volume is described by a single MetadataVolCreationDescriptor.
			ReturnCode result = new ReturnCode();
			call(PROC_createMetadataVolume, (devmgr.versioned.jrpc.XDRType) mvcd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode activateMirroring()
		{
			// This takes no argument, so an XDRvoid is sent.
			devmgr.versioned.jrpc.XDRvoid request = new devmgr.versioned.jrpc.XDRvoid();
			ReturnCode result = new ReturnCode();
			call(PROC_activateMirroring, (devmgr.versioned.jrpc.XDRType) request, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode deactivateMirroring()
		{
			// This sends an XDRvoid request, the same shape as activateMirroring, but under
			// PROC_deactivateMirroring.
			devmgr.versioned.jrpc.XDRvoid request = new devmgr.versioned.jrpc.XDRvoid();
			ReturnCode result = new ReturnCode();
			call(PROC_deactivateMirroring, (devmgr.versioned.jrpc.XDRType) request, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode changeSynchronizationPriority(MirrorSyncPriorityDescriptor mspd)
		{
			// The priority change travels in one MirrorSyncPriorityDescriptor.
			ReturnCode result = new ReturnCode();
			call(PROC_changeSynchronizationPriority, (devmgr.versioned.jrpc.XDRType) mspd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public MirrorVolumeCandidateList getVolumeListForMirroring(MirrorCandidateDescriptor mcd)
		{
			// The parameter is named mcd here, as it is in createMirror, but the types differ:
			// this stub takes a MirrorCandidateDescriptor and returns a candidate list.
			MirrorVolumeCandidateList result = new MirrorVolumeCandidateList();
			call(PROC_getVolumeListForMirroring, (devmgr.versioned.jrpc.XDRType) mcd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode createMirror(MirrorCreationDescriptor mcd)
		{
			// This takes a MirrorCreationDescriptor and returns a plain ReturnCode, not a
			// ReturnCodeWithRef.
			ReturnCode result = new ReturnCode();
			call(PROC_createMirror, (devmgr.versioned.jrpc.XDRType) mcd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode roleChange(MirrorRoleChangeDescriptor mrcd)
		{
			// The role change is described by a single MirrorRoleChangeDescriptor.
			ReturnCode result = new ReturnCode();
			call(PROC_roleChange, (devmgr.versioned.jrpc.XDRType) mrcd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode removeMirror(MirrorProxyRef mpr)
		{
			// removeMirror and startSyncMirror both send a MirrorProxyRef. The procedure constant
			// is the only thing that separates them.
			ReturnCode result = new ReturnCode();
			call(PROC_removeMirror, (devmgr.versioned.jrpc.XDRType) mpr, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode startSyncMirror(MirrorProxyRef mpr)
		{
			// This sends the same MirrorProxyRef request as removeMirror, but under
			// PROC_startSyncMirror.
			ReturnCode result = new ReturnCode();
			call(PROC_startSyncMirror, (devmgr.versioned.jrpc.XDRType) mpr, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode startChannelIdentification(int i)
		{
			// The int argument is wrapped in an XDRint, because call accepts only XDRType objects.
			devmgr.versioned.jrpc.XDRint request = new devmgr.versioned.jrpc.XDRint();
			// The value must be set before call so that the request carries the caller's number.
			request.setValue(i);
			ReturnCode result = new ReturnCode();
			call(PROC_startChannelIdentification, (devmgr.versioned.jrpc.XDRType) request, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCode startTrayIdentification(TrayRefList trl)
		{
			// A TrayRefList is sent, so several trays can go in one request.
			ReturnCode result = new ReturnCode();
			call(PROC_startTrayIdentification, (devmgr.versioned.jrpc.XDRType) trl, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public AbstractVolRefList getDacstoreIncompatibleVolumes(long l)
		{
			// The long argument is wrapped in an XDRlong so it can be passed to call.
			devmgr.versioned.jrpc.XDRlong request = new devmgr.versioned.jrpc.XDRlong();
			// setValue runs before call so that the caller's long is the value that gets encoded.
			request.setValue(l);
			// The reply is an AbstractVolRefList, with no ReturnCode wrapper around it.
			AbstractVolRefList result = new AbstractVolRefList();
			call(PROC_getDacstoreIncompatibleVolumes, (devmgr.versioned.jrpc.XDRType) request, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ControllerTime getControllerTime()
		{
			// Like the other parameterless stubs, this sends an XDRvoid and returns the decoded
			// ControllerTime directly.
			devmgr.versioned.jrpc.XDRvoid request = new devmgr.versioned.jrpc.XDRvoid();
			ControllerTime result = new ControllerTime();
			call(PROC_getControllerTime, (devmgr.versioned.jrpc.XDRType) request, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new System.String[] { "devmgr.versioned.jrpc.RPCError", "java.io.IOException" })]
		virtual public ReturnCodeWithRef establishVolumeCopy(VolumeCopyCreationDescriptor vccd)
		{
			// Volume copy creation returns a ReturnCodeWithRef, like createHost and the other
			// creation stubs above that reply with a reference.
			ReturnCodeWithRef result = new ReturnCodeWithRef();
			call(PROC_establishVolumeCopy, (devmgr.versioned.jrpc.XDRType) vccd, (devmgr.versioned.jrpc.XDRType) result);
			return result;
		}
	}
}
