/*
 * Exposes a block of remote procedures as typed methods on the RPC client, one method per
 * procedure identifier. Every method follows the same path: it picks an argument object (the
 * caller's descriptor, a fresh XDRvoid when the procedure takes nothing, or an XDRint wrapping a
 * plain int), creates an empty result object of the procedure's reply type, and passes both with a
 * PROC_ constant to the inherited call. It then returns that same result object. No method keeps
 * state between calls, checks its argument or catches anything, so the RPCError and IOException
 * listed in each Throws attribute pass straight to the caller. Methods that share a subject, such
 * as the raw-data, schedule or flash-cache groups, are independent here, and the client enforces
 * no order among them.
 */
using System.Runtime.CompilerServices;

namespace devmgr.versioned.symbol
{
    [IKVM.Attributes.SourceFile(null)]
    [IKVM.Attributes.Implements(new string[] {
"devmgr.versioned.symbol.SYMbolAPIConstants"})]
        public partial class SYMbolAPIClientV1 : devmgr.versioned.jrpc.RPCClient
        , devmgr.versioned.symbol.SYMbolAPIConstants
    {
        // cancelHostCardDiagnostic sends an empty argument because the procedure takes no input.
        // The FruDiagReturn it hands back is the object built inside the method, so its contents
        // are whatever call wrote into it, and each invocation gets a new instance.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.FruDiagReturn cancelHostCardDiagnostic()
        {
            // XDRvoid stands for the XDR void type, which encodes to zero bytes. A new instance
            // fills the input slot of call, whose signature needs an input object even when the
            // procedure has no data to send.
            devmgr.versioned.jrpc.XDRvoid _in = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.FruDiagReturn _out = new devmgr.versioned.symbol.FruDiagReturn();
            // The PROC_ constant alone selects the remote procedure. Another constant with the
            // same argument and result types would still compile but would send a different
            // request, so each method's constant must match its name and types.
            this.call(PROC_cancelHostCardDiagnostic, _in, _out);
            return _out;
        }

        // startBaseControllerDiagnostic passes the FruDiagDescriptor through untouched, with no
        // null check. Its reply is a plain ReturnCode, while the status and cancel methods below
        // answer with the richer FruDiagReturn.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode startBaseControllerDiagnostic(devmgr.versioned.symbol.FruDiagDescriptor fdd)
        {
            // The result object is created empty before the call and is the one returned. If call
            // throws, the exception propagates and the caller never receives this object.
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_startBaseControllerDiagnostic, fdd, _out);
            return _out;
        }

        // getBaseControllerDiagnosticStatus takes no input. Each call makes a new request and a
        // new FruDiagReturn, so polling it repeatedly yields separate objects rather than updating
        // one the caller already holds.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.FruDiagReturn getBaseControllerDiagnosticStatus()
        {
            devmgr.versioned.jrpc.XDRvoid _in = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.FruDiagReturn _out = new devmgr.versioned.symbol.FruDiagReturn();
            this.call(PROC_getBaseControllerDiagnosticStatus, _in, _out);
            return _out;
        }

        // cancelBaseControllerDiagnostic has the same void-in, FruDiagReturn-out shape as
        // cancelHostCardDiagnostic. Only the procedure constant tells the two apart, so the two
        // must not be confused when edited.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.FruDiagReturn cancelBaseControllerDiagnostic()
        {
            devmgr.versioned.jrpc.XDRvoid _in = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.FruDiagReturn _out = new devmgr.versioned.symbol.FruDiagReturn();
            this.call(PROC_cancelBaseControllerDiagnostic, _in, _out);
            return _out;
        }

