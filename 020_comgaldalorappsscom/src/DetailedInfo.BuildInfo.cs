/*
 * Turns one failure entry into detailed-info text for the `DetailedInfo` partial class.
 * `buildInfo` first stores the bundle and wraps it in a `StorageArrayInfo`. It then records the
 * numeric failure type and writes the array name. Last, it dispatches on the type to a builder,
 * handing each builder the matching sub-object pulled from the entry. That instance state is set
 * before any builder runs, so builders can rely on it. A separate helper gathers
 * `FailureTypeEntry` objects into a lazily created list. `buildLockDownInfo` writes a fixed run of
 * bold labels and normal values, taking the expected firmware version from the entry only for type
 * 301.
 */
using devmgr.versioned.symbol;
using java.lang;
using java.util;

namespace com.galdalor.apps.scom
{
	public partial class DetailedInfo : java.lang.Object
	{
		/// <summary>
		/// Each call overwrites `m_Bundle`, `m_StorageArrayInfo` and `m_FailureId`, so the instance
		/// reflects only the most recent entry passed in. Output is produced only through the
		/// builder calls below; the method itself returns nothing.
		/// </summary>
		public virtual void buildInfo(FailureTypeEntry failureEntry, ObjectBundle bundle)
		{
			// The bundle is stored before the dispatch so that any builder reading `m_Bundle` sees
			// the bundle for this entry, not one left over from an earlier call.
			this.m_Bundle = bundle;
			// `m_StorageArrayInfo` must exist before the switch because case 69 calls
			// `getVolumeCopyInfoFor` on it directly while building its argument.
			this.m_StorageArrayInfo = new StorageArrayInfo(bundle);
			// The failure type number comes from `getRecFailureType().getValue()`; it drives the
			// switch and is also forwarded to the builders that vary their output by code.
			int value = failureEntry.getRecFailureType().getValue();
			// The failure id is recorded before any builder runs, so a builder that consults
			// `m_FailureId` sees the current type.
			this.m_FailureId = value;
			// The array name is inserted ahead of every branch, including the ones that add
			// nothing else, so every entry's text begins with it.
			this.insertArrayName();
			FailureTypeEntry failureTypeEntry = failureEntry;
			// Each case picks the getter for the part of the entry that matters to that failure
			// type. Values without a case label fall to the `default` branch's else-if chain. A
			// value matched by neither ends in `buildUnknownInfo`.
			switch (value)
			{
			case 1:
				// `value` is passed along so `buildComponentInfo` can tell which failure it is
				// rendering; for example, 1 and 84 both reach it, but with data from different
				// getters.
				this.buildComponentInfo(failureTypeEntry.getFanFail(), value);
				break;
			case 84:
				this.buildComponentInfo(failureTypeEntry.getFanRemoved(), value);
				break;
			// Codes 2 and 85 (and 376 in the default chain) give `buildPowerSupplyInfo` the whole
			// entry rather than a sub-object, leaving it to pick out what it needs.
			case 2:
			case 85:
				this.buildPowerSupplyInfo(failureTypeEntry);
				break;
			case 4:
				this.buildComponentInfo(failureTypeEntry.getEsmFail(), value);
				break;
			case 5:
				// Every battery-related path (5, 6, 67, 91, 101, 102, 103, 176, 254 and 261) calls
				// `buildBatteryInfo` with the whole entry, so the type-specific reading happens
				// inside that builder.
				this.buildBatteryInfo(failureTypeEntry);
				break;
			case 6:
				this.buildBatteryInfo(failureTypeEntry);
				break;
			case 7:
				this.buildComponentInfo(failureTypeEntry.getNominalTempWarn(), value);
				break;
			case 8:
				this.buildComponentInfo(failureTypeEntry.getMaxTempWarn(), value);
				break;
			case 9:
				this.buildComponentInfo(failureTypeEntry.getUpsOnBattery(), value);
				break;
			case 10:
				this.buildOnNonPreferredPathVolumeInfo(failureTypeEntry.getNonPreferredPath());
				break;
			case 29:
				// The boolean passed to `buildControllerInfo` is `true` in every case here except
				// 77 (`getNetworkSetupError`), which passes `false`.
				this.buildControllerInfo(failureTypeEntry.getPassiveCtl(), true);
				break;
			case 28:
				this.buildControllerInfo(failureTypeEntry.getOfflineCtl(), true);
				break;
			case 394:
				// Codes 394 and 396 share `buildIOCDiagInfo`, differing only in which getter
				// supplies the data.
				this.buildIOCDiagInfo(failureTypeEntry.getOfflineCtlrIocDiagFailed());
				break;
			case 396:
				this.buildIOCDiagInfo(failureTypeEntry.getCtlrIocDiagFailed());
				break;
			case 266:
				this.buildControllerInfo(failureTypeEntry.getRemovedCtrl(), true);
				break;
			case 13:
				// The middle argument is 0 for codes 13, 17 and 21, and 1 for codes 200, 201 and
				// 202. The string is the state word handed to the builder, such as "degraded"
				// here.
				this.buildVolumeGroupFailureInfo(failureTypeEntry.getVolDegraded(), 0, "degraded");
				break;
			case 17:
				this.buildVolumeGroupFailureInfo(failureTypeEntry.getVolFail(), 0, "failed");
				break;
			case 21:
				this.buildVolumeGroupFailureInfo(failureTypeEntry.getVolHotSpareInUse(), 0, "hot spare in use");
				break;
			case 15:
				// These two cases pass both the whole entry and a specific sub-object, so the
				// builder can use data beyond that one getter.
				this.buildDegradedStoragePoolInfo(failureTypeEntry, failureTypeEntry.getVolFailDuringModify());
				break;
			case 14:
				this.buildDegradedStoragePoolInfo(failureTypeEntry, failureTypeEntry.getVolFailInterruptedWrite());
				break;
			case 23:
				this.buildDriveInfo(failureTypeEntry.getDriveFail(), value);
				break;
			case 24:
				// Codes 24 and 25 go to `buildVolumeGroupInfoForPFA`, while 26, which reads the
				// similar `getDriveFailImpendingLow` getter, goes to `buildDriveInfo` instead.
				this.buildVolumeGroupInfoForPFA(failureTypeEntry.getDriveFailImpendingHigh(), value);
				break;
			case 25:
				this.buildVolumeGroupInfoForPFA(failureTypeEntry.getDriveFailImpendingMed(), value);
				break;
			case 26:
				this.buildDriveInfo(failureTypeEntry.getDriveFailImpendingLow(), value);
				break;
			case 27:
				this.buildDriveInfo(failureTypeEntry.getDriveUncertified(), value);
				break;
			case 32:
				this.buildLostDriveRedundancyInfo(failureTypeEntry.getDriveRedundancyFailure(), value);
				break;
			case 33:
				this.buildLostTrayRedundancyInfo(failureTypeEntry.getTrayRedundancyFailure());
				break;
			case 34:
				this.buildLostEsmRedundancyInfo(failureTypeEntry.getEsmRedundancyFailure());
				break;
			case 37:
				this.buildComponentInfo(failureTypeEntry.getTransceiverModuleFailed(), value);
				break;
			case 35:
				this.buildTrayInfo(failureTypeEntry.getTrayIDMismatch());
				break;
			case 104:
				this.buildTrayESMInfo(failureTypeEntry.getTrayHardwareMismatch(), value);
				break;
			case 38:
				this.buildChannelMiswireInfo(failureTypeEntry.getChanMiswire());
				break;
			case 46:
				this.buildTrayInfo(failureTypeEntry.getEsmMiswire());
				break;
			case 43:
				this.buildRepositoryFullInfo(failureTypeEntry.getRepositoryFull());
				break;
			case 42:
				this.buildRepositoryInfo(failureTypeEntry.getRepositoryOverThreshold());
				break;
			case 44:
				this.buildSnapshotFailedInfo(failureTypeEntry.getSnapFail());
				break;
			case 403:
				this.buildSnapshotInfo(failureTypeEntry.getSnapRollbackPaused());
				break;
			case 49:
				this.buildMirrorFeatureInfo(failureTypeEntry.getRvmFeature());
				break;
			case 50:
				this.buildMirrorMetadataFailedInfo(failureTypeEntry.getMetadataOffline());
				break;
			case 51:
				// Several mirror cases from here on call `get...Info` methods rather than
				// `build...Info`; they are called only for their effect and their results are not
				// used.
				this.getMirrorPrimaryConflictInfo(failureTypeEntry.getDualMirrorPrimary());
				break;
			case 52:
				this.getMirrorSecondaryConflictInfo(failureTypeEntry.getDualMirrorSecondary());
				break;
			case 53:
				this.getMirrorUnsynchFailedInfo(failureTypeEntry.getMirrorUnsynchronized());
				break;
			case 54:
				this.getRemoteNoLUNInfo(failureTypeEntry.getRemoteVolNoLUN());
				break;
			case 55:
				this.getRemoteNoArrayInfo(failureTypeEntry.getRemoteVolNoArray());
				break;
			case 56:
				this.getRemoteNoFabricInfo(failureTypeEntry.getRemoteVolNoFabric());
				break;
			case 57:
				this.getRemoteVolWWNChangeFailedInfo(failureTypeEntry.getRemoteVolWWNChangeFailed());
				break;
			case 58:
				this.buildComponentInfo(failureTypeEntry.getFanStatUnknown(), value);
				break;
			case 121:
				this.buildComponentInfo(failureTypeEntry.getHostBoardStatUnknown(), value);
				break;
			case 59:
				this.buildComponentInfo(failureTypeEntry.getPowerSupplyStatUnknown(), value);
				break;
			case 60:
				this.buildComponentInfo(failureTypeEntry.getEsmStatUnknown(), value);
				break;
			case 61:
				this.buildComponentInfo(failureTypeEntry.getTempSensorStatUnknown(), value);
				break;
			case 62:
				this.buildComponentInfo(failureTypeEntry.getTransceiverModuleStatUnknown(), value);
				break;
			case 63:
				// Codes 63, 64 and 119 all go to `buildDriveBypassedInfo`, each with a different
				// getter's data.
				this.buildDriveBypassedInfo(failureTypeEntry.getSpeedMismatchDrive());
				break;
			case 64:
				this.buildDriveBypassedInfo(failureTypeEntry.getDrvBypassCauseUnknown());
				break;
			case 119:
				this.buildDriveBypassedInfo(failureTypeEntry.getDriveBypassedSinglePort());
				break;
			case 66:
				this.buildComponentInfo(failureTypeEntry.getEsmRemoved(), value);
				break;
			case 71:
				this.buildChannelDegradedInfo(failureTypeEntry.getChannelDegradedFailure());
				break;
			case 70:
				this.buildVolumeCopyNotCompliant(failureTypeEntry.getVolcopyFeature());
				break;
			case 69:
				// Case 69 does not pass the raw entry data. It first resolves the failed volume
				// copy through `m_StorageArrayInfo.getVolumeCopyInfoFor` and hands the builder the
				// result.
				this.buildVolcopyFailedInfo(this.m_StorageArrayInfo.getVolumeCopyInfoFor(failureTypeEntry.getFailedVolumeCopy()));
				break;
			case 67:
				this.buildBatteryInfo(failureTypeEntry);
				break;
			case 73:
				this.buildSpeedNegotiationFailedInfo(failureTypeEntry.getSpeedNegError());
				break;
			case 72:
				this.buildTrayInfo(failureTypeEntry.getUnsupportedTray());
				break;
			case 74:
				// Codes 74 and 75 both pass only the database count from their sub-object; the
				// flag is `true` for 74 and `false` for 75.
				this.buildUnreadableSectorInfo(failureTypeEntry.getUsmDbFullError().getDatabaseCount(), true);
				break;
			case 75:
				this.buildUnreadableSectorInfo(failureTypeEntry.getUsmExistError().getDatabaseCount(), false);
				break;
			case 76:
				this.buildPathDegradedInfo(failureTypeEntry.getPathDegradedFailure());
				break;
			case 78:
				this.buildCommonFeatureNotCompliantInfo(failureTypeEntry.getMixeddrivetypesFeature());
				break;
			case 77:
				this.buildControllerInfo(failureTypeEntry.getNetworkSetupError(), false);
				break;
			case 79:
				this.buildControllerInfo(failureTypeEntry.getCtlMismatch(), true);
				break;
			case 80:
				this.buildDiagnosticInfo(failureTypeEntry.getDiscreteLineFail());
				break;
			case 81:
				this.buildChannelFailedFailureInfo(failureTypeEntry.getChannelFailedFailure());
				break;
			case 82:
				this.buildDataLinkRateMismatchInfo(failureTypeEntry.getLinkSpeedDetectionError());
				break;
			case 83:
				this.buildComponentInfo(failureTypeEntry.getEsmUncertified(), value);
				break;
			case 86:
				// Codes 86, 87, 88, 89, 90 and 97 use `buildXBBComponentInfo` rather than
				// `buildComponentInfo`, again forwarding the code.
				this.buildXBBComponentInfo(failureTypeEntry.getTempSensorRemoved(), value);
				break;
			case 87:
				this.buildXBBComponentInfo(failureTypeEntry.getIccCruRemoved(), value);
				break;
			case 90:
				this.buildXBBComponentInfo(failureTypeEntry.getSupportCruFail(), value);
				break;
			case 88:
				this.buildXBBComponentInfo(failureTypeEntry.getSupportCruRemoved(), value);
				break;
			case 89:
				this.buildXBBComponentInfo(failureTypeEntry.getIccCruFail(), value);
				break;
			case 91:
				this.buildBatteryInfo(failureTypeEntry);
				break;
			case 92:
				this.buildAffectedTraysInfo(failureTypeEntry.getDriveTraysNotGroupedTogether());
				break;
			case 93:
				this.buildGoldKeyNonCompliantInfo(failureTypeEntry.getGoldkeyFeature());
				break;
			case 96:
				this.buildControllerMiswireInfo(failureTypeEntry.getCtlMiswire());
				break;
			case 97:
				this.buildXBBComponentInfo(failureTypeEntry.getSupportCruNoInput(), value);
				break;
			case 98:
				this.buildControllerInfo(failureTypeEntry.getSubmodelNotSupported(), true);
				break;
			case 99:
				this.buildControllerInfo(failureTypeEntry.getSubmodelNotSet(), true);
				break;
			case 100:
				this.buildControllerInfo(failureTypeEntry.getSubmodelMismatch(), true);
				break;
			case 101:
				this.buildBatteryInfo(failureTypeEntry);
				break;
			case 102:
				this.buildBatteryInfo(failureTypeEntry);
				break;
			case 261:
			case 254:
			case 176:
				this.buildBatteryInfo(failureTypeEntry);
				break;
			case 103:
				this.buildBatteryInfo(failureTypeEntry);
				break;
			case 105:
			case 150:
				this.buildComponentInfo(failureTypeEntry.getFailedHostBoard(), value);
				break;
			case 202:
				this.buildVolumeGroupFailureInfo(failureTypeEntry.getMissingVolumeGroupRef(), 1, "missing");
				break;
			case 200:
				this.buildVolumeGroupFailureInfo(failureTypeEntry.getPartialPresentVolumeGroupRef(), 1, "partially complete");
				break;
			case 201:
				this.buildVolumeGroupFailureInfo(failureTypeEntry.getIncompleteVolumeGroupRef(), 1, "incomplete");
				break;
			case 203:
				this.buildDriveInfo(failureTypeEntry.getMissingHotSpareDriveRef(), value);
				break;
			case 109:
				// Codes 109 and 110 share `buildDeviceLimitsInfo`. Only 109 supplies a feature
				// object; 110 passes `null` in its place.
				this.buildDeviceLimitsInfo(value, failureTypeEntry.getDriveTrayExpansionFeature());
				break;
			case 110:
				// For code 110 the builder receives only the code, with `null` as its second
				// argument.
				this.buildDeviceLimitsInfo(value, null);
				break;
			case 111:
				// Code 111 uses the one-argument `buildSasMiswireInfo`, while 451, 452 and 453 in
				// the default chain use a two-argument form that also takes the code.
				this.buildSasMiswireInfo(failureTypeEntry.getMiswiredSasPort());
				break;
			case 112:
			case 113:
			case 397:
			case 398:
				// All four codes (112, 113, 397 and 398) read `getDegradedSasPort`; the code is
				// what lets `buildSasFailedOrDegraded` distinguish them.
				this.buildSasFailedOrDegraded(value, failureTypeEntry.getDegradedSasPort());
				break;
			case 107:
				this.buildDriveInfo(failureTypeEntry.getReplacedDriveWrongType(), value);
				break;
			case 117:
				this.buildTrayInfo(failureTypeEntry.getMisconfiguredEnclosure());
				break;
			// Code 106 adds nothing after the array name. The same holds for 227, 228, 229, 231,
			// 331, 388 and 440.
			case 106:
				break;
			case 108:
				this.buildComponentInfo(failureTypeEntry.getIncorrectSupportCru(), value);
				break;
			case 210:
				// Codes 210 and 371 both call `buildPremiumFeatureOutOfCompliance`, which takes no
				// entry data.
				this.buildPremiumFeatureOutOfCompliance();
				break;
			case 204:
				this.buildDriveInfo(failureTypeEntry.getIncompatibleUpRevDacstoreDriveRef(), value);
				break;
			case 205:
				this.buildDriveInfo(failureTypeEntry.getIncompatibleDownRevDacstoreDriveRef(), value);
				break;
			case 118:
				this.buildFeatureNotCompliant();
				break;
			case 120:
				this.buildTrayESMInfo(failureTypeEntry.getEsmFactoryDefaultsMismatch(), value);
				break;
			case 206:
				this.buildComponentInfo(failureTypeEntry.getIccCruStatUnknown(), value);
				break;
			case 208:
				this.buildComponentInfo(failureTypeEntry.getSupportCruStatUnknown(), value);
				break;
			case 251:
				this.buildCacheBackup(failureTypeEntry.getFailedCacheBackupDevice(), value);
				break;
			case 252:
				this.buildCacheBackup(failureTypeEntry.getWriteProtectedCacheBackupDevice(), value);
				break;
			case 253:
				this.buildCacheInfoForInsufficientCapacity(failureTypeEntry.getInsufficientCacheBackupDeviceCapacity());
				break;
			case 250:
				this.buildControllerInfo(failureTypeEntry.getAltCtlrBoardIdUnreadable(), true);
				break;
			case 259:
				this.buildControllerInfo(failureTypeEntry.getProcMemTooSmallForCache(), true);
				break;
			case 223:
			case 224:
				// Codes 223 and 224 both give `buildCacheManagementInfo` the whole entry.
				this.buildCacheManagementInfo(failureTypeEntry);
				break;
			case 227:
			case 228:
			case 229:
			case 231:
				break;
			case 263:
				this.buildInvalidHostTypeIndex(failureTypeEntry.getHostRef());
				break;
			case 331:
				break;
			case 333:
				this.buildSecurityKeyInconsistentInfo();
				break;
			case 335:
				this.buildMixedDriveEnclosureMiswireInfo(failureTypeEntry);
				break;
			case 343:
				this.buildComponentInfo(failureTypeEntry.getFailedDrawerRef(), value);
				break;
			case 344:
				this.buildComponentInfo(failureTypeEntry.getOpenDrawerRef(), value);
				break;
			default:
				// Every value not matched by a case label is tested here in turn. The values are
				// all distinct, so the order of the tests does not change which builder runs.
				if (value == 400)
				{
					this.buildComponentInfo(failureTypeEntry.getDrawerRemoved(), value);
				}
				else if (value == 399)
				{
					this.buildComponentInfo(failureTypeEntry.getDrawerInvalid(), value);
				}
				else if (value == 393)
				{
					this.buildComponentInfo(failureTypeEntry.getDegradedDrawerRef(), value);
				}
				else if (value == 342)
				{
					this.buildDriveInfo(failureTypeEntry.getDriveCapacityInsufficient(), value);
				}
				else if (value == 349)
				{
					this.buildDriveInfo(failureTypeEntry.getDriveRef(), value);
				}
				else if (value == 364)
				{
					this.buildFibreTrunkMiswireInfo(failureTypeEntry.getFibreTrunkMiswire());
				}
				else if (value == 365)
				{
					this.buildIncompatibleEsmInfo(failureTypeEntry.getFibreTrunkIncompatibleEsm());
				}
				else if (value == 379)
				{
					this.buildDriveInfo(failureTypeEntry.getUnsupportedProtocolConnection(), value);
				}
				else if (value == 114)
				{
					// Codes 114, 377, 380 and 381 call a `buildTrayInfo` overload with the whole
					// entry, unlike 35, 46, 72 and 117, which pass a sub-object.
					this.buildTrayInfo(failureTypeEntry);
				}
				else if (value == 380)
				{
					this.buildTrayInfo(failureTypeEntry);
				}
				else if (value == 377)
				{
					this.buildTrayInfo(failureTypeEntry);
				}
				else if (value == 115)
				{
					this.buildControllerInfo(failureTypeEntry.getVpdI2cFailure(), true);
				}
				else if (value == 381)
				{
					this.buildTrayInfo(failureTypeEntry);
				}
				else if (value == 371)
				{
					this.buildPremiumFeatureOutOfCompliance();
				}
				else if (value == 387)
				{
					this.buildMultipleMismatchedKeyIdsDriveInfo();
				}
				else if (value == 388)
				{
					// A `break` inside the `if` leaves the whole switch, so code 388 produces only
					// the array name.
					break;
				}
				else if (value == 211)
				{
					this.buildDriveInfo(failureTypeEntry.getIncompatibleSectorSizeDriveRef(), value);
				}
				else if (value == 31)
				{
					this.buildTrayESMCodeMismatchInfo(failureTypeEntry.getTrayCodeMismatch(), value);
				}
				else if (value == 36)
				{
					this.buildTrayConflictInfo(failureTypeEntry.getTrayIDConflicts());
				}
				else if (value == 329 || value == 378)
				{
					this.buildCacheDisabledInfo();
				}
				else if (value == 390)
				{
					// Codes 390 and 444 both go to `buildBaseControllerInfo`, with data from
					// different getters.
					this.buildBaseControllerInfo(failureTypeEntry.getBaseControllerDiagFailed());
				}
				else if (value == 389)
				{
					this.buildCacheDataLossInfo(failureTypeEntry.getCacheDataLoss());
				}
				else if (value == 376)
				{
					this.buildPowerSupplyInfo(failureTypeEntry);
				}
				else if (value == 392)
				{
					this.buildDriveIncompatiblePIInfo(failureTypeEntry.getDriveIncompatiblePItype());
				}
				else if (value == 384)
				{
					this.buildDriveInfo(failureTypeEntry.getUnsupportedCapacityDrive(), value);
				}
				else if (value == 401)
				{
					this.buildDriveInfo(failureTypeEntry.getDriveUnsupportedInterposerFwVersion(), value);
				}
				else if (value == 385)
				{
					this.buildLicenseExpirationInfo(failureTypeEntry.getEvalExpirationImminent());
				}
				else if (value == 391)
				{
					this.buildFeatureNotCompliantInfo(failureTypeEntry.getFeatureOutOfCompliance());
				}
				else if (value == 404)
				{
					// The point-in-time group and view builders receive the code as well, because
					// each serves several failure types (404 to 410 and 427).
					this.buildPiTGroupInfo(value, failureTypeEntry.getPitRollbackPaused());
				}
				else if (value == 405)
				{
					this.buildPiTGroupInfo(value, failureTypeEntry.getPitGroupOverWarnThreshold());
				}
				else if (value == 406)
				{
					this.buildPiTViewInfo(value, failureTypeEntry.getPitViewOverWarnThreshold());
				}
				else if (value == 407)
				{
					this.buildPiTGroupInfo(value, failureTypeEntry.getPitGroupRepositoryFull());
				}
				else if (value == 408)
				{
					this.buildPiTViewInfo(value, failureTypeEntry.getPitViewRepositoryFull());
				}
				else if (value == 409)
				{
					this.buildPiTGroupInfo(value, failureTypeEntry.getPitGroupFailed());
				}
				else if (value == 410)
				{
					this.buildPiTViewInfo(value, failureTypeEntry.getPitViewFailed());
				}
				else if (value == 411)
				{
					this.buildPiTImageInfo(failureTypeEntry.getPitPurged());
				}
				else if (value == 412)
				{
					this.buildAsyncMirrorGroupFaultIndicationInfo(value, failureTypeEntry.getDegradedAsyncMirrorGroup());
				}
				else if (value == 413)
				{
					this.buildAsyncMirrorGroupMemberInfo(value, failureTypeEntry.getFailedAsyncMirror());
				}
				else if (value == 414)
				{
					this.buildAsyncMirrorGroupFaultIndicationInfo(value, failureTypeEntry.getSyncIntervalTimeExceeded());
				}
				else if (value == 415)
				{
					this.buildAsyncMirrorGroupMemberFaultIndicationInfo(value, failureTypeEntry.getAsyncMirrorRepositoryOverWarnThreshold());
				}
				else if (value == 416)
				{
					this.buildAsyncMirrorGroupInfo(value, failureTypeEntry.getRoleConflictMirrorGroup());
				}
				else if (value == 417)
				{
					this.buildIncompatibleVolumeGroupInfo(failureTypeEntry.getIncompatibleVolumeGroupSecurity());
				}
				else if (value == 418)
				{
					this.buildAsyncMirrorGroupInfo(value, failureTypeEntry.getOrphanMirrorGroup());
				}
				else if (value == 419)
				{
					this.buildAsyncMirrorGroupMemberInfo(value, failureTypeEntry.getOrphanMirrorMember());
				}
				else if (value == 420)
				{
					this.buildAsyncMirrorGroupInfo(value, failureTypeEntry.getRecoveryPointLostGroup());
				}
				else if (value == 424)
				{
					this.buildDiskPoolInfo(value, failureTypeEntry.getDiskPoolReconstruction());
				}
				else if (value == 425)
				{
					this.buildDiskPoolInfo(value, failureTypeEntry.getDiskPoolUtilizationWarning());
				}
				else if (value == 426)
				{
					this.buildDiskPoolInfo(value, failureTypeEntry.getDiskPoolUtilizationCritical());
				}
				else if (value == 427)
				{
					this.buildPiTGroupInfo(value, failureTypeEntry.getPitGroupPendingCreateFailed());
				}
				else if (value == 428)
				{
					this.buildPiTConsistencyGroupInfo(failureTypeEntry.getCgPendingCreateFailed());
				}
				else if (value == 429)
				{
					// The two flags differ across the three thin-volume codes: 429 passes (`true`,
					// `true`), 430 passes (`true`, `false`) and 431 passes (`false`, `false`).
					this.buildThinVolumeInfo(failureTypeEntry.getThinVolumeOverThreshold(), true, true);
				}
				else if (value == 430)
				{
					this.buildThinVolumeInfo(failureTypeEntry.getThinVolumeRepositoryFull(), true, false);
				}
				else if (value == 431)
				{
					this.buildThinVolumeInfo(failureTypeEntry.getThinVolumeFailed(), false, false);
				}
				else if (value == 432)
				{
					this.buildAsyncMirrorGroupMemberInfo(value, failureTypeEntry.getFullSecondaryRepositoryMirrorMember());
				}
				else if (value == 433)
				{
					this.buildAsyncMirrorGroupInfo(value, failureTypeEntry.getSuspendedMirrorGroup());
				}
				else if (value == 434)
				{
					this.buildDatabaseMetaData(failureTypeEntry.getDatabaseMetadata());
				}
				else if (value == 435)
				{
					this.buildAsyncMirrorGroupMemberFaultIndicationInfo(value, failureTypeEntry.getFullPrimaryRepositoryMirrorMember());
				}
				else if (value == 436)
				{
					this.buildDriveInfo(failureTypeEntry.getSataSCTCmndUnsupported(), value);
				}
				else if (value == 437)
				{
					this.buildDiskPoolInfo(value, failureTypeEntry.getDiskPoolCapacityDepleted());
				}
				else if (value == 439)
				{
					// Code 439 passes only the flash cache object reached through
					// `getFlashCacheNonOptimalDrives()`, not that intermediate object itself.
					this.buildFailedDriveFlashCache(value, failureTypeEntry.getFlashCacheNonOptimalDrives().getFlashCache());
				}
				else if (value == 440)
				{
					// As with 388, this `break` exits the switch, so code 440 adds nothing after
					// the array name.
					break;
				}
				else if (value == 441)
				{
					this.buildIncompatibleNVSRAMFile(failureTypeEntry.getNativeSATAIncompatibleNVSRAM());
				}
				else if (value == 443)
				{
					this.buildFailedDriveDiskPool(value, failureTypeEntry.getDiskPoolDriveFailure());
				}
				else if (value == 444)
				{
					this.buildBaseControllerInfo(failureTypeEntry.getDiskPoolInsufficientMemory());
				}
				else if (value == 445)
				{
					this.buildAsyncMirrorGroupIncompleteMemberInfo(value, failureTypeEntry.getOrphanIncompleteMember());
				}
				else if (value == 446)
				{
					this.buildAsyncMirrorGroupInfo(value, failureTypeEntry.getPausedAltStateMirrorGroup());
				}
				else if (value == 447)
				{
					this.buildAsyncMirrorGroupInfo(value, failureTypeEntry.getPausedRoleChangeGroup());
				}
				else if (value == 448)
				{
					this.buildDriveInfo(failureTypeEntry.getDriveEmulationIncompatibleAlignment(), value);
				}
				else if (value == 450)
				{
					this.buildMirrorWriteModeInconsistencyDetails(failureTypeEntry);
				}
				else if (value == 449)
				{
					this.buildLossOfExternalRedundancyInfo(failureTypeEntry.getRedundancyFail());
				}
				else if (value == 451)
				{
					this.buildSasMiswireInfo(failureTypeEntry.getMiswiredSasHost(), value);
				}
				else if (value == 453)
				{
					this.buildSasMiswireInfo(failureTypeEntry.getMiswiredSasLoop(), value);
				}
				else if (value == 452)
				{
					this.buildSasMiswireInfo(failureTypeEntry.getMiswiredSasCross(), value);
				}
				else if (value == 457)
				{
					throw new NoSuchMethodError("devmgr.versioned.symbol.FailureTypeEntry.getDiskPoolWaitingOnHotSpare()Ldevmgr.versioned.symbol.VolumeGroupRef;");
				}
				else if (value == 454)
				{
					throw new NoSuchMethodError("devmgr.versioned.symbol.FailureTypeEntry.getVolGroupWaitingOnHotSpare()Ldevmgr.versioned.symbol.VolumeGroupRef;");
				}
				else
				{
					// Any code reaching here is handed to `buildUnknownInfo`, so the text still
					// ends up with more than just the array name.
					this.buildUnknownInfo(value);
				}
				// This `break` ends the default branch after whichever else-if arm ran.
				break;
			}
		}

