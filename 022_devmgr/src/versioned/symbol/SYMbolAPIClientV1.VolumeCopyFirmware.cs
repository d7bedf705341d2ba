/*
 * Exposes volume copy, mirror, persistent registration, firmware, hot spare, drive channel, tray
 * and management record operations as client methods, with one remote procedure per method. Every
 * method takes the same path: it picks a request object, builds a fresh result object of the
 * procedure's reply type, and passes both to the inherited call along with a PROC_ procedure
 * number. The request object is the caller's argument, an XDRvoid when the procedure takes no
 * input, or an XDRint wrapping a plain int. The PROC_ numbers are read through the alias below,
 * which names this same class. No method touches instance fields, so nothing here enforces an
 * order between calls.
 */
using SYMbolAPIConstants_Fields = devmgr.versioned.symbol.SYMbolAPIClientV1;
using System;
using devmgr.versioned.jrpc;
namespace devmgr.versioned.symbol
{
	
	public partial class SYMbolAPIClientV1:RPCClient, SYMbolAPIConstants
	{
		/// <summary>
		/// NoInlining keeps the JIT from folding these small wrappers into their callers, so each
		/// stays a separate frame. The Throws attribute records RPCError and IOException as the
		/// exceptions callers are expected to handle from every method in this file.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode removeVolumeCopy(VolumeCopyRef vcr)
		{
			// A new ReturnCode is made on every call, so a status handed back earlier is never
			// reused or overwritten. Callers must inspect it: this method returns the object as is
			// and raises nothing on a failing status.
			ReturnCode @out = new ReturnCode();
			// The caller's VolumeCopyRef is the request itself, with no copy or null check made
			// here before it reaches call.
			call(SYMbolAPIConstants_Fields.PROC_removeVolumeCopy, vcr, @out);
			return @out;
		}
		/// <summary>
		/// Every change to an existing copy travels in one VolumeCopyParamsUpdateDescriptor. The
		/// remote side receives exactly the fields the caller set, because nothing here fills in
		/// defaults or validates them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setVolumeCopyParams(VolumeCopyParamsUpdateDescriptor vcpud)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_setVolumeCopyParams, vcpud, @out);
			return @out;
		}
		/// <summary>
		/// Start, stop and remove share the VolumeCopyRef argument and the ReturnCode reply. The
		/// PROC_ constant is the only thing that tells these three methods apart, so a wrong
		/// constant would quietly run a different operation with no type error.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode startVolumeCopy(VolumeCopyRef vcr)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_startVolumeCopy, vcr, @out);
			return @out;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode stopVolumeCopy(VolumeCopyRef vcr)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_stopVolumeCopy, vcr, @out);
			return @out;
		}
		/// <summary>
		/// Target candidates are asked for relative to a given volume, so the AbstractVolRef is the
		/// request. The source query below sends no input, yet both decode into the same
		/// VolumeCopyCandidateList type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual VolumeCopyCandidateList getVolumeCopyTargetCandidates(AbstractVolRef avr)
		{
			VolumeCopyCandidateList @out = new VolumeCopyCandidateList();
			call(SYMbolAPIConstants_Fields.PROC_getVolumeCopyTargetCandidates, avr, @out);
			return @out;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual VolumeCopyCandidateList getVolumeCopySourceCandidates()
		{
			// call is always given a request object; when the procedure takes no input, that
			// object is an XDRvoid. Every parameterless method below follows the same pattern.
			XDRvoid @in = new XDRvoid();
			VolumeCopyCandidateList @out = new VolumeCopyCandidateList();
			call(SYMbolAPIConstants_Fields.PROC_getVolumeCopySourceCandidates, @in, @out);
			return @out;
		}
		/// <summary>
		/// Network settings go out in a single EthernetParamsUpdateDescriptor. The reply is only a
		/// ReturnCode, so the settings actually applied are not echoed back to the caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setNetworkParameters(EthernetParamsUpdateDescriptor epud)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_setNetworkParameters, epud, @out);
			return @out;
		}
		/// <summary>
		/// The same shape as setNetworkParameters: one update descriptor goes in and one ReturnCode
		/// comes out.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setRloginCapability(RloginUpdateDescriptor rud)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_setRloginCapability, rud, @out);
			return @out;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setVolXferAlertDelayPeriod(int i)
		{
			// The int is wrapped in an XDRint through setValue so it can be passed to call like
			// every other request object. No range check is made: for example,
			// setVolXferAlertDelayPeriod(30) sends an XDRint holding 30, and zero or a negative
			// value goes through just as unchanged.
			XDRint @in = new XDRint();
			@in.setValue(i);
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_setVolXferAlertDelayPeriod, @in, @out);
			return @out;
		}
		/// <summary>
		/// Sends no input, while getPersistentRegistrationsForVolume below sends an AbstractVolRef.
		/// Both decode into PersistentRegistrationList.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual PersistentRegistrationList getPersistentRegistrations()
		{
			XDRvoid @in = new XDRvoid();
			PersistentRegistrationList @out = new PersistentRegistrationList();
			call(SYMbolAPIConstants_Fields.PROC_getPersistentRegistrations, @in, @out);
			return @out;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual PersistentRegistrationList getPersistentRegistrationsForVolume(AbstractVolRef avr)
		{
			PersistentRegistrationList @out = new PersistentRegistrationList();
			call(SYMbolAPIConstants_Fields.PROC_getPersistentRegistrationsForVolume, avr, @out);
			return @out;
		}
		/// <summary>
		/// Several volumes go out together in one AbstractVolRefList, and a single ReturnCode comes
		/// back for the whole request. No per-volume outcome is separated out here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode clearPersistentRegistrations(AbstractVolRefList avrl)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_clearPersistentRegistrations, avrl, @out);
			return @out;
		}
		/// <summary>
		/// The mirror write mode change is fully described by the MirrorWriteModeDescriptor the
		/// caller builds; this method adds nothing to it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode changeMirrorWriteMode(MirrorWriteModeDescriptor mwmd)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_changeMirrorWriteMode, mwmd, @out);
			return @out;
		}
		/// <summary>
		/// Suspend and resume address one mirror through a MirrorProxyRef. suspendMirrorList and
		/// resumeMirrorList further down take a MirrorVolumeList instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode suspendMirror(MirrorProxyRef mpr)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_suspendMirror, mpr, @out);
			return @out;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode resumeMirror(MirrorProxyRef mpr)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_resumeMirror, mpr, @out);
			return @out;
		}
		/// <summary>
		/// Auto-resync settings are carried in a MirrorAutoResyncDescriptor and answered with a
		/// ReturnCode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setAutoResync(MirrorAutoResyncDescriptor mard)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_setAutoResync, mard, @out);
			return @out;
		}
		/// <summary>
		/// Neither this nor invalidateStagedControllerFirmware sends any input. The caller cannot
		/// select which staged firmware is acted on through these methods.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode activateStagedControllerFirmware()
		{
			XDRvoid @in = new XDRvoid();
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_activateStagedControllerFirmware, @in, @out);
			return @out;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode invalidateStagedControllerFirmware()
		{
			XDRvoid @in = new XDRvoid();
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_invalidateStagedControllerFirmware, @in, @out);
			return @out;
		}
		/// <summary>
		/// This procedure replies with a DriveLogData rather than a ReturnCode, so that object is
		/// all the caller gets back for the given DriveRef.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual DriveLogData getDriveLogData(DriveRef dr)
		{
			DriveLogData @out = new DriveLogData();
			call(SYMbolAPIConstants_Fields.PROC_getDriveLogData, dr, @out);
			return @out;
		}
		/// <summary>
		/// AutoConfigCandidateList is both the reply here and the request type of createAutoConfig.
		/// A caller can therefore pass a returned list straight back, possibly after editing it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual AutoConfigCandidateList getAutoConfigCandidates(AutoConfigTemplateList actl)
		{
			AutoConfigCandidateList @out = new AutoConfigCandidateList();
			call(SYMbolAPIConstants_Fields.PROC_getAutoConfigCandidates, actl, @out);
			return @out;
		}
		/// <summary>
		/// The entire candidate list goes out in one call, and a single ReturnCode covers it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode createAutoConfig(AutoConfigCandidateList accl)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_createAutoConfig, accl, @out);
			return @out;
		}
		/// <summary>
		/// Takes no input, so the choice of which spares to assign is not made by the caller
		/// through this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode autoAssignHotSpares()
		{
			XDRvoid @in = new XDRvoid();
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_autoAssignHotSpares, @in, @out);
			return @out;
		}
		/// <summary>
		/// Coverage is read with an empty XDRvoid request and decoded into a HotSpareCoverageList.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual HotSpareCoverageList getHotSpareCoverage()
		{
			XDRvoid @in = new XDRvoid();
			HotSpareCoverageList @out = new HotSpareCoverageList();
			call(SYMbolAPIConstants_Fields.PROC_getHotSpareCoverage, @in, @out);
			return @out;
		}
		/// <summary>
		/// The PhysicalDriveType value itself is the request, so the candidate query is narrowed
		/// only by drive type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual HotSpareCandidateList getHotSpareCandidates(PhysicalDriveType pdt)
		{
			HotSpareCandidateList @out = new HotSpareCandidateList();
			call(SYMbolAPIConstants_Fields.PROC_getHotSpareCandidates, pdt, @out);
			return @out;
		}
		/// <summary>
		/// Takes no input and reads the table into an UnreadableSectorTableInfo. Clearing is a
		/// separate, per-volume call just below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual UnreadableSectorTableInfo readUnreadableSectorDatabase()
		{
			XDRvoid @in = new XDRvoid();
			UnreadableSectorTableInfo @out = new UnreadableSectorTableInfo();
			call(SYMbolAPIConstants_Fields.PROC_readUnreadableSectorDatabase, @in, @out);
			return @out;
		}
		/// <summary>
		/// Clears by AbstractVolRef, so one call covers one volume.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode clearUnreadableSectors(AbstractVolRef avr)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_clearUnreadableSectors, avr, @out);
			return @out;
		}
		/// <summary>
		/// The reply is a list of samples rather than a ReturnCode, so the outcome of the check has
		/// to be read from the returned RemoteCommunicationCheckSampleList.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual RemoteCommunicationCheckSampleList communicationCheck(RemoteCommunicationCheckDescriptor rccd)
		{
			RemoteCommunicationCheckSampleList @out = new RemoteCommunicationCheckSampleList();
			call(SYMbolAPIConstants_Fields.PROC_communicationCheck, rccd, @out);
			return @out;
		}
		/// <summary>
		/// Start, send, update, stop and progress are independent calls, and the client keeps no
		/// download session between them. Any sequencing is left to the caller and the remote end.
		/// Start replies with the same DriveFirmwareStatus type as
		/// getDriveFirmwareDownloadProgress.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual DriveFirmwareStatus startDriveFirmwareDownload(DriveFirmwareDownload dfd)
		{
			DriveFirmwareStatus @out = new DriveFirmwareStatus();
			call(SYMbolAPIConstants_Fields.PROC_startDriveFirmwareDownload, dfd, @out);
			return @out;
		}
		/// <summary>
		/// One DriveFirmwareChunkDescriptor goes out per call. Splitting an image into chunks, and
		/// sending them in order, is up to the caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode sendDriveFirmware(DriveFirmwareChunkDescriptor dfcd)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_sendDriveFirmware, dfcd, @out);
			return @out;
		}
		/// <summary>
		/// Takes no input, so the update acts on whatever the remote end already holds from earlier
		/// sendDriveFirmware calls, not on anything passed here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode updateDriveFirmware()
		{
			XDRvoid @in = new XDRvoid();
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_updateDriveFirmware, @in, @out);
			return @out;
		}
		/// <summary>
		/// Stopping takes no identifier, so no particular download is named in the request.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode stopDriveFirmwareDownload()
		{
			XDRvoid @in = new XDRvoid();
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_stopDriveFirmwareDownload, @in, @out);
			return @out;
		}
		/// <summary>
		/// Polling takes no input and returns a freshly decoded DriveFirmwareStatus on each call,
		/// so repeated polls never share an object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual DriveFirmwareStatus getDriveFirmwareDownloadProgress()
		{
			XDRvoid @in = new XDRvoid();
			DriveFirmwareStatus @out = new DriveFirmwareStatus();
			call(SYMbolAPIConstants_Fields.PROC_getDriveFirmwareDownloadProgress, @in, @out);
			return @out;
		}
		/// <summary>
		/// Recovery parameters travel in one RecoverVolumeDescriptor, with no local validation.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode recoverVolume(RecoverVolumeDescriptor rvd)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_recoverVolume, rvd, @out);
			return @out;
		}
		/// <summary>
		/// The channel and its requested state are both carried in the DriveChannelStateDescriptor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setDriveChannelState(DriveChannelStateDescriptor dcsd)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_setDriveChannelState, dcsd, @out);
			return @out;
		}
		/// <summary>
		/// Statistics are read with an empty request into a DriveChannelList. The method below
		/// clears them, also with an empty request, so no channel can be selected by either call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual DriveChannelList getDriveChannelStatistics()
		{
			XDRvoid @in = new XDRvoid();
			DriveChannelList @out = new DriveChannelList();
			call(SYMbolAPIConstants_Fields.PROC_getDriveChannelStatistics, @in, @out);
			return @out;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode clearDriveChannelStatistics()
		{
			XDRvoid @in = new XDRvoid();
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_clearDriveChannelStatistics, @in, @out);
			return @out;
		}
		/// <summary>
		/// Suspend and resume for a consistency group mirror the single-mirror pair but are
		/// addressed by a ConsistencyGroupRef.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode suspendConsistencyGroup(ConsistencyGroupRef cgr)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_suspendConsistencyGroup, cgr, @out);
			return @out;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode resumeConsistencyGroup(ConsistencyGroupRef cgr)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_resumeConsistencyGroup, cgr, @out);
			return @out;
		}
		/// <summary>
		/// Only a ControllerRef is sent, so the request names the controller and carries no further
		/// options.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setControllerServiceMode(ControllerRef cr)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_setControllerServiceMode, cr, @out);
			return @out;
		}
		/// <summary>
		/// The scan reply is a ParityScanResponse rather than a ReturnCode, so results and status
		/// both come back in that one object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ParityScanResponse scanVolume(VolumeScanDescriptor vsd)
		{
			ParityScanResponse @out = new ParityScanResponse();
			call(SYMbolAPIConstants_Fields.PROC_scanVolume, vsd, @out);
			return @out;
		}
		/// <summary>
		/// Attribute changes are described entirely by the VolumeAttributeUpdateDescriptor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode updateVolumeAttribute(VolumeAttributeUpdateDescriptor vaud)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_updateVolumeAttribute, vaud, @out);
			return @out;
		}
		/// <summary>
		/// Write, read and delete each use their own descriptor type. Only readMgmtClientRecords
		/// returns data; the other two return a ReturnCode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode writeMgmtClientRecords(MgmtClientRecordWriteDescriptor mcrwd)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_writeMgmtClientRecords, mcrwd, @out);
			return @out;
		}
		/// <summary>
		/// The read result is decoded into a new MgmtClientRecordReadResult on each call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual MgmtClientRecordReadResult readMgmtClientRecords(MgmtClientRecordReadDescriptor mcrrd)
		{
			MgmtClientRecordReadResult @out = new MgmtClientRecordReadResult();
			call(SYMbolAPIConstants_Fields.PROC_readMgmtClientRecords, mcrrd, @out);
			return @out;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode deleteMgmtClientRecords(MgmtClientRecordDeleteDescriptor mcrdd)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_deleteMgmtClientRecords, mcrdd, @out);
			return @out;
		}
		/// <summary>
		/// These list forms send many mirrors in one MirrorVolumeList, and a single ReturnCode
		/// covers them all.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode suspendMirrorList(MirrorVolumeList mvl)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_suspendMirrorList, mvl, @out);
			return @out;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode resumeMirrorList(MirrorVolumeList mvl)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_resumeMirrorList, mvl, @out);
			return @out;
		}
		/// <summary>
		/// A separate procedure and reply type from getPersistentRegistrations:
		/// PROC_getPRegistrations decodes into a PRegistrationList.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual PRegistrationList getPRegistrations()
		{
			XDRvoid @in = new XDRvoid();
			PRegistrationList @out = new PRegistrationList();
			call(SYMbolAPIConstants_Fields.PROC_getPRegistrations, @in, @out);
			return @out;
		}
		/// <summary>
		/// Tray changes go out in one TrayUpdateDescriptor, and alarm changes go out the same way
		/// in setAlarm below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode updateTray(TrayUpdateDescriptor tud)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_updateTray, tud, @out);
			return @out;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode setAlarm(AlarmUpdateDescriptor aud)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_setAlarm, aud, @out);
			return @out;
		}
		/// <summary>
		/// The test is triggered with an empty request, and only a ReturnCode comes back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode issueDiscreteLinesTest()
		{
			XDRvoid @in = new XDRvoid();
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_issueDiscreteLinesTest, @in, @out);
			return @out;
		}
		/// <summary>
		/// The RTRUpdateDescriptor carries everything the remote end receives for this request, and
		/// the reply is only a ReturnCode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
		public virtual ReturnCode requestToRemove(RTRUpdateDescriptor rtrud)
		{
			ReturnCode @out = new ReturnCode();
			call(SYMbolAPIConstants_Fields.PROC_requestToRemove, rtrud, @out);
			return @out;
		}
	}
}