        // loadControllerFirmwareNoPassword sends the FirmwareUpdateDescriptor as the whole
        // request. The method adds no field of its own, so everything the procedure needs must
        // already be set in fud.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode loadControllerFirmwareNoPassword(devmgr.versioned.symbol.FirmwareUpdateDescriptor fud)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_loadControllerFirmwareNoPassword, fud, _out);
            return _out;
        }

        // enableFeatureEvaluation sends the Capability argument as the request without checking
        // its value first. Any rejection can only show up in the returned ReturnCode or as an
        // exception from call.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode enableFeatureEvaluation(devmgr.versioned.symbol.Capability c)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_enableFeatureEvaluation, c, _out);
            return _out;
        }

        // externalKMSReKey is one of the few methods here whose reply is not a bare ReturnCode.
        // The WrappedPassPhrase goes out exactly as the caller built it, and the reply fields come
        // back in the WrappedLockKeyReturn created below.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.WrappedLockKeyReturn externalKMSReKey(devmgr.versioned.symbol.WrappedPassPhrase wpp)
        {
            devmgr.versioned.symbol.WrappedLockKeyReturn _out = new devmgr.versioned.symbol.WrappedLockKeyReturn();
            this.call(PROC_externalKMSReKey, wpp, _out);
            return _out;
        }

        // validateLockKey forwards the LockKeyBlob unchanged. This method neither copies nor
        // clears lkb itself, so the caller still holds the same object afterwards.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode validateLockKey(devmgr.versioned.symbol.LockKeyBlob lkb)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_validateLockKey, lkb, _out);
            return _out;
        }

        // setVolumeListOnline sends a whole AbstractVolRefList in one request and gets one
        // VolumeListReturned back, so a single round trip covers every entry in the list. An empty
        // list is sent as is; there is no early return for it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.VolumeListReturned setVolumeListOnline(devmgr.versioned.symbol.AbstractVolRefList avrl)
        {
            devmgr.versioned.symbol.VolumeListReturned _out = new devmgr.versioned.symbol.VolumeListReturned();
            this.call(PROC_setVolumeListOnline, avrl, _out);
            return _out;
        }

        // startRawDataRetrieve replies with RawDataRetrieveStartResult, a different type from the
        // RawDataRetrieveResult that continueRawDataRetrieve returns. Code that handles both
        // replies must not treat them as interchangeable.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.RawDataRetrieveStartResult startRawDataRetrieve(devmgr.versioned.symbol.RawDataRetrieveStartDesc rdrsd)
        {
            devmgr.versioned.symbol.RawDataRetrieveStartResult _out = new devmgr.versioned.symbol.RawDataRetrieveStartResult();
            this.call(PROC_startRawDataRetrieve, rdrsd, _out);
            return _out;
        }

        // continueRawDataRetrieve keeps no transfer state in the client. Whatever links this
        // request to an earlier start has to travel inside rdrcd, filled in by the caller.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.RawDataRetrieveResult continueRawDataRetrieve(devmgr.versioned.symbol.RawDataRetrieveContinueDesc rdrcd)
        {
            devmgr.versioned.symbol.RawDataRetrieveResult _out = new devmgr.versioned.symbol.RawDataRetrieveResult();
            this.call(PROC_continueRawDataRetrieve, rdrcd, _out);
            return _out;
        }

        // cancelRawDataRetrieve and cancelRawDataRestore take the same RawDataTransferCancelDesc
        // type. The only thing that decides which kind of transfer the request targets is the
        // procedure constant each method passes.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode cancelRawDataRetrieve(devmgr.versioned.symbol.RawDataTransferCancelDesc rdtcd)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_cancelRawDataRetrieve, rdtcd, _out);
            return _out;
        }

        // On the restore side, startRawDataRestore and continueRawDataRestore both reply with
        // RawDataRestoreResult. This differs from retrieval, which uses separate start and
        // continue reply types.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.RawDataRestoreResult startRawDataRestore(devmgr.versioned.symbol.RawDataRestoreStartDesc rdrsd)
        {
            devmgr.versioned.symbol.RawDataRestoreResult _out = new devmgr.versioned.symbol.RawDataRestoreResult();
            this.call(PROC_startRawDataRestore, rdrsd, _out);
            return _out;
        }

        // As on the retrieve side, the client does not remember a restore in progress. rdrcd must
        // carry whatever the procedure needs to continue it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.RawDataRestoreResult continueRawDataRestore(devmgr.versioned.symbol.RawDataRestoreContinueDesc rdrcd)
        {
            devmgr.versioned.symbol.RawDataRestoreResult _out = new devmgr.versioned.symbol.RawDataRestoreResult();
            this.call(PROC_continueRawDataRestore, rdrcd, _out);
            return _out;
        }

        // This takes the same argument type as cancelRawDataRetrieve, so a descriptor meant for
        // one compiles equally well with the other.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode cancelRawDataRestore(devmgr.versioned.symbol.RawDataTransferCancelDesc rdtcd)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            // PROC_cancelRawDataRestore is what sets this request apart from a retrieve cancel
            // built from an identical descriptor.
            this.call(PROC_cancelRawDataRestore, rdtcd, _out);
            return _out;
        }

        // setRemoteTargetProperties sends one InitiatorTargetPropertiesUpdateDescriptor per
        // request and returns a ReturnCode. Updating several targets takes several calls.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode setRemoteTargetProperties(devmgr.versioned.symbol.InitiatorTargetPropertiesUpdateDescriptor itpud)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_setRemoteTargetProperties, itpud, _out);
            return _out;
        }

        // writeClientMgmtRecordsNoPassword sends its MgmtClientRecordWriteDescriptor as the
        // complete request body. The method attaches no password or other data of its own.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode writeClientMgmtRecordsNoPassword(devmgr.versioned.symbol.MgmtClientRecordWriteDescriptor mcrwd)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_writeClientMgmtRecordsNoPassword, mcrwd, _out);
            return _out;
        }

        // deleteClientMgmtRecordsNoPassword mirrors the write method but uses its own descriptor
        // type. A write descriptor cannot be passed here by mistake.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode deleteClientMgmtRecordsNoPassword(devmgr.versioned.symbol.MgmtClientRecordDeleteDescriptor mcrdd)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_deleteClientMgmtRecordsNoPassword, mcrdd, _out);
            return _out;
        }

        // loadFactoryDefaults has no confirmation step in the client. Calling it sends the request
        // at once with the FactoryDefaultsDescriptor as given.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode loadFactoryDefaults(devmgr.versioned.symbol.FactoryDefaultsDescriptor fdd)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_loadFactoryDefaults, fdd, _out);
            return _out;
        }

        // getEnclosureStateCaptureData takes a single TrayRef and returns
        // ReturnCodeWithOpaqueData. This method does not read or interpret the payload; it only
        // returns the filled object.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCodeWithOpaqueData getEnclosureStateCaptureData(devmgr.versioned.symbol.TrayRef tr)
        {
            devmgr.versioned.symbol.ReturnCodeWithOpaqueData _out = new devmgr.versioned.symbol.ReturnCodeWithOpaqueData();
            this.call(PROC_getEnclosureStateCaptureData, tr, _out);
            return _out;
        }

        // getAlertableMelEntries sends a MelExtent with the request and returns a MelEntryList. No
        // range check on the extent happens in this method.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.MelEntryList getAlertableMelEntries(devmgr.versioned.symbol.MelExtent me)
        {
            devmgr.versioned.symbol.MelEntryList _out = new devmgr.versioned.symbol.MelEntryList();
            this.call(PROC_getAlertableMelEntries, me, _out);
            return _out;
        }

        // getLongLivedOpsProgress takes no input and returns a new object each time. This client
        // does not refresh that object afterwards, so a caller that polls must call again for
        // newer data.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.LongLivedOpsProgressReturn getLongLivedOpsProgress()
        {
            devmgr.versioned.jrpc.XDRvoid _in = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.LongLivedOpsProgressReturn _out = new devmgr.versioned.symbol.LongLivedOpsProgressReturn();
            this.call(PROC_getLongLivedOpsProgress, _in, _out);
            return _out;
        }

        // startSnapshotRollback accepts a SnapshotRefList, so several snapshots go in one request.
        // cancelSnapshotRollback and resumeSnapshotRollback below each take a single SnapshotRef.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode startSnapshotRollback(devmgr.versioned.symbol.SnapshotRefList srl)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_startSnapshotRollback, srl, _out);
            return _out;
        }

        // cancelSnapshotRollback and resumeSnapshotRollback share argument and reply types and
        // differ only in their procedure constant.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode cancelSnapshotRollback(devmgr.versioned.symbol.SnapshotRef sr)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_cancelSnapshotRollback, sr, _out);
            return _out;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode resumeSnapshotRollback(devmgr.versioned.symbol.SnapshotRef sr)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_resumeSnapshotRollback, sr, _out);
            return _out;
        }

        // createScheduleList is the only schedule method whose reply type carries references,
        // ReturnCodeWithRefList. modifyScheduleList and deleteScheduleList return a bare
        // ReturnCode.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCodeWithRefList createScheduleList(devmgr.versioned.symbol.ScheduleCreationDescriptorList scdl)
        {
            devmgr.versioned.symbol.ReturnCodeWithRefList _out = new devmgr.versioned.symbol.ReturnCodeWithRefList();
            this.call(PROC_createScheduleList, scdl, _out);
            return _out;
        }

        // modifyScheduleList takes a ScheduleUpdateDescriptorList. This is a different type from
        // the ScheduleRefList used by deleteScheduleList, so the two inputs cannot be swapped.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode modifyScheduleList(devmgr.versioned.symbol.ScheduleUpdateDescriptorList sudl)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_modifyScheduleList, sudl, _out);
            return _out;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode deleteScheduleList(devmgr.versioned.symbol.ScheduleRefList srl)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_deleteScheduleList, srl, _out);
            return _out;
        }

        // getIscsiCopperCableDiagnostics sends an IscsiCableDiagnosticsDescriptor and returns
        // results in an IscsiCableDiagnosticsReturn. Unlike the other diagnostics above, it has no
        // separate start, status or cancel calls here.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.IscsiCableDiagnosticsReturn getIscsiCopperCableDiagnostics(devmgr.versioned.symbol.IscsiCableDiagnosticsDescriptor icdd)
        {
            devmgr.versioned.symbol.IscsiCableDiagnosticsReturn _out = new devmgr.versioned.symbol.IscsiCableDiagnosticsReturn();
            this.call(PROC_getIscsiCopperCableDiagnostics, icdd, _out);
            return _out;
        }

        // updatePSUFirmware returns only a ReturnCode. It does not invoke
        // getPSUFirmwareUpdateProgress, so a caller that wants progress has to call that method
        // separately.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode updatePSUFirmware(devmgr.versioned.symbol.PSUFirmwareUpdateDescriptor psufud)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_updatePSUFirmware, psufud, _out);
            return _out;
        }

        // getPSUFirmwareUpdateProgress takes no input. Each call returns a new
        // PSUFirmwareUpdateStatus object.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.PSUFirmwareUpdateStatus getPSUFirmwareUpdateProgress()
        {
            devmgr.versioned.jrpc.XDRvoid _in = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.PSUFirmwareUpdateStatus _out = new devmgr.versioned.symbol.PSUFirmwareUpdateStatus();
            this.call(PROC_getPSUFirmwareUpdateProgress, _in, _out);
            return _out;
        }

        // getEnclosureTemperatures takes no input, so the request has no way to narrow it to one
        // tray.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.TrayTemperatureReturned getEnclosureTemperatures()
        {
            devmgr.versioned.jrpc.XDRvoid _in = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.TrayTemperatureReturned _out = new devmgr.versioned.symbol.TrayTemperatureReturned();
            this.call(PROC_getEnclosureTemperatures, _in, _out);
            return _out;
        }

        // getDriveTemperatures takes no input. It has the same void-in shape as
        // getEnclosureTemperatures but returns a different reply type, DriveTemperatureReturned.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.DriveTemperatureReturned getDriveTemperatures()
        {
            devmgr.versioned.jrpc.XDRvoid _in = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.DriveTemperatureReturned _out = new devmgr.versioned.symbol.DriveTemperatureReturned();
            this.call(PROC_getDriveTemperatures, _in, _out);
            return _out;
        }

        // setDriveTemperaturePollingInterval is one of two methods here that take a plain int. It
        // wraps the value in an XDRint because call needs an XDR object on the input side. There
        // is no range check, so zero or negative values are sent unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode setDriveTemperaturePollingInterval(int i)
        {
            devmgr.versioned.jrpc.XDRint _in = new devmgr.versioned.jrpc.XDRint();
            // The (int) cast has no effect because i is already an int. XDR encodes an int as four
            // big-endian bytes, so a value of 60 would travel as 00 00 00 3C.
            _in.setValue((int)i);
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_setDriveTemperaturePollingInterval, _in, _out);
            return _out;
        }

        // reserveSupportData takes no input, and the client stores nothing from the
        // ReserveSupportDataReturned. A caller that needs a value from it for later calls must
        // keep it itself.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReserveSupportDataReturned reserveSupportData()
        {
            devmgr.versioned.jrpc.XDRvoid _in = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.ReserveSupportDataReturned _out = new devmgr.versioned.symbol.ReserveSupportDataReturned();
            this.call(PROC_reserveSupportData, _in, _out);
            return _out;
        }

        // releaseSupportData wraps its int the same way as setDriveTemperaturePollingInterval. The
        // client does not check that the value came from an earlier reservation; it is sent
        // exactly as passed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode releaseSupportData(int i)
        {
            devmgr.versioned.jrpc.XDRint _in = new devmgr.versioned.jrpc.XDRint();
            _in.setValue((int)i);
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_releaseSupportData, _in, _out);
            return _out;
        }

        // createDiskPool forwards the DiskPoolCreationDescriptor and returns a bare ReturnCode.
        // Unlike createPITGroup at the end, it gets no reference back in its reply type.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode createDiskPool(devmgr.versioned.symbol.DiskPoolCreationDescriptor dpcd)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_createDiskPool, dpcd, _out);
            return _out;
        }

        // deleteDiskPool takes a VolumeGroupRef rather than a pool-specific reference type. Any
        // VolumeGroupRef compiles here, and the method makes no check on which kind of group it
        // names.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode deleteDiskPool(devmgr.versioned.symbol.VolumeGroupRef vgr)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_deleteDiskPool, vgr, _out);
            return _out;
        }

        // assignDiskPoolOwnership reuses VolumeGroupOwnershipUpdateDescriptor, so building the
        // argument follows the same type used for volume group ownership.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode assignDiskPoolOwnership(devmgr.versioned.symbol.VolumeGroupOwnershipUpdateDescriptor vgoud)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_assignDiskPoolOwnership, vgoud, _out);
            return _out;
        }

        // setDiskPoolUserLabel likewise takes a VolumeGroupLabelUpdateDescriptor. The label goes
        // out exactly as set in that descriptor, with no length or content check in this method.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode setDiskPoolUserLabel(devmgr.versioned.symbol.VolumeGroupLabelUpdateDescriptor vglud)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_setDiskPoolUserLabel, vglud, _out);
            return _out;
        }

        // createFlashCache returns a bare ReturnCode. Any reference to the new cache is not part
        // of this reply type.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode createFlashCache(devmgr.versioned.symbol.FlashCacheCreationDescriptor fccd)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_createFlashCache, fccd, _out);
            return _out;
        }

        // deleteFlashCache, suspendFlashCache and resumeFlashCache all take a single
        // FlashCacheRef. Only their procedure constants differ.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode deleteFlashCache(devmgr.versioned.symbol.FlashCacheRef fcr)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_deleteFlashCache, fcr, _out);
            return _out;
        }

        // enableFlashCacheVolume takes a full VolumeFlashCacheDescriptor, while
        // disableFlashCacheVolume takes only an AbstractVolRef. The two calls are therefore not
        // symmetric in what the caller must build.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode enableFlashCacheVolume(devmgr.versioned.symbol.VolumeFlashCacheDescriptor vfcd)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_enableFlashCacheVolume, vfcd, _out);
            return _out;
        }

        // disableFlashCacheVolume sends just the volume reference with no further settings.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode disableFlashCacheVolume(devmgr.versioned.symbol.AbstractVolRef avr)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_disableFlashCacheVolume, avr, _out);
            return _out;
        }

        // suspendFlashCache uses the same FlashCacheRef-in, ReturnCode-out shape as
        // deleteFlashCache. The constant on the call line alone keeps the request apart from a
        // delete.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode suspendFlashCache(devmgr.versioned.symbol.FlashCacheRef fcr)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_suspendFlashCache, fcr, _out);
            return _out;
        }

        // addDrivesToFlashCache and removeDrivesFromFlashCache share
        // FlashCacheReconfigureDrivesDescriptor. Passing a descriptor to the wrong method compiles
        // and sends the other procedure.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode addDrivesToFlashCache(devmgr.versioned.symbol.FlashCacheReconfigureDrivesDescriptor fcrdd)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_addDrivesToFlashCache, fcrdd, _out);
            return _out;
        }

        // removeDrivesFromFlashCache forwards its descriptor exactly as addDrivesToFlashCache
        // does. Only PROC_removeDrivesFromFlashCache sets the request apart.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode removeDrivesFromFlashCache(devmgr.versioned.symbol.FlashCacheReconfigureDrivesDescriptor fcrdd)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_removeDrivesFromFlashCache, fcrdd, _out);
            return _out;
        }

        // setFlashCacheParams sends the FlashCacheParamsUpdateDescriptor whole. The method does
        // not merge it with any current settings, so the descriptor is the entire request.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode setFlashCacheParams(devmgr.versioned.symbol.FlashCacheParamsUpdateDescriptor fcpud)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_setFlashCacheParams, fcpud, _out);
            return _out;
        }

        // resumeFlashCache takes the same FlashCacheRef type as suspendFlashCache. The client does
        // not track whether the cache was suspended before sending the request.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCode resumeFlashCache(devmgr.versioned.symbol.FlashCacheRef fcr)
        {
            devmgr.versioned.symbol.ReturnCode _out = new devmgr.versioned.symbol.ReturnCode();
            this.call(PROC_resumeFlashCache, fcr, _out);
            return _out;
        }

        // createPITGroup is the only method here that replies with ReturnCodeWithRef. The
        // reference in the reply is whatever call writes into the object created below, and the
        // PITGroupCreationDescriptor is forwarded without a null check.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
"devmgr.versioned.jrpc.RPCError",
"java.io.IOException"})]
        public virtual devmgr.versioned.symbol.ReturnCodeWithRef createPITGroup(devmgr.versioned.symbol.PITGroupCreationDescriptor pitgcd)
        {
            devmgr.versioned.symbol.ReturnCodeWithRef _out = new devmgr.versioned.symbol.ReturnCodeWithRef();
            this.call(PROC_createPITGroup, pitgcd, _out);
            return _out;
        }
    }
}