		/// <summary>
		/// Appends the given entry to `m_RemovedTempSensors`, creating the list on first use.
		/// Repeated calls with the same entry add it again, because `ArrayList` keeps duplicates.
		/// </summary>
		protected internal virtual void setRemovedTempSensorForESM(FailureTypeEntry error)
		{
			// The list starts out null and is created only when the first entry arrives, so code
			// reading it elsewhere may find it still null.
			if (this.m_RemovedTempSensors == null)
			{
				this.m_RemovedTempSensors = new ArrayList();
			}
			this.m_RemovedTempSensors.add(error);
		}

		/// <summary>
		/// Writes a fixed block of labelled lines, where each bold label with a `false` last
		/// argument is followed by a normal-style value with `true`. Only the expected and actual
		/// firmware versions vary between calls.
		/// </summary>
		private void buildLockDownInfo(FailureTypeEntry b, int i)
		{
			this.insert("Component Reporting Error - ", this.m_Bold, 0, false);
			this.insert("Controller A ", this.m_Normal, 0, true);
			// The `{0}` placeholder is passed to `insert` as part of the label text; the status
			// value itself follows as a separate normal-style insert.
			this.insert("Status: {0}", this.m_Bold, 1, false);
			this.insert("Locked down ", this.m_Normal, 0, true);
			this.insert("Location - ", this.m_Bold, 1, false);
			this.insert("Controller enclosure ", this.m_Normal, 0, true);
			string text;
			// Only when `i` is 301 is the expected version read from `getLdFwVersionMismatch()`;
			// for any other `i` the text "Not Available" is shown instead.
			if (i == 301)
			{
				text = b.getLdFwVersionMismatch().getFwVersion();
			}
			else
			{
				text = "Not Available";
			}
			// The actual version is taken from the facade's storage array data as raw bytes, not
			// from the failure entry, and is converted to text by `Convert.toVersionString` when
			// inserted.
			byte[] fwVersion = this.m_Facade.getSaData().getFwVersion();
			this.insert("Expected firmware version: {0}", this.m_Bold, 1, false);
			this.insert(text, this.m_Normal, 0, true);
			this.insert("Actual firmware version: {0}", this.m_Bold, 1, false);
			this.insert(Convert.toVersionString(fwVersion), this.m_Normal, 0, true);
			this.insert("Component requiring service ", this.m_Bold, 0, false);
			this.insert("Controller A ", this.m_Normal, 0, true);
			// The ready-to-remove and indicator lines always show "Not Available", whatever the
			// entry holds.
			this.insert("Ready to remove: ", this.m_Bold, 1, false);
			this.insert("Not Available", this.m_Normal, 0, true);
			this.insert("RTR indicator on: ", this.m_Bold, 1, false);
			this.insert("Not Available", this.m_Normal, 0, true);
		}
	}
}
