/*
 * Wraps a block of remote procedures on SYMbolAPIClientV1 as typed methods covering controllers,
 * hosts, iSCSI, volume groups and statistics streams. Every method follows one pattern: build a
 * fresh result object, pass a procedure constant, the argument and that object to the inherited
 * call method, then return the same object. Procedures with no input receive a new XDRvoid, so
 * call is always given an argument object. No method keeps state between invocations or inspects
 * its result, so call ordering and status handling are left to callers.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using devmgr.versioned.jrpc;
namespace devmgr.versioned.symbol
{
	public partial class SYMbolAPIClientV1 : RPCClient, SYMbolAPIConstants
	{
		/// <summary>
		/// NoInlining stops the JIT from inlining each wrapper. Throws records RPCError and
		/// java.io.IOException as exceptions callers may receive. No method here catches anything,
		/// so failures raised inside call pass straight through to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode setSimplexMode(ControllerRedundancyMode crm)
		{
			// A new ReturnCode per invocation means two calls never share or overwrite one result
			// object, and the caller owns what is returned.
			ReturnCode result = new ReturnCode();
			// PROC_setSimplexMode is usable unqualified because the class implements
			// SYMbolAPIConstants. The constant alone selects the remote operation, so pasting a
			// wrong PROC_ value compiles cleanly and runs a different procedure.
			call(PROC_setSimplexMode, crm, result);
			// The ReturnCode is returned without being examined, so any status it carries reaches
			// the caller as data rather than as an exception thrown by this method.
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual PRegistrationList getPRegistrationsForVolume(AbstractVolRef avr)
		{
			PRegistrationList result = new PRegistrationList();
			// The volume reference is forwarded exactly as given; this method performs no null
			// check or validation of its own.
			call(PROC_getPRegistrationsForVolume, avr, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode requestRemoval(RTRUpdateDescription rtrud)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_requestRemoval, rtrud, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual SocStatisticsReturned getSocErrorStatistics(SocCommandDescriptor scd)
		{
			SocStatisticsReturned result = new SocStatisticsReturned();
			// getSocErrorStatistics takes a full descriptor, while clearSocErrorStatistics below
			// takes only a ControllerRef, so the read and the clear do not share an argument type.
			call(PROC_getSocErrorStatistics, scd, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode clearSocErrorStatistics(ControllerRef cr)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_clearSocErrorStatistics, cr, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual DdcLogDataReturned getDdcLog(DdcExtent de)
		{
			DdcLogDataReturned result = new DdcLogDataReturned();
			// The DdcExtent is the only input, and nothing in this method limits or checks how
			// much data ends up in the returned object.
			call(PROC_getDdcLog, de, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode clearDdcNeedsAttention(DdcTag dt)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_clearDdcNeedsAttention, dt, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode powerDownArray()
		{
			// XDRvoid is created because call needs an argument object even for procedures such as
			// this one that take no input. A fresh instance is made on every invocation.
			XDRvoid xvoid = new XDRvoid();
			ReturnCode result = new ReturnCode();
			// A single call sends the power-down request, and nothing here asks for confirmation
			// or retries, so any such guard has to live in the caller.
			call(PROC_powerDownArray, xvoid, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode loadEsmFirmwareOnMismatch(ESMFirmwareUpdateDescriptor esmfud)
		{
			ReturnCode result = new ReturnCode();
			// The firmware descriptor is passed through untouched; any mismatch test is not made
			// in this method.
			call(PROC_loadEsmFirmwareOnMismatch, esmfud, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode addPendingHost(PendingHost ph)
		{
			ReturnCode result = new ReturnCode();
			// addPendingHost and configurePendingHost send the same PendingHost type and differ
			// only in the procedure constant used here.
			call(PROC_addPendingHost, ph, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode configurePendingHost(PendingHost ph)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_configurePendingHost, ph, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual CheckedPendingHostListReturned getPendingHosts()
		{
			XDRvoid xvoid = new XDRvoid();
			CheckedPendingHostListReturned result = new CheckedPendingHostListReturned();
			// The pending-host list comes back inside a CheckedPendingHostListReturned, and this
			// method adds no filtering of its own.
			call(PROC_getPendingHosts, xvoid, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode setTrayAttributes(TrayAttributeUpdateDescriptor taud)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_setTrayAttributes, taud, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual EnvCardLogDataReturned getEnvCardLogData(ComponentRef cr)
		{
			EnvCardLogDataReturned result = new EnvCardLogDataReturned();
			// The ComponentRef selects the component; it is forwarded without validation.
			call(PROC_getEnvCardLogData, cr, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual SasStatisticsReturned getSasErrorStatistics()
		{
			XDRvoid xvoid = new XDRvoid();
			SasStatisticsReturned result = new SasStatisticsReturned();
			// getSasErrorStatistics and clearSasErrorStatistics both send XDRvoid, so neither
			// request carries any selector for a particular controller or component.
			call(PROC_getSasErrorStatistics, xvoid, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode clearSasErrorStatistics()
		{
			XDRvoid xvoid = new XDRvoid();
			ReturnCode result = new ReturnCode();
			call(PROC_clearSasErrorStatistics, xvoid, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode applyBundleKey(BundleKey bk)
		{
			ReturnCode result = new ReturnCode();
			// applyBundleKey sends one key, while removeBundleKeys below sends nothing, so the
			// removal request names no particular key.
			call(PROC_applyBundleKey, bk, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode removeBundleKeys()
		{
			XDRvoid xvoid = new XDRvoid();
			ReturnCode result = new ReturnCode();
			call(PROC_removeBundleKeys, xvoid, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual InstanceReturned createInitiator(InitiatorCreationDescriptor icd)
		{
			InstanceReturned result = new InstanceReturned();
			// createInitiator returns an InstanceReturned, while deleteInitiator takes a
			// ScsiNodeRef. Nothing in these methods converts one into the other.
			call(PROC_createInitiator, icd, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode deleteInitiator(ScsiNodeRef snr)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_deleteInitiator, snr, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual IscsiSessionsReturned getIscsiSessions(GetIscsiSessionsFilter gisf)
		{
			IscsiSessionsReturned result = new IscsiSessionsReturned();
			// The filter object is forwarded unchanged, so whichever sessions it selects is
			// decided entirely by the fields the caller sets.
			call(PROC_getIscsiSessions, gisf, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual IscsiNegotiationDefaultsReturned getIscsiNegotiationDefaults()
		{
			XDRvoid xvoid = new XDRvoid();
			IscsiNegotiationDefaultsReturned result = new IscsiNegotiationDefaultsReturned();
			// Takes no input, so the defaults returned cannot be narrowed to one interface or
			// target from this method.
			call(PROC_getIscsiNegotiationDefaults, xvoid, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual UnconfiguredInitiatorsReturned getUnconfiguredInitiators()
		{
			XDRvoid xvoid = new XDRvoid();
			UnconfiguredInitiatorsReturned result = new UnconfiguredInitiatorsReturned();
			// The list of unconfigured initiators is returned as received, with no local
			// filtering.
			call(PROC_getUnconfiguredInitiators, xvoid, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode setHostProperties(HostPropertiesUpdateDescriptor hpud)
		{
			ReturnCode result = new ReturnCode();
			// Each set-properties method in this run sends a single update descriptor and returns
			// only a ReturnCode. None of them applies or checks the descriptor's contents locally.
			call(PROC_setHostProperties, hpud, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode setInitiatorProperties(InitiatorPropertiesUpdateDescriptor ipud)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_setInitiatorProperties, ipud, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode setIscsiEntityProperties(IscsiEntityPropertiesUpdateDescriptor iepud)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_setIscsiEntityProperties, iepud, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode setIscsiInterfaceProperties(IscsiInterfacePropertiesUpdateDescriptor iipud)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_setIscsiInterfaceProperties, iipud, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode setTargetProperties(TargetPropertiesUpdateDescriptor tpud)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_setTargetProperties, tpud, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode stopIscsiSession(TargetSessionIdentifyingHandle tsih)
		{
			ReturnCode result = new ReturnCode();
			// The session handle is forwarded as given; this method does not check that the
			// session still exists.
			call(PROC_stopIscsiSession, tsih, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual IscsiStatisticsReturned getIscsiStatistics(IscsiStatisticsReportType isrt)
		{
			IscsiStatisticsReturned result = new IscsiStatisticsReturned();
			// The report type chosen by the caller selects which statistics are requested.
			call(PROC_getIscsiStatistics, isrt, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode setIscsiStatisticsBaseline()
		{
			XDRvoid xvoid = new XDRvoid();
			ReturnCode result = new ReturnCode();
			// setIscsiStatisticsBaseline sends XDRvoid, so the baseline request carries no report
			// type or scope from this client.
			call(PROC_setIscsiStatisticsBaseline, xvoid, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode setStorageArrayProperties(StorageArrayPropertiesUpdateDescriptor sapud)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_setStorageArrayProperties, sapud, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode validatePassword()
		{
			XDRvoid xvoid = new XDRvoid();
			ReturnCode result = new ReturnCode();
			// validatePassword sends XDRvoid, so no password travels in this method's arguments.
			// Whatever is checked is supplied outside this method.
			call(PROC_validatePassword, xvoid, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode refreshIscsiDhcpParameters(InterfaceRef ir)
		{
			ReturnCode result = new ReturnCode();
			// The InterfaceRef picks the interface whose DHCP parameters are refreshed; it is not
			// validated here.
			call(PROC_refreshIscsiDhcpParameters, ir, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode refreshIsnsServerLocation()
		{
			XDRvoid xvoid = new XDRvoid();
			ReturnCode result = new ReturnCode();
			// Like the other no-argument procedures, this sends a fresh XDRvoid and returns the
			// ReturnCode unexamined.
			call(PROC_refreshIsnsServerLocation, xvoid, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode disableSnapshotCollection(SnapshotRefList srl)
		{
			ReturnCode result = new ReturnCode();
			// disableSnapshotCollection and recreateSnapshotCollection send the same
			// SnapshotRefList type, so each request applies to every snapshot reference in that
			// list.
			call(PROC_disableSnapshotCollection, srl, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode recreateSnapshotCollection(SnapshotRefList srl)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_recreateSnapshotCollection, srl, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode createVolumeGroup(VolumeGroupCreationDescriptor vgcd)
		{
			ReturnCode result = new ReturnCode();
			// Only a ReturnCode comes back, so this method gives the caller no reference to the
			// newly created volume group.
			call(PROC_createVolumeGroup, vgcd, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode deleteVolumeGroup(VolumeGroupRef vgr)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_deleteVolumeGroup, vgr, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode resetSAConfiguration(ResetConfigType rct)
		{
			ReturnCode result = new ReturnCode();
			// The kind of reset is carried entirely by rct, and this method adds no confirmation
			// step.
			call(PROC_resetSAConfiguration, rct, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode setVolumeGroupUserLabel(VolumeGroupLabelUpdateDescriptor vglud)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_setVolumeGroupUserLabel, vglud, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode replaceDrive(DriveReplacementDescriptor drd)
		{
			ReturnCode result = new ReturnCode();
			// The replacement descriptor is forwarded unchanged.
			call(PROC_replaceDrive, drd, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ExpansionCandidatesReturned getVolumeGroupExpansionCandidates(VolumeGroupRef vgr)
		{
			ExpansionCandidatesReturned result = new ExpansionCandidatesReturned();
			// Expansion candidates come back in an ExpansionCandidatesReturned built here and
			// handed unchanged to the caller.
			call(PROC_getVolumeGroupExpansionCandidates, vgr, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode exportVolumeGroup(VolumeGroupRef vgr)
		{
			ReturnCode result = new ReturnCode();
			// exportVolumeGroup, forceVolumeGroup and importVolumeGroup all send the same
			// VolumeGroupRef. The procedure constant on each call line is the only thing that
			// tells them apart.
			call(PROC_exportVolumeGroup, vgr, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode forceVolumeGroup(VolumeGroupRef vgr)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_forceVolumeGroup, vgr, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode importVolumeGroup(VolumeGroupRef vgr)
		{
			ReturnCode result = new ReturnCode();
			call(PROC_importVolumeGroup, vgr, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual StatStreamIdReturned activateDiscreteTimeSeries(DiscreteTimeSeriesDescriptor dtsd)
		{
			StatStreamIdReturned result = new StatStreamIdReturned();
			// activateDiscreteTimeSeries and activateHistogram are the methods here that return a
			// StatStreamIdReturned. The deactivate, bundle and reset methods take a StatStreamId,
			// which a caller must obtain before calling them.
			call(PROC_activateDiscreteTimeSeries, dtsd, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode deactivateDiscreteTimeSeries(StatStreamId ssi)
		{
			ReturnCode result = new ReturnCode();
			// Deactivation sends only the stream id, and this method keeps no record of which
			// streams are still active.
			call(PROC_deactivateDiscreteTimeSeries, ssi, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual DiscreteTimeSeriesBundleReturned getDiscreteTimeSeriesBundle(StatStreamId ssi)
		{
			DiscreteTimeSeriesBundleReturned result = new DiscreteTimeSeriesBundleReturned();
			// Fetching a bundle takes the same StatStreamId as deactivate and reset, so a caller
			// must stop using an id once it has been deactivated.
			call(PROC_getDiscreteTimeSeriesBundle, ssi, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual ReturnCode resetDiscreteTimeSeries(StatStreamId ssi)
		{
			ReturnCode result = new ReturnCode();
			// Reset sends the stream id and returns only a ReturnCode, with no bundle data.
			call(PROC_resetDiscreteTimeSeries, ssi, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual HistogramBundleReturned getHistogramBundle(StatStreamId ssi)
		{
			HistogramBundleReturned result = new HistogramBundleReturned();
			// getHistogramBundle takes a StatStreamId just as getDiscreteTimeSeriesBundle does.
			// The method signature does not stop a discrete-time-series id from being passed here.
			call(PROC_getHistogramBundle, ssi, result);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{
		"devmgr.versioned.jrpc.RPCError",  "java.io.IOException"
	})]
		public virtual StatStreamIdReturned activateHistogram(HistogramDescriptor hd)
		{
			StatStreamIdReturned result = new StatStreamIdReturned();
			// The histogram descriptor is forwarded unchanged, and the returned
			// StatStreamIdReturned is a new object for each call.
			call(PROC_activateHistogram, hd, result);
			return result;
		}
	}
}
