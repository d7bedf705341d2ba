/*
 * Turns a set of remote procedures into typed client methods that all follow one pattern. Each
 * method pairs a procedure constant with a request value and a newly built reply object, passes
 * them to the inherited call routine, and returns that same reply object. Procedures that take no
 * input send an empty XDRvoid as the request, so every call has the same request and reply shape.
 * The methods keep no state of their own and do not inspect or change the request or reply. Any
 * order among related procedures, such as start, poll and cancel for a diagnostic, is left to the
 * caller and the remote side.
 */
namespace devmgr.versioned.symbol
{
	public partial class SYMbolAPIClientV1 : devmgr.versioned.jrpc.RPCClient, SYMbolAPIConstants
	{
		/// <summary>
		/// Sends the StatStreamId as the request and returns the ReturnCode that served as the
		/// reply target of call. NoInlining keeps each of these wrappers as its own method, not
		/// folded into its callers by the JIT. The Throws attribute names RPCError and IOException
		/// as the exceptions to expect. If call throws, the method ends there and no ReturnCode
		/// reaches the caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode deactivateHistogram(StatStreamId ssi)
		{
			// A new reply object is built on every invocation, so a ReturnCode kept from an
			// earlier call is never shared with or reused by a later one.
			ReturnCode returnValue = new ReturnCode();
			// Argument order is fixed: procedure constant first, request second, reply target
			// third. The object returned below is exactly the instance handed over here.
			this.call(PROC_deactivateHistogram, (devmgr.versioned.jrpc.XDRType) ssi, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Takes the same StatStreamId request and returns the same ReturnCode type as
		/// deactivateHistogram. The two differ only in the procedure constant, which decides which
		/// remote procedure receives the identifier.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode resetHistogram(StatStreamId ssi)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_resetHistogram, (devmgr.versioned.jrpc.XDRType) ssi, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Returns a CumulativeStatisticsBundleReturned instead of a plain ReturnCode. The caller
		/// reads whatever call leaves in that object, because this wrapper adds nothing to it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual CumulativeStatisticsBundleReturned getCumulativeStatisticsBundle(CumulativeStatisticsDescriptor csd)
		{
			CumulativeStatisticsBundleReturned returnValue = new CumulativeStatisticsBundleReturned();
			this.call(PROC_getCumulativeStatisticsBundle, (devmgr.versioned.jrpc.XDRType) csd, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Takes no argument. An empty XDRvoid fills the request slot, so call receives the same
		/// three-part shape as in the methods that carry a request.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode resetCumulativeStatistics()
		{
			// Built fresh on each call and passed without any values set on it. Its only role is
			// to occupy the request position of call.
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_resetCumulativeStatistics, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends a VolumeGroupRef and returns an ExportDependenciesReturned. The request type is
		/// the same one used by cancelImport, getImportDependencies and secureVolumeGroup, so the
		/// procedure constant alone separates these four calls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ExportDependenciesReturned getExportDependencies(VolumeGroupRef vgr)
		{
			ExportDependenciesReturned returnValue = new ExportDependenciesReturned();
			this.call(PROC_getExportDependencies, (devmgr.versioned.jrpc.XDRType) vgr, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Passes the SnapshotRef straight through as the request and returns the reply ReturnCode.
		/// Any status inside it must be read by the caller, because this method does not look at
		/// it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode deleteSnapshot(SnapshotRef sr)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_deleteSnapshot, (devmgr.versioned.jrpc.XDRType) sr, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// The whole VolumeDeletionDescriptor travels as one request, so everything the remote side
		/// needs for this deletion must already be set on it before the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode deleteVolumeFromGroup(VolumeDeletionDescriptor vdd)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_deleteVolumeFromGroup, (devmgr.versioned.jrpc.XDRType) vdd, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Shares its VolumeGroupRef request type with getImportDependencies. Nothing here links
		/// the two calls, so any required order between them is up to the caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode cancelImport(VolumeGroupRef vgr)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_cancelImport, (devmgr.versioned.jrpc.XDRType) vgr, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Returns an ImportDependenciesReturned for the given VolumeGroupRef. As in the other
		/// wrappers, the reply object is created empty and returned after call completes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ImportDependenciesReturned getImportDependencies(VolumeGroupRef vgr)
		{
			ImportDependenciesReturned returnValue = new ImportDependenciesReturned();
			this.call(PROC_getImportDependencies, (devmgr.versioned.jrpc.XDRType) vgr, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends a VolumePropertiesUpdateDescriptor and returns a ReturnCode. The update rides
		/// entirely in the descriptor; this method adds no fields of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setVolumeProperties(VolumePropertiesUpdateDescriptor vpud)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_setVolumeProperties, (devmgr.versioned.jrpc.XDRType) vpud, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// The no-argument counterpart of adoptDrive. It sends an empty XDRvoid instead of a
		/// DriveRef, under its own procedure constant.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode adoptAllDrives()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_adoptAllDrives, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends a single DriveRef. Compare reprovisionDrive, which takes a DriveRefList in one
		/// request.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode adoptDrive(DriveRef dr)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_adoptDrive, (devmgr.versioned.jrpc.XDRType) dr, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// The DebugInfoExtent request chooses what the remote side returns. The DebugInfoReturned
		/// reply is handed back as call leaves it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual DebugInfoReturned getControllerDebugInformation(DebugInfoExtent die)
		{
			DebugInfoReturned returnValue = new DebugInfoReturned();
			this.call(PROC_getControllerDebugInformation, (devmgr.versioned.jrpc.XDRType) die, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}


		/// <summary>
		/// The first of four no-argument Ib getters. Each sends an empty XDRvoid and returns its
		/// own reply type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual IbIocAttributesReturned getIbIocAttributes()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			IbIocAttributesReturned returnValue = new IbIocAttributesReturned();
			this.call(PROC_getIbIocAttributes, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Same pattern as getIbIocAttributes, with an IbPortPartitionTablesReturned as the reply
		/// target.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual IbPortPartitionTablesReturned getIbPortPartitionTables()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			IbPortPartitionTablesReturned returnValue = new IbPortPartitionTablesReturned();
			this.call(PROC_getIbPortPartitionTables, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// No request data. The reply is an IbRdmaChannelsReturned, built new for each call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual IbRdmaChannelsReturned getIbRdmaChannels()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			IbRdmaChannelsReturned returnValue = new IbRdmaChannelsReturned();
			this.call(PROC_getIbRdmaChannels, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Returns an IbStatisticsReturned. Each call yields a new object, so two readings taken at
		/// different times can be kept side by side for comparison.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual IbStatisticsReturned getIbStatistics()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			IbStatisticsReturned returnValue = new IbStatisticsReturned();
			this.call(PROC_getIbStatistics, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Also takes no input, but returns only a ReturnCode, not a statistics object. Its effect
		/// on later getIbStatistics replies is decided by the remote side, not by this client.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setIbStatisticsBaseline()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_setIbStatisticsBaseline, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// The only wrapper here whose reply type is InstanceReturned. The HostPortCreateDescriptor
		/// is sent unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual InstanceReturned createAHostPort(HostPortCreateDescriptor hpcd)
		{
			InstanceReturned returnValue = new InstanceReturned();
			this.call(PROC_createAHostPort, (devmgr.versioned.jrpc.XDRType) hpcd, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends an EthernetInterfacePropertiesUpdateDescriptor and returns a ReturnCode, the same
		/// shape as the other property setters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setEthernetInterfaceProperties(EthernetInterfacePropertiesUpdateDescriptor eipud)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_setEthernetInterfaceProperties, (devmgr.versioned.jrpc.XDRType) eipud, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Host port properties travel in one HostPortPropertiesUpdateDescriptor request. The
		/// caller gets back the ReturnCode reply.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setHostPortProperties(HostPortPropertiesUpdateDescriptor hppud)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_setHostPortProperties, (devmgr.versioned.jrpc.XDRType) hppud, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Controller properties go out in a ControllerPropertiesUpdateDescriptor. Like every
		/// wrapper here, this method keeps no record that the update was sent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setControllerProperties(ControllerPropertiesUpdateDescriptor cpud)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_setControllerProperties, (devmgr.versioned.jrpc.XDRType) cpud, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Starts the channel diagnostic sequence with a ChannelDiagnosticDescriptor. Stopping it
		/// and reading its results are separate calls, and this client does not track whether one
		/// is running.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode startChannelDiagnostics(ChannelDiagnosticDescriptor cdd)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_startChannelDiagnostics, (devmgr.versioned.jrpc.XDRType) cdd, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Takes no argument, so it has no way to name a particular diagnostic run. It sends an
		/// empty XDRvoid under its own procedure constant.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode stopChannelDiagnostics()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_stopChannelDiagnostics, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Reads channel diagnostic results with an empty request. The client does not check
		/// whether startChannelDiagnostics was called first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ChannelDiagResultsReturned getChannelDiagnosticsResults()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			ChannelDiagResultsReturned returnValue = new ChannelDiagResultsReturned();
			this.call(PROC_getChannelDiagnosticsResults, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends a ControllerRef and returns a ControllerHostIoInterfacesReturned for that
		/// controller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ControllerHostIoInterfacesReturned getControllerHostIoInterfaces(ControllerRef cr)
		{
			ControllerHostIoInterfacesReturned returnValue = new ControllerHostIoInterfacesReturned();
			this.call(PROC_getControllerHostIoInterfaces, (devmgr.versioned.jrpc.XDRType) cr, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Takes no argument and returns a LockDownInfoReturned built new for this call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual LockDownInfoReturned getCtlLockDownInfo()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			LockDownInfoReturned returnValue = new LockDownInfoReturned();
			this.call(PROC_getCtlLockDownInfo, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends a FirmwareUpdateDescriptor under its own procedure constant, separate from any
		/// other firmware path. The reply is a ReturnCode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode loadControllerFirmwareOnLockdown(FirmwareUpdateDescriptor fud)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_loadControllerFirmwareOnLockdown, (devmgr.versioned.jrpc.XDRType) fud, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends a VolumeRef and returns a ReturnCode. Only the procedure constant gives the
		/// request its meaning, since the VolumeRef carries no action.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode disableVolumeProtectionInformation(VolumeRef vr)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_disableVolumeProtectionInformation, (devmgr.versioned.jrpc.XDRType) vr, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends no key material: the request is an empty XDRvoid, and the reply is only a
		/// ReturnCode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setLockKey()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_setLockKey, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends the LockKeyBlob unchanged as the request. The reply is a ReturnCode, not a key.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode importLockKey(LockKeyBlob lkb)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_importLockKey, (devmgr.versioned.jrpc.XDRType) lkb, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// A WrappedPassPhrase goes out and a WrappedLockKeyReturn comes back. These are the same
		/// request and reply types as enableExternalKMS and disableExternalKMS.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual WrappedLockKeyReturn exportLockKey(WrappedPassPhrase wpp)
		{
			// A WrappedLockKeyReturn is also the reply target of createLockKey and both KMS calls,
			// so callers can handle all four replies the same way.
			WrappedLockKeyReturn returnValue = new WrappedLockKeyReturn();
			this.call(PROC_exportLockKey, (devmgr.versioned.jrpc.XDRType) wpp, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// One request carries the whole DriveRefList. The result for all listed drives comes back
		/// as a single ReturnCode, not one per drive.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode reprovisionDrive(DriveRefList drl)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_reprovisionDrive, (devmgr.versioned.jrpc.XDRType) drl, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Uses the same VolumeGroupRef request type as the import and export calls. The procedure
		/// constant is what makes this a different remote operation.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode secureVolumeGroup(VolumeGroupRef vgr)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_secureVolumeGroup, (devmgr.versioned.jrpc.XDRType) vgr, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends a KeyIDInfo and returns a WrappedLockKeyReturn. Unlike setLockKey, this call both
		/// carries input and returns key-related data.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual WrappedLockKeyReturn createLockKey(KeyIDInfo kidi)
		{
			WrappedLockKeyReturn returnValue = new WrappedLockKeyReturn();
			this.call(PROC_createLockKey, (devmgr.versioned.jrpc.XDRType) kidi, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends a HostPortRef and returns a ReturnCode. activateInitiator uses the same shape with
		/// a ScsiNodeRef.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode activateHostPort(HostPortRef hpr)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_activateHostPort, (devmgr.versioned.jrpc.XDRType) hpr, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// The ScsiNodeRef is passed through as the request without checks. The ReturnCode reply
		/// goes straight back to the caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode activateInitiator(ScsiNodeRef snr)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_activateInitiator, (devmgr.versioned.jrpc.XDRType) snr, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Takes no argument. The reply type is ProductCapabilityList, created empty and returned
		/// once call finishes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ProductCapabilityList getProductCapabilities()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			ProductCapabilityList returnValue = new ProductCapabilityList();
			this.call(PROC_getProductCapabilities, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Same request and reply types as enableExternalKMS. Only the procedure constant decides
		/// which of the two remote procedures runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual WrappedLockKeyReturn disableExternalKMS(WrappedPassPhrase wpp)
		{
			WrappedLockKeyReturn returnValue = new WrappedLockKeyReturn();
			this.call(PROC_disableExternalKMS, (devmgr.versioned.jrpc.XDRType) wpp, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Mirror of disableExternalKMS: a WrappedPassPhrase in, a WrappedLockKeyReturn out, under
		/// a different procedure constant.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual WrappedLockKeyReturn enableExternalKMS(WrappedPassPhrase wpp)
		{
			WrappedLockKeyReturn returnValue = new WrappedLockKeyReturn();
			this.call(PROC_enableExternalKMS, (devmgr.versioned.jrpc.XDRType) wpp, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Takes a WrappedLockKeyList, so a whole list goes in one request. The outcome comes back
		/// as a single ReturnCode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode installLockKey(WrappedLockKeyList wlkl)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_installLockKey, (devmgr.versioned.jrpc.XDRType) wlkl, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Sends a NewLockKey rather than the list type used by installLockKey. The two calls also
		/// differ in their procedure constants.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode installNewLockKey(NewLockKey nlk)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_installNewLockKey, (devmgr.versioned.jrpc.XDRType) nlk, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Starts the cache memory diagnostic. Status and cancel are separate no-argument calls
		/// that return FruDiagReturn, while this start call returns only a ReturnCode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode startCacheMemoryDiagnostic(FruDiagDescriptor fdd)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_startCacheMemoryDiagnostic, (devmgr.versioned.jrpc.XDRType) fdd, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Polls status with an empty request. Because no descriptor is sent, the client cannot
		/// name which run it is asking about.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual FruDiagReturn getCacheMemoryDiagnosticStatus()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			FruDiagReturn returnValue = new FruDiagReturn();
			this.call(PROC_getCacheMemoryDiagnosticStatus, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Cancel returns a FruDiagReturn, the same type as the status call, not a ReturnCode.
		/// Callers can therefore read both replies through one type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual FruDiagReturn cancelCacheMemoryDiagnostic()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			FruDiagReturn returnValue = new FruDiagReturn();
			this.call(PROC_cancelCacheMemoryDiagnostic, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Same FruDiagDescriptor request as startCacheMemoryDiagnostic. Only the procedure
		/// constant selects the cache backup device diagnostic.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode startCacheBackupDeviceDiagnostic(FruDiagDescriptor fdd)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_startCacheBackupDeviceDiagnostic, (devmgr.versioned.jrpc.XDRType) fdd, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Status for the cache backup device diagnostic. It is a separate round trip with an empty
		/// XDRvoid request and a new FruDiagReturn.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual FruDiagReturn getCacheBackupDeviceDiagnosticStatus()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			FruDiagReturn returnValue = new FruDiagReturn();
			this.call(PROC_getCacheBackupDeviceDiagnosticStatus, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Cancels the cache backup device diagnostic using the same no-input, FruDiagReturn-reply
		/// shape as the cache memory cancel.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual FruDiagReturn cancelCacheBackupDeviceDiagnostic()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			FruDiagReturn returnValue = new FruDiagReturn();
			this.call(PROC_cancelCacheBackupDeviceDiagnostic, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Starts the host card diagnostic with a FruDiagDescriptor, the request type shared by
		/// both other start calls in this group.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode startHostCardDiagnostic(FruDiagDescriptor fdd)
		{
			ReturnCode returnValue = new ReturnCode();
			this.call(PROC_startHostCardDiagnostic, (devmgr.versioned.jrpc.XDRType) fdd, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		/// <summary>
		/// Host card diagnostic status: an empty request, with the reply object created here and
		/// returned unchanged after call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual FruDiagReturn getHostCardDiagnosticStatus()
		{
			devmgr.versioned.jrpc.XDRvoid XdrToRemote = new devmgr.versioned.jrpc.XDRvoid();
			FruDiagReturn returnValue = new FruDiagReturn();
			this.call(PROC_getHostCardDiagnosticStatus, (devmgr.versioned.jrpc.XDRType) XdrToRemote, (devmgr.versioned.jrpc.XDRType) returnValue);
			return returnValue;
		}
		
		
	}
}    /* end package devmgr.versioned.symbol */
