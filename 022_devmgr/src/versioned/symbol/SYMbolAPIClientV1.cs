/*
 * Exposes storage-array management operations as typed remote procedure calls on top of the
 * inherited jrpc.RPCClient. Each public method follows the same path: it takes a request object
 * (or wraps a primitive in an XDRint or XDRlong, or builds an XDRvoid when there is no input),
 * creates an empty result object of the expected reply type, passes both to the inherited call
 * together with a PROC_ procedure constant, and returns that same result instance. The methods
 * keep no fields of their own, so any connection or session state lives in the base client. Some
 * methods chain by type: a MelExtent from getMelExtent is the input of getMelEntries and
 * getCriticalMelEntries, and an AbstractVolRef drives formatting, parity checks and progress
 * queries.
 */
using System.Runtime.CompilerServices;
namespace devmgr.versioned.symbol {
    public partial class SYMbolAPIClientV1 : jrpc.RPCClient , SYMbolAPIConstants {
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setDriveToFailed(devmgr.versioned.symbol.DriveRef dr) {
            // The result is created before the call so call has an object to fill in place; the
            // DriveRef is handed on unchanged, with no check or copy here, so whatever dr is,
            // including null, goes straight to call.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            // Any return value of call is ignored; the caller gets the _result instance, and if
            // call throws an RPCError or IOException the exception propagates and nothing is
            // returned.
            call(PROC_setDriveToFailed, dr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode startVolumeFormat(devmgr.versioned.symbol.AbstractVolRef avr) {
            // AbstractVolRef is the same argument type taken by startVolumeParityCheck,
            // getVolumeActionProgress and getParityCheckProgress, so one reference can be reused
            // across those methods.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            // Only PROC_startVolumeFormat tells this request apart from the other AbstractVolRef
            // methods; the argument and reply shapes are identical, so using the wrong constant
            // would still compile.
            call(PROC_startVolumeFormat, avr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode initializeDrive(devmgr.versioned.symbol.DriveRef dr) {
            // DriveRef is also the input of setDriveToFailed, startDriveReconstruction and
            // setDriveToOptimal, so the same drive reference can be passed to each of them.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_initializeDrive, dr, _result);
            // The ReturnCode is returned exactly as call left it; this method does not inspect it,
            // so deciding success or failure is left to the caller.
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode loadControllerFirmware(devmgr.versioned.symbol.FirmwareUpdateDescriptor fud) {
            // loadControllerFirmware and loadControllerNVSRAM take the same
            // FirmwareUpdateDescriptor type and differ only in the procedure constant passed to
            // call.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            // The descriptor is serialized as given; nothing here checks its contents, so any
            // checks must happen before this method is called.
            call(PROC_loadControllerFirmware, fud, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode loadControllerNVSRAM(devmgr.versioned.symbol.FirmwareUpdateDescriptor fud) {
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            // Because the descriptor type matches loadControllerFirmware, passing the wrong
            // constant here would compile and send the request to a different procedure.
            call(PROC_loadControllerNVSRAM, fud, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode resetMel() {
            // With no input, an XDRvoid is built so call still receives an argument object; the
            // other no-argument methods in this class use the same placeholder.
            devmgr.versioned.jrpc.XDRvoid _args = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            // The empty XDRvoid carries no fields, so only the procedure constant distinguishes
            // this request from the other no-argument calls.
            call(PROC_resetMel, _args, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setVolumeGroupToOffline(devmgr.versioned.symbol.VolumeGroupRef vgr) {
            // setVolumeGroupToOffline and setVolumeGroupToOnline share the VolumeGroupRef input
            // and ReturnCode reply and differ only in the procedure constant.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setVolumeGroupToOffline, vgr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setVolumeGroupToOnline(devmgr.versioned.symbol.VolumeGroupRef vgr) {
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            // The method returns as soon as call returns; nothing here waits for or checks the
            // group's new state, so a caller that needs the resulting state must query for it
            // separately.
            call(PROC_setVolumeGroupToOnline, vgr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode startDriveReconstruction(devmgr.versioned.symbol.DriveRef dr) {
            // A fresh ReturnCode is built for each invocation, so results from separate calls
            // never share an instance.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_startDriveReconstruction, dr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode startVolumeGroupDefrag(devmgr.versioned.symbol.VolumeGroupRef vgr) {
            // startVolumeGroupDefrag takes the same VolumeGroupRef type as the online, offline and
            // forceVolumeGroupToOptimal methods.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_startVolumeGroupDefrag, vgr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode startVolumeGroupExpansion(devmgr.versioned.symbol.VolumeGroupExpansionDescriptor vged) {
            // The VolumeGroupExpansionDescriptor is passed whole as the request body; its fields
            // are not read or changed here.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_startVolumeGroupExpansion, vged, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode startVolumeRAIDMigration(devmgr.versioned.symbol.VolumeRAIDMigrationDescriptor vraidmd) {
            // The method returns once call returns and does no polling, so following the migration
            // is left to other calls such as getVolumeActionProgress.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_startVolumeRAIDMigration, vraidmd, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode startVolumeSegmentSizing(devmgr.versioned.symbol.VolumeSegmentSizingDescriptor vssd) {
            // Like the other descriptor-based start methods, the VolumeSegmentSizingDescriptor
            // goes to call unchanged and only a ReturnCode comes back.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_startVolumeSegmentSizing, vssd, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setControllerToPassive(devmgr.versioned.symbol.ControllerRef cr) {
            // setControllerToPassive, setControllerToActive and setControllerToOptimal all take a
            // ControllerRef and return a ReturnCode; only the procedure constant differs.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setControllerToPassive, cr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setControllerToActive(devmgr.versioned.symbol.ControllerRef cr) {
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            // The method returns the _result instance that call filled, not a value produced by
            // call itself.
            call(PROC_setControllerToActive, cr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setSACacheParams(devmgr.versioned.symbol.SACacheParamsUpdateDescriptor sacpud) {
            // The SACacheParamsUpdateDescriptor is sent as is; this method neither merges it with
            // current settings nor reads them first.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setSACacheParams, sacpud, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setSAUserLabel(devmgr.versioned.symbol.UserAssignedLabel ual) {
            // UserAssignedLabel is also the input type of createSAPortGroup, so the same label
            // object type serves both procedures.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setSAUserLabel, ual, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setControllerTime(long l) {
            // A raw long cannot be passed to call, so it is wrapped in an XDRlong; the local is
            // named i rather than the usual _args.
            devmgr.versioned.jrpc.XDRlong i = new devmgr.versioned.jrpc.XDRlong();
            // setValue must run before call, or the wrapper would be sent without l; for
            // setControllerTime(5) the XDRlong holds 5 when call serializes it.
            i.setValue(l);
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            // The wrapper is used only for this request and is not kept after the method returns.
            call(PROC_setControllerTime, i, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setVolumeCacheParams(devmgr.versioned.symbol.VolumeCacheParamsUpdateDescriptor vcpud) {
            // setVolumeCacheParams, setVolumeParams and setVolumeUserLabel each take their own
            // update descriptor type and all reply with a ReturnCode.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setVolumeCacheParams, vcpud, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setVolumeParams(devmgr.versioned.symbol.VolumeParamsUpdateDescriptor vpud) {
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            // The VolumeParamsUpdateDescriptor carries the request; this method adds nothing to
            // it, so the descriptor's contents decide what is sent.
            call(PROC_setVolumeParams, vpud, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setVolumeUserLabel(devmgr.versioned.symbol.VolumeLabelUpdateDescriptor vlud) {
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            // Renaming goes through its own descriptor type, VolumeLabelUpdateDescriptor, not
            // through UserAssignedLabel, which is used for setSAUserLabel and createSAPortGroup.
            call(PROC_setVolumeUserLabel, vlud, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode startSAIdentification() {
            // No input is needed, so an XDRvoid placeholder is sent, in the same way as
            // stopIdentification.
            devmgr.versioned.jrpc.XDRvoid _args = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_startSAIdentification, _args, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode startDriveIdentification(devmgr.versioned.symbol.DriveRefList drl) {
            // Unlike startSAIdentification, this request carries a DriveRefList, so several drives
            // can be named in one call.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_startDriveIdentification, drl, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode stopIdentification() {
            // stopIdentification takes no argument, so it sends an empty XDRvoid and carries no
            // drive list.
            devmgr.versioned.jrpc.XDRvoid _args = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_stopIdentification, _args, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setHostInterfaceParams(devmgr.versioned.symbol.InterfaceUpdateDescriptor iud) {
            // The InterfaceUpdateDescriptor is forwarded unchanged; getControllerHostInterfaces is
            // the read counterpart that returns an IOInterfaceTypeDataList.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setHostInterfaceParams, iud, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setControllerToOptimal(devmgr.versioned.symbol.ControllerRef cr) {
            // Same shape as setControllerToPassive and setControllerToActive: a ControllerRef in,
            // a ReturnCode out, with only the procedure constant differing.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setControllerToOptimal, cr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setDriveToOptimal(devmgr.versioned.symbol.DriveRef dr) {
            // setDriveToOptimal shares the DriveRef input with setDriveToFailed; each call creates
            // its own ReturnCode.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setDriveToOptimal, dr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode forceVolumeGroupToOptimal(devmgr.versioned.symbol.VolumeGroupRef vgr) {
            // The VolumeGroupRef is forwarded as is; like the online and offline methods, this one
            // differs from them only in the procedure constant.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_forceVolumeGroupToOptimal, vgr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.IOInterfaceTypeDataList
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.IOInterfaceTypeDataList getControllerHostInterfaces() {
            // A query with no input: an XDRvoid is sent and an empty IOInterfaceTypeDataList is
            // created for call to fill.
            devmgr.versioned.jrpc.XDRvoid _args = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.IOInterfaceTypeDataList _result = new devmgr.versioned.symbol.IOInterfaceTypeDataList();
            // The list instance is created here and belongs to the caller after return; repeated
            // calls give separate lists.
            call(PROC_getControllerHostInterfaces, _args, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ObjectBundle
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ObjectBundle getObjectGraph() {
            // getObjectGraph takes no argument and builds an XDRvoid, as the other parameterless
            // methods do.
            devmgr.versioned.jrpc.XDRvoid _args = new devmgr.versioned.jrpc.XDRvoid();
            // A new ObjectBundle is built for every call, so a bundle kept from an earlier call is
            // not overwritten by a later one.
            devmgr.versioned.symbol.ObjectBundle _result = new devmgr.versioned.symbol.ObjectBundle();
            call(PROC_getObjectGraph, _args, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.VolumeActionProgress
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.VolumeActionProgress getVolumeActionProgress(devmgr.versioned.symbol.AbstractVolRef avr) {
            // The reply is a VolumeActionProgress rather than a ReturnCode, so the result type
            // passed to call must match what this procedure returns.
            devmgr.versioned.symbol.VolumeActionProgress _result = new devmgr.versioned.symbol.VolumeActionProgress();
            call(PROC_getVolumeActionProgress, avr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.FailureTypeList
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.FailureTypeList getRecoveryFailureList() {
            // An empty FailureTypeList is created for call to fill, and the request carries only
            // the XDRvoid placeholder.
            devmgr.versioned.jrpc.XDRvoid _args = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.FailureTypeList _result = new devmgr.versioned.symbol.FailureTypeList();
            call(PROC_getRecoveryFailureList, _args, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.VolumePerformanceList
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.VolumePerformanceList getVolumePerformance(devmgr.versioned.symbol.AbstractVolRefList avrl) {
            // An AbstractVolRefList lets one request name several volumes, and the reply comes
            // back in a single VolumePerformanceList.
            devmgr.versioned.symbol.VolumePerformanceList _result = new devmgr.versioned.symbol.VolumePerformanceList();
            call(PROC_getVolumePerformance, avrl, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setSATrayPositions(devmgr.versioned.symbol.TrayPositionList tpl) {
            // The TrayPositionList is sent whole, with nothing in this method checking its entries
            // first.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setSATrayPositions, tpl, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setVolumeMediaScanParams(devmgr.versioned.symbol.VolumeMediaScanParamsUpdateDescriptor vmspud) {
            // VolumeMediaScanParamsUpdateDescriptor sets per-volume scan settings, while
            // setSAMediaScanPeriod takes a plain int.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setVolumeMediaScanParams, vmspud, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setSAMediaScanPeriod(int i) {
            // The int is wrapped in an XDRint because call takes wrapper objects, not primitives.
            devmgr.versioned.jrpc.XDRint _args = new devmgr.versioned.jrpc.XDRint();
            // The value is set before call so it is part of the request; for
            // setSAMediaScanPeriod(30) the XDRint holds 30 when call serializes it.
            _args.setValue(i);
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setSAMediaScanPeriod, _args, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode clearSAConfiguration() {
            // clearSAConfiguration and autoSAConfiguration both send only an XDRvoid and reply
            // with a ReturnCode; only the procedure constant tells them apart.
            devmgr.versioned.jrpc.XDRvoid _args = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_clearSAConfiguration, _args, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode autoSAConfiguration() {
            devmgr.versioned.jrpc.XDRvoid _args = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            // Nothing here checks the ReturnCode, so success or failure must be judged by the
            // caller.
            call(PROC_autoSAConfiguration, _args, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.MelExtent
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.MelExtent getMelExtent() {
            // The MelExtent returned here is the same type that getMelEntries and
            // getCriticalMelEntries take as input, so it can be passed straight to either.
            devmgr.versioned.jrpc.XDRvoid _args = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.MelExtent _result = new devmgr.versioned.symbol.MelExtent();
            call(PROC_getMelExtent, _args, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.MelEntryList
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.MelEntryList getMelEntries(devmgr.versioned.symbol.MelExtent me) {
            // The MelExtent passed in is sent unchanged; no range check happens here, so any
            // limits must be enforced by the caller.
            devmgr.versioned.symbol.MelEntryList _result = new devmgr.versioned.symbol.MelEntryList();
            call(PROC_getMelEntries, me, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.MelEntryList
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.MelEntryList getCriticalMelEntries(devmgr.versioned.symbol.MelExtent me) {
            // Same input and reply types as getMelEntries; only PROC_getCriticalMelEntries makes
            // this a different request.
            devmgr.versioned.symbol.MelEntryList _result = new devmgr.versioned.symbol.MelEntryList();
            call(PROC_getCriticalMelEntries, me, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.NVSRAMRegionList
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.NVSRAMRegionList getControllerNVSRAM(devmgr.versioned.symbol.NVSRAMRegionId nvsramri) {
            // A NVSRAMRegionId selects what to read, and the reply comes back as an
            // NVSRAMRegionList built fresh for each call.
            devmgr.versioned.symbol.NVSRAMRegionList _result = new devmgr.versioned.symbol.NVSRAMRegionList();
            call(PROC_getControllerNVSRAM, nvsramri, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setControllerNVSRAM(devmgr.versioned.symbol.NVSRAMUpdateDescriptor nvsramud) {
            // The write counterpart takes its own NVSRAMUpdateDescriptor type rather than the
            // NVSRAMRegionList returned by getControllerNVSRAM.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setControllerNVSRAM, nvsramud, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode setSAPassword(devmgr.versioned.symbol.EncryptedPassword ep) {
            // The EncryptedPassword is passed to call as given; this method does no encoding or
            // transformation of its own.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_setSAPassword, ep, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode pingController() {
            // A parameterless check that sends an XDRvoid; reaching the return means call finished
            // without throwing, and the caller still has to read the ReturnCode.
            devmgr.versioned.jrpc.XDRvoid _args = new devmgr.versioned.jrpc.XDRvoid();
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_pingController, _args, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode startVolumeParityCheck(devmgr.versioned.symbol.AbstractVolRef avr) {
            // startVolumeParityCheck and getParityCheckProgress take the same AbstractVolRef type,
            // so a caller can pass the same reference to both.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_startVolumeParityCheck, avr, _result);
            return _result;
        }
        /// <returns>
        /// a int
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual int getParityCheckProgress(devmgr.versioned.symbol.AbstractVolRef avr) {
            // The reply is a bare integer, so an XDRint wrapper receives it instead of a symbol
            // result type.
            devmgr.versioned.jrpc.XDRint _result = new devmgr.versioned.jrpc.XDRint();
            call(PROC_getParityCheckProgress, avr, _result);
            // The wrapper is unwrapped with getValue, so callers get a primitive int, the only
            // method here that does not return the result object itself.
            return _result.getValue();
        }
        /// <returns>
        /// as devmgr.versioned.symbol.LUNMappings
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.LUNMappings getLUNMappings(devmgr.versioned.symbol.SYMbolRef symr) {
            // getLUNMappings is the only method here taking a SYMbolRef, and a new LUNMappings is
            // built for each call.
            devmgr.versioned.symbol.LUNMappings _result = new devmgr.versioned.symbol.LUNMappings();
            call(PROC_getLUNMappings, symr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCodeWithRef
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCodeWithRef createSAPortGroup(devmgr.versioned.symbol.UserAssignedLabel ual) {
            // The reply type is ReturnCodeWithRef rather than ReturnCode, so a reference can come
            // back along with the status; the label object is sent unchanged.
            devmgr.versioned.symbol.ReturnCodeWithRef _result = new devmgr.versioned.symbol.ReturnCodeWithRef();
            call(PROC_createSAPortGroup, ual, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode deleteSAPortGroup(devmgr.versioned.symbol.SAPortGroupRef sapgr) {
            // deleteSAPortGroup takes a SAPortGroupRef and returns a plain ReturnCode.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_deleteSAPortGroup, sapgr, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCode
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCode moveSAPort(devmgr.versioned.symbol.SYMbolRefPair symrp) {
            // Both references travel together in one SYMbolRefPair, so one request carries both.
            devmgr.versioned.symbol.ReturnCode _result = new devmgr.versioned.symbol.ReturnCode();
            call(PROC_moveSAPort, symrp, _result);
            return _result;
        }
        /// <returns>
        /// as devmgr.versioned.symbol.ReturnCodeWithRef
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"devmgr.versioned.jrpc.RPCError", @"java.io.IOException" })]
        public virtual devmgr.versioned.symbol.ReturnCodeWithRef getSAPort(devmgr.versioned.symbol.SAPortGetDescriptor sapgd) {
            // getSAPort also replies with a ReturnCodeWithRef, so both the status and a reference
            // are returned from one call.
            devmgr.versioned.symbol.ReturnCodeWithRef _result = new devmgr.versioned.symbol.ReturnCodeWithRef();
            call(PROC_getSAPort, sapgd, _result);
            return _result;
        }
    }
}
