/*
 * A client-side stub for a numbered remote procedure service. It defines a fixed program number
 * and version, and one integer constant for each named remote procedure. Each public method wraps
 * exactly one remote call. The method builds a fresh result object, passes a procedure number, a
 * request object and that result object to the inherited call method, and then returns the same
 * result instance. Methods that take no input send an XDRvoid, and the one method with a primitive
 * input first wraps it in an XDRint. No state is kept between calls, so methods can be called in
 * any order.
 */
using System.Runtime.CompilerServices;
using devmgr.versioned.jrpc;
using IKVM.Attributes;

namespace devmgr
{
    namespace versioned
    {
        namespace symbol
        {
            [Implements(new[] { "devmgr.versioned.symbol.SYMbolAPIConstants" })]
            public partial class SYMbolAPIClientV1 : RPCClient, SYMbolAPIConstants
            {
                // Together with PROGRAM_VERSION, this names the remote program that the procedure
                // numbers below belong to. The value is a fixed identifier, not a count or a size.
                // Nothing here derives it or checks it, so it must be kept exactly as it is; do
                // not recompute or reformat it.
                public const int PROGRAM_NUMBER = 1398361410;
                // The version is 1, which matches the V1 in the class name. The procedure numbers
                // below only have meaning within this program and version pair, so a different
                // version may number the same procedure names differently.
                public const int PROGRAM_VERSION = 1;
                // Procedure numbers start at 1, and each name maps to one integer that the remote
                // side dispatches on. The methods below pass either one of these constants or the
                // equal integer literal as the first argument of call. Changing a value here
                // therefore sends every caller that uses the constant to a different remote
                // procedure.
                public const int PROC_discoverControllers = 1;
                public const int PROC_bindToController = 2;
                public const int PROC_assignVolumeGroupOwnership = 3;
                public const int PROC_assignDrivesAsHotSpares = 4;
                public const int PROC_assignSpecificDrivesAsHotSpares = 5;
                public const int PROC_getVolumeCandidates = 6;
                public const int PROC_createVolume = 7;
                public const int PROC_deassignDrivesAsHotSpares = 8;
                public const int PROC_deleteVolume = 9;
                public const int PROC_setControllerToFailed = 10;
                public const int PROC_setDriveToFailed = 11;
                public const int PROC_startVolumeFormat = 12;
                public const int PROC_initializeDrive = 13;
                // Firmware and NVSRAM loading take numbers 14 and 15. Other variants added later
                // get separate numbers, such as PROC_loadControllerFirmwareOnLockdown at 415 and
                // the NoPassword forms at 541 and 686. Each variant is its own procedure, not a
                // flag on an existing one.
                public const int PROC_loadControllerFirmware = 14;
                public const int PROC_loadControllerNVSRAM = 15;
                public const int PROC_resetMel = 16;
                public const int PROC_setVolumeGroupToOffline = 17;
                public const int PROC_setVolumeGroupToOnline = 18;
                public const int PROC_startDriveReconstruction = 19;
                public const int PROC_startVolumeGroupDefrag = 20;
                public const int PROC_startVolumeGroupExpansion = 21;
                public const int PROC_startVolumeRAIDMigration = 22;
                public const int PROC_startVolumeSegmentSizing = 23;
                public const int PROC_setControllerToPassive = 24;
                public const int PROC_setControllerToActive = 25;
                public const int PROC_setSACacheParams = 26;
                public const int PROC_setSAUserLabel = 27;
                public const int PROC_setControllerTime = 28;
                public const int PROC_setVolumeCacheParams = 29;
                public const int PROC_setVolumeParams = 30;
                public const int PROC_setVolumeUserLabel = 31;
                public const int PROC_startSAIdentification = 32;
                public const int PROC_startDriveIdentification = 33;
                public const int PROC_stopIdentification = 34;
                public const int PROC_setHostInterfaceParams = 35;
                public const int PROC_setControllerToOptimal = 36;
                public const int PROC_setDriveToOptimal = 37;
                public const int PROC_forceVolumeGroupToOptimal = 38;
                public const int PROC_getControllerHostInterfaces = 39;
                // Number 48 is the procedure that getChangeState below calls through this
                // constant. Methods refer to procedures by number, so the order of the methods in
                // this class has no bearing on which procedure each one reaches.
                public const int PROC_getObjectGraph = 40;
                public const int PROC_getVolumeActionProgress = 41;
                public const int PROC_getRecoveryFailureList = 42;
                // Numbering is dense from 1 to 59. The next constant is 61, so no name in this
                // class maps to 60.
                public const int PROC_getSAData = 43;
                public const int PROC_getVolumePerformance = 44;
                public const int PROC_setSATrayPositions = 45;
                public const int PROC_setVolumeMediaScanParams = 46;
                public const int PROC_setSAMediaScanPeriod = 47;
                public const int PROC_getChangeState = 48;
                public const int PROC_clearSAConfiguration = 49;
                public const int PROC_autoSAConfiguration = 50;
                public const int PROC_getMelExtent = 51;
                public const int PROC_getMelEntries = 52;
                public const int PROC_getCriticalMelEntries = 53;
                public const int PROC_getControllerNVSRAM = 54;
                public const int PROC_setControllerNVSRAM = 55;
                public const int PROC_setSAPassword = 56;
                public const int PROC_pingController = 57;
                public const int PROC_startVolumeParityCheck = 58;
                public const int PROC_getParityCheckProgress = 59;
                // 61 follows 59 directly. A call made with 60 would reach no procedure named here;
                // the gap is not a slot that can be filled by shifting later values down.
                public const int PROC_getLUNMappings = 61;
                public const int PROC_createSAPortGroup = 62;
                public const int PROC_deleteSAPortGroup = 63;
                public const int PROC_moveSAPort = 64;
                public const int PROC_getSAPort = 65;
                public const int PROC_createHost = 66;
                public const int PROC_createCluster = 67;
                public const int PROC_deleteCluster = 68;
                public const int PROC_renameCluster = 69;
                public const int PROC_deleteHost = 70;
                public const int PROC_renameHost = 71;
                public const int PROC_moveHost = 72;
                public const int PROC_createHostPort = 73;
                public const int PROC_deleteHostPort = 74;
                public const int PROC_renameHostPort = 75;
                public const int PROC_moveHostPort = 76;
                public const int PROC_createLUNMapping = 77;
                public const int PROC_deleteLUNMapping = 78;
                public const int PROC_getUnlabeledHostPorts = 79;
                public const int PROC_setHostPortType = 80;
                public const int PROC_moveLUNMapping = 81;
                public const int PROC_enableFeature = 82;
                public const int PROC_disableFeature = 83;
                // Snapshot procedures start at 96 and continue through 99. Later point-in-time and
                // rollback procedures in the 560s and 590s to 610s are separate numbers, not
                // replacements for these.
                public const int PROC_stateCapture = 84;
                public const int PROC_loadDriveFirmware = 85;
                public const int PROC_loadESMFirmware = 86;
                public const int PROC_getHostSpecificNVSRAM = 87;
                public const int PROC_setHostSpecificNVSRAM = 88;
                public const int PROC_setBatteryParams = 89;
                public const int PROC_assignVolumeOwnership = 90;
                public const int PROC_issueRuntimeDiagnostics = 91;
                public const int PROC_resetController = 92;
                public const int PROC_quiesceController = 93;
                public const int PROC_unquiesceController = 94;
                public const int PROC_startVolumeExpansion = 95;
                public const int PROC_createSnapshot = 96;
                public const int PROC_disableSnapshot = 97;
                public const int PROC_recreateSnapshot = 98;
                public const int PROC_setSnapshotParams = 99;
                public const int PROC_getRepositoryUtilization = 100;
                public const int PROC_calculateDVECapacity = 101;
                public const int PROC_getReadLinkStatus = 102;
                public const int PROC_setRLSBaseline = 103;
                public const int PROC_getMetadataVolumeCapacity = 104;
                public const int PROC_createMetadataVolume = 105;
                public const int PROC_activateMirroring = 106;
                public const int PROC_deactivateMirroring = 107;
                public const int PROC_changeSynchronizationPriority = 108;
                public const int PROC_getVolumeListForMirroring = 109;
                public const int PROC_createMirror = 110;
                public const int PROC_roleChange = 111;
                public const int PROC_removeMirror = 112;
                public const int PROC_startSyncMirror = 113;
                public const int PROC_startChannelIdentification = 114;
                public const int PROC_startTrayIdentification = 115;
                public const int PROC_getDacstoreIncompatibleVolumes = 116;
                public const int PROC_getControllerTime = 117;
                public const int PROC_establishVolumeCopy = 118;
                public const int PROC_removeVolumeCopy = 119;
                public const int PROC_setVolumeCopyParams = 120;
                public const int PROC_startVolumeCopy = 121;
                public const int PROC_stopVolumeCopy = 122;
                public const int PROC_getVolumeCopyTargetCandidates = 123;
                public const int PROC_getVolumeCopySourceCandidates = 124;
                public const int PROC_setNetworkParameters = 125;
                public const int PROC_setRloginCapability = 126;
                public const int PROC_setVolXferAlertDelayPeriod = 127;
                public const int PROC_getPersistentRegistrations = 128;
                public const int PROC_getPersistentRegistrationsForVolume = 129;
                public const int PROC_clearPersistentRegistrations = 130;
                public const int PROC_changeMirrorWriteMode = 131;
                public const int PROC_suspendMirror = 132;
                public const int PROC_resumeMirror = 133;
                public const int PROC_setAutoResync = 134;
                public const int PROC_activateStagedControllerFirmware = 135;
                public const int PROC_invalidateStagedControllerFirmware = 136;
                public const int PROC_getDriveLogData = 137;
                public const int PROC_getAutoConfigCandidates = 138;
                public const int PROC_createAutoConfig = 139;
                public const int PROC_autoAssignHotSpares = 140;
                public const int PROC_getHotSpareCoverage = 141;
                public const int PROC_getHotSpareCandidates = 142;
                public const int PROC_readUnreadableSectorDatabase = 143;
                public const int PROC_clearUnreadableSectors = 144;
                // From 146 to 150, the drive firmware download is split into start, send, update,
                // stop and progress procedures. Each is a separate remote call with its own
                // number, so any sequencing between them has to be kept by the caller; this class
                // does not enforce it.
                public const int PROC_communicationCheck = 145;
                public const int PROC_startDriveFirmwareDownload = 146;
                public const int PROC_sendDriveFirmware = 147;
                public const int PROC_updateDriveFirmware = 148;
                public const int PROC_stopDriveFirmwareDownload = 149;
                public const int PROC_getDriveFirmwareDownloadProgress = 150;
                public const int PROC_recoverVolume = 151;
                public const int PROC_setDriveChannelState = 152;
                public const int PROC_getDriveChannelStatistics = 153;
                public const int PROC_clearDriveChannelStatistics = 154;
                public const int PROC_suspendConsistencyGroup = 155;
                public const int PROC_resumeConsistencyGroup = 156;
                public const int PROC_setControllerServiceMode = 157;
                public const int PROC_scanVolume = 158;
                public const int PROC_updateVolumeAttribute = 159;
                public const int PROC_writeMgmtClientRecords = 160;
                public const int PROC_readMgmtClientRecords = 161;
                public const int PROC_deleteMgmtClientRecords = 162;
                public const int PROC_suspendMirrorList = 163;
                public const int PROC_resumeMirrorList = 164;
                public const int PROC_getPRegistrations = 165;
                public const int PROC_updateTray = 166;
                public const int PROC_setAlarm = 167;
                public const int PROC_issueDiscreteLinesTest = 168;
                public const int PROC_requestToRemove = 169;
                public const int PROC_setSimplexMode = 170;
                public const int PROC_getPRegistrationsForVolume = 171;
                public const int PROC_requestRemoval = 172;
                public const int PROC_getSocErrorStatistics = 173;
                public const int PROC_clearSocErrorStatistics = 174;
                public const int PROC_getDdcLog = 175;
                public const int PROC_clearDdcNeedsAttention = 176;
                public const int PROC_powerDownArray = 177;
                public const int PROC_loadEsmFirmwareOnMismatch = 178;
                public const int PROC_addPendingHost = 179;
                public const int PROC_configurePendingHost = 180;
                public const int PROC_getPendingHosts = 181;
                public const int PROC_setTrayAttributes = 182;
                public const int PROC_getEnvCardLogData = 183;
                public const int PROC_getSasErrorStatistics = 184;
                public const int PROC_clearSasErrorStatistics = 185;
                public const int PROC_applyBundleKey = 186;
                public const int PROC_removeBundleKeys = 187;
                public const int PROC_createInitiator = 188;
                public const int PROC_deleteInitiator = 189;
                public const int PROC_getIscsiSessions = 190;
                public const int PROC_getIscsiNegotiationDefaults = 191;
                public const int PROC_getUnconfiguredInitiators = 192;
                public const int PROC_setHostProperties = 193;
                public const int PROC_setInitiatorProperties = 194;
                public const int PROC_setIscsiEntityProperties = 195;
                public const int PROC_setIscsiInterfaceProperties = 196;
                public const int PROC_setTargetProperties = 197;
                public const int PROC_stopIscsiSession = 198;
                public const int PROC_getIscsiStatistics = 199;
                public const int PROC_setIscsiStatisticsBaseline = 200;
                public const int PROC_setStorageArrayProperties = 201;
                public const int PROC_validatePassword = 202;
                public const int PROC_refreshIscsiDhcpParameters = 203;
                // 204 is the last number in this run. The next constant jumps to 225, leaving 205
                // through 224 without a name in this class.
                public const int PROC_refreshIsnsServerLocation = 204;
                // The numbers jump from 204 to 225 here, and the following entry uses 226. Values
                // are wire identifiers rather than positions in a list, so a new constant must
                // take the exact number the remote side uses, not the next free integer.
                public const int PROC_disableSnapshotCollection = 225;
                public const int PROC_recreateSnapshotCollection = 226;
                // 226 is followed directly by 235, so 227 through 234 have no constant. Volume
                // group management continues from this point through 262.
                public const int PROC_createVolumeGroup = 235;
                public const int PROC_deleteVolumeGroup = 236;
                public const int PROC_resetSAConfiguration = 237;
                public const int PROC_setVolumeGroupUserLabel = 238;
                public const int PROC_replaceDrive = 239;
                public const int PROC_getVolumeGroupExpansionCandidates = 240;
                public const int PROC_exportVolumeGroup = 241;
                public const int PROC_forceVolumeGroup = 242;
                public const int PROC_importVolumeGroup = 243;
                public const int PROC_activateDiscreteTimeSeries = 244;
                public const int PROC_deactivateDiscreteTimeSeries = 245;
                public const int PROC_getDiscreteTimeSeriesBundle = 246;
                public const int PROC_resetDiscreteTimeSeries = 247;
                public const int PROC_getHistogramBundle = 248;
                public const int PROC_activateHistogram = 249;
                public const int PROC_deactivateHistogram = 250;
                public const int PROC_resetHistogram = 251;
                public const int PROC_getCumulativeStatisticsBundle = 252;
                public const int PROC_resetCumulativeStatistics = 253;
                public const int PROC_getExportDependencies = 254;
                public const int PROC_deleteSnapshot = 255;
                public const int PROC_deleteVolumeFromGroup = 256;
                public const int PROC_cancelImport = 257;
                public const int PROC_getImportDependencies = 258;
                public const int PROC_setVolumeProperties = 259;
                public const int PROC_adoptAllDrives = 260;
                public const int PROC_adoptDrive = 261;
                public const int PROC_getControllerDebugInformation = 262;
                // The numbers jump from 262 to 400 for this block, which runs from 400 to 416. 406
                // is absent within it, because PROC_createAHostPort is 405 and the next constant
                // is 407.
                public const int PROC_getIbIocAttributes = 400;
                public const int PROC_getIbPortPartitionTables = 401;
                public const int PROC_getIbRdmaChannels = 402;
                public const int PROC_getIbStatistics = 403;
                public const int PROC_setIbStatisticsBaseline = 404;
                public const int PROC_createAHostPort = 405;
                public const int PROC_setEthernetInterfaceProperties = 407;
                public const int PROC_setHostPortProperties = 408;
                public const int PROC_setControllerProperties = 409;
                public const int PROC_startChannelDiagnostics = 410;
                public const int PROC_stopChannelDiagnostics = 411;
                public const int PROC_getChannelDiagnosticsResults = 412;
                public const int PROC_getControllerHostIoInterfaces = 413;
                public const int PROC_getCtlLockDownInfo = 414;
                public const int PROC_loadControllerFirmwareOnLockdown = 415;
                public const int PROC_disableVolumeProtectionInformation = 416;
                // The next block starts at 504, after 416. Numbers 512, 514, 515 and 532 through
                // 540 are skipped within it; for example, 511 is followed by 513.
                public const int PROC_setLockKey = 504;
                public const int PROC_importLockKey = 505;
                public const int PROC_exportLockKey = 506;
                public const int PROC_reprovisionDrive = 507;
                public const int PROC_secureVolumeGroup = 508;
                public const int PROC_createLockKey = 509;
                public const int PROC_activateHostPort = 510;
                public const int PROC_activateInitiator = 511;
                public const int PROC_getProductCapabilities = 513;
                public const int PROC_disableExternalKMS = 516;
                public const int PROC_enableExternalKMS = 517;
                public const int PROC_installLockKey = 518;
                public const int PROC_installNewLockKey = 519;
                public const int PROC_startCacheMemoryDiagnostic = 520;
                public const int PROC_getCacheMemoryDiagnosticStatus = 521;
                public const int PROC_cancelCacheMemoryDiagnostic = 522;
                public const int PROC_startCacheBackupDeviceDiagnostic = 523;
                public const int PROC_getCacheBackupDeviceDiagnosticStatus = 524;
                public const int PROC_cancelCacheBackupDeviceDiagnostic = 525;
                public const int PROC_startHostCardDiagnostic = 526;
                public const int PROC_getHostCardDiagnosticStatus = 527;
                public const int PROC_cancelHostCardDiagnostic = 528;
                public const int PROC_startBaseControllerDiagnostic = 529;
                public const int PROC_getBaseControllerDiagnosticStatus = 530;
                public const int PROC_cancelBaseControllerDiagnostic = 531;
                // 531 is followed by 541, and this block continues with gaps at 545 through 547,
                // 555, 557, 558, 561 and 564.
                public const int PROC_loadControllerFirmwareNoPassword = 541;
                public const int PROC_enableFeatureEvaluation = 542;
                public const int PROC_externalKMSReKey = 543;
                public const int PROC_validateLockKey = 544;
                public const int PROC_setVolumeListOnline = 548;
                public const int PROC_startRawDataRetrieve = 549;
                public const int PROC_continueRawDataRetrieve = 550;
                public const int PROC_cancelRawDataRetrieve = 551;
                public const int PROC_startRawDataRestore = 552;
                public const int PROC_continueRawDataRestore = 553;
                public const int PROC_cancelRawDataRestore = 554;
                public const int PROC_setRemoteTargetProperties = 556;
                public const int PROC_writeClientMgmtRecordsNoPassword = 559;
                public const int PROC_deleteClientMgmtRecordsNoPassword = 560;
                public const int PROC_loadFactoryDefaults = 562;
                public const int PROC_getEnclosureStateCaptureData = 563;
                public const int PROC_getAlertableMelEntries = 565;
                public const int PROC_getLongLivedOpsProgress = 566;
                public const int PROC_startSnapshotRollback = 567;
                public const int PROC_cancelSnapshotRollback = 568;
                public const int PROC_resumeSnapshotRollback = 569;
                public const int PROC_createScheduleList = 570;
                public const int PROC_modifyScheduleList = 571;
                public const int PROC_deleteScheduleList = 572;
                public const int PROC_getIscsiCopperCableDiagnostics = 573;
                public const int PROC_updatePSUFirmware = 574;
                public const int PROC_getPSUFirmwareUpdateProgress = 575;
                public const int PROC_getEnclosureTemperatures = 576;
                public const int PROC_getDriveTemperatures = 577;
                public const int PROC_setDriveTemperaturePollingInterval = 578;
                public const int PROC_reserveSupportData = 579;
                public const int PROC_releaseSupportData = 580;
                // Disk pool procedures begin at 581. Related disk pool settings appear again from
                // 624 to 629, and at 659, 688, 689, 705 and 706, so procedures on one kind of
                // object are not grouped in one contiguous range.
                public const int PROC_createDiskPool = 581;
                public const int PROC_deleteDiskPool = 582;
                public const int PROC_assignDiskPoolOwnership = 583;
                public const int PROC_setDiskPoolUserLabel = 584;
                public const int PROC_createFlashCache = 585;
                public const int PROC_deleteFlashCache = 586;
                public const int PROC_enableFlashCacheVolume = 587;
                public const int PROC_disableFlashCacheVolume = 588;
                public const int PROC_suspendFlashCache = 589;
                public const int PROC_addDrivesToFlashCache = 590;
                public const int PROC_removeDrivesFromFlashCache = 591;
                public const int PROC_setFlashCacheParams = 592;
                public const int PROC_resumeFlashCache = 593;
                public const int PROC_createPITGroup = 594;
                public const int PROC_deletePITGroup = 595;
                public const int PROC_setPITGroupParams = 596;
                public const int PROC_createPIT = 597;
                public const int PROC_deletePIT = 598;
                public const int PROC_createCGPIT = 599;
                public const int PROC_deleteCGPIT = 600;
                public const int PROC_createPITView = 601;
                public const int PROC_deletePITView = 602;
                public const int PROC_stopPITView = 603;
                public const int PROC_setPITViewParams = 604;
                public const int PROC_createPITConsistencyGroup = 605;
                public const int PROC_deletePITConsistencyGroup = 606;
                public const int PROC_addPITConsistencyGroupMember = 607;
                public const int PROC_removePITConsistencyGroupMember = 608;
                public const int PROC_setPITConsistencyGroupParams = 609;
                public const int PROC_startPITRollback = 610;
                public const int PROC_startCGRollback = 611;
                public const int PROC_resumePITRollback = 612;
                public const int PROC_cancelPITRollback = 613;
                public const int PROC_expandConcatVolume = 614;
                public const int PROC_trimConcatVolume = 615;
                public const int PROC_getPITGroupRepositoryUtilization = 617;
                public const int PROC_getPITViewRepositoryUtilization = 618;
                public const int PROC_estimatePITRollbackRepositoryUtilization = 619;
                public const int PROC_convertReadOnlyPITViewToReadWrite = 620;
                public const int PROC_createPITConsistencyGroupView = 621;
                public const int PROC_deletePITConsistencyGroupView = 622;
                public const int PROC_stopPITConsistencyGroupView = 623;
                public const int PROC_setDiskPoolReservedDriveCount = 624;
                public const int PROC_setDiskPoolThreshold = 625;
                public const int PROC_setDiskPoolPriority = 626;
                public const int PROC_setDiskPoolToComplete = 627;
                public const int PROC_getDiskPoolExpansionCandidates = 628;
                public const int PROC_startDiskPoolExpansion = 629;
                // 629 is followed by 633, leaving 630 through 632 unnamed. Later gaps include 616,
                // 641, 652 and 653.
                public const int PROC_triggerDPLCoreDumpOnDemand = 633;
                public const int PROC_getDPLCoreDumpInformation = 634;
                public const int PROC_clearDPLCoreDumpNeedsRetrieved = 635;
                public const int PROC_restartPITView = 636;
                public const int PROC_restartPITConsistencyGroupView = 637;
                public const int PROC_disableFeatureByRef = 638;
                public const int PROC_addAsyncMirrorGroupPrimaryMember = 639;
                public const int PROC_addAsyncMirrorGroupSecondaryMember = 640;
                public const int PROC_changeAsyncMirrorGroupRole = 642;
                public const int PROC_clearAsyncMirrorGroupFaultIndication = 643;
                public const int PROC_clearAsyncMirrorGroupMemberFaultIndication = 644;
                public const int PROC_createAsyncMirrorGroup = 645;
                public const int PROC_deleteAsyncMirrorGroup = 646;
                public const int PROC_deleteAsyncMirrorGroupIncompleteMember = 647;
                public const int PROC_deactivateFibreChannelCheckPointBasedAsyncMirroring = 648;
                public const int PROC_activateFibreChannelCheckPointBasedAsyncMirroring = 649;
                public const int PROC_getAsyncMirrorGroupSyncProgress = 650;
                public const int PROC_getAsyncMirrorRepositoryUtilization = 651;
                public const int PROC_removeAsyncMirrorGroupMember = 654;
                public const int PROC_resumeAsyncMirrorGroup = 655;
                public const int PROC_setAsyncMirrorGroupParams = 656;
                public const int PROC_suspendAsyncMirrorGroup = 657;
                public const int PROC_synchronizeAsyncMirrorGroup = 658;
                public const int PROC_getDiskPoolMaxReservedDriveCount = 659;
                public const int PROC_cancelPendingCGPITCreation = 660;
                public const int PROC_cancelPendingPITCreation = 661;
                public const int PROC_revivePITGroup = 662;
                public const int PROC_revivePITView = 663;
                public const int PROC_setPITConsistencyGroupViewParams = 664;
                public const int PROC_createThinVolume = 665;
                public const int PROC_expandThinVolumeVirtualCapacity = 666;
                public const int PROC_getThinVolumeConsumedCapacity = 667;
                public const int PROC_getThinVolumeExpansionHistory = 668;
                public const int PROC_reinitializeThinVolume = 669;
                public const int PROC_setThinVolumeCapacityThreshold = 670;
                public const int PROC_setThinVolumeExpansionPolicy = 671;
                public const int PROC_setThinVolumeProvisionedCapacityQuota = 672;
                public const int PROC_getSystemAttributeDefaults = 673;
                public const int PROC_getCumulativeStatisticsBundles = 674;
                public const int PROC_createFlashCacheAnalytics = 675;
                public const int PROC_startFlashCacheAnalytics = 676;
                public const int PROC_stopFlashCacheAnalytics = 677;
                public const int PROC_getFlashCacheAnalytics = 678;
                public const int PROC_convertSnapshotsToPITGroups = 679;
                public const int PROC_analyzeCopyOnWriteRepository = 680;
                public const int PROC_getDatabaseMetadata = 681;
                public const int PROC_cancelDatabaseRecoveryMode = 682;
                public const int PROC_cancelAsyncMirrorGroupRoleChange = 683;
                public const int PROC_testAsyncMirrorGroupConnectivity = 684;
                public const int PROC_getFlashCacheStatistics = 685;
                public const int PROC_loadControllerNVSRAMNoPassword = 686;
                public const int PROC_recoverAsyncMirrorGroupMember = 687;
                public const int PROC_forceDiskPoolToOptimal = 688;
                public const int PROC_secureDiskPool = 689;
                public const int PROC_enableASUP = 690;
                public const int PROC_disableASUP = 691;
                public const int PROC_getAsyncMirrorGroupRemoteConnections = 692;
                public const int PROC_getAsyncMirrorSyncStatistics = 693;
                public const int PROC_getRemoteConnections = 694;
                public const int PROC_resetAsyncMirrorSyncStatistics = 695;
                public const int PROC_setSAViewPassword = 696;
                public const int PROC_getSAViewPasswordDigest = 697;
                public const int PROC_addSNMPCommunity = 698;
                public const int PROC_addSNMPTrapDestination = 699;
                public const int PROC_removeSNMPCommunity = 700;
                public const int PROC_removeSNMPTrapDestination = 701;
                public const int PROC_setSNMPCommunityParams = 702;
                public const int PROC_setSNMPSystemVariables = 703;
                public const int PROC_setSNMPTrapDestinationParams = 704;
                public const int PROC_startDiskPoolReduction = 705;
                public const int PROC_getDiskPoolReductionDriveCount = 706;
                public const int PROC_testSNMPTrapDestination = 707;
                public const int PROC_recoverAsyncMirrorGroupMemberDeleteRecoveryPoint = 708;
                public const int PROC_getAsupStatus = 709;
                public const int PROC_setAsupStatus = 710;
                public const int PROC_triggerIOCDumpOnDemand = 711;
                public const int PROC_getIOCDumpInformation = 712;
                public const int PROC_recoverFromMiswire = 713;
                public const int PROC_getEnergyStarData = 714;
                public const int PROC_setFunctionState = 715;
                public const int PROC_powerCyclePhysicalDrive = 716;
                public const int PROC_cancelEvacuation = 717;
                public const int PROC_copyDriveThenFail = 718;
                public const int PROC_copyDriveThenReplace = 719;
                public const int PROC_setIserStatisticsBaseline = 720;
                public const int PROC_startPerformanceMonitor = 721;
                public const int PROC_stopPerformanceMonitor = 722;
                // 723 is the highest procedure number defined in this class, and the constants up
                // to here are listed in ascending numeric order. Any number above 723 has no name
                // in this class.
                public const int PROC_retrieveRingBuffer = 723;

                // Every method below has the same pair of attributes. NoInlining keeps each call
                // as its own method frame. Throws lists RPCError and java.io.IOException, and
                // because no method here catches anything, those failures reach the caller and no
                // result object is returned.
                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual DiscoveryResponse discoverControllers()
                {
                    // The procedure takes no input, so an empty XDRvoid is passed as the argument.
                    // This way call receives an argument object in the same position as it does
                    // for procedures that take parameters.
                    var xDRvoid = new XDRvoid();
                    // A new response instance is created on every invocation. Nothing from an
                    // earlier discovery is carried into this one, and the object the caller
                    // receives belongs to this call alone.
                    var discoveryResponse = new DiscoveryResponse();
                    // The literal 1 equals PROC_discoverControllers. Because the literal is
                    // written directly, editing that constant would not change which procedure
                    // this line calls; the two must be kept in step by hand.
                    call(1, xDRvoid, discoveryResponse);
                    // The method returns the same instance it passed to call, so the caller
                    // receives whatever state that object holds once call returns. If call throws,
                    // this line is never reached.
                    return discoveryResponse;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual ReturnCode bindToController(ControllerDescriptor cd)
                {
                    // The result type is ReturnCode, which is used by most procedures that change
                    // state. The reply therefore carries only an outcome code, not the object that
                    // was acted on.
                    var returnCode = new ReturnCode();
                    // The literal 2 matches PROC_bindToController. The descriptor is passed to
                    // call exactly as received, with no wrapping or copying here, so the same
                    // object is used as the request argument.
                    call(2, cd, returnCode);
                    return returnCode;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual SAData getSAData()
                {
                    // Like discoverControllers, this procedure has no input, so an XDRvoid fills
                    // the argument position.
                    var xDRvoid = new XDRvoid();
                    var sAData = new SAData();
                    // Unlike the literal-number methods, this one passes PROC_getSAData, which is
                    // 43. If that constant is renumbered, this call follows the new value
                    // automatically.
                    call(PROC_getSAData, xDRvoid, sAData);
                    // The caller gets back the SAData instance created two lines above, after call
                    // has been given it as the result object.
                    return sAData;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual ChangeState getChangeState(ChangeQueryDescriptor cqd)
                {
                    // Only a result object is created here, because the caller supplies the
                    // request object directly.
                    var changeState = new ChangeState();
                    // Uses the constant PROC_getChangeState, which is 48. The cqd argument goes to
                    // call unchanged as the request.
                    call(PROC_getChangeState, cqd, changeState);
                    // Returns the ChangeState that call was given. No value is checked or reshaped
                    // on the way back.
                    return changeState;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual ReturnCode assignVolumeGroupOwnership(VolumeGroupOwnershipUpdateDescriptor vgoud)
                {
                    // A fresh ReturnCode is created for this call alone. The ownership update
                    // descriptor is the request, and nothing beyond the code comes back.
                    var returnCode = new ReturnCode();
                    // The literal 3 equals PROC_assignVolumeGroupOwnership, so this line and the
                    // constant must be changed together.
                    call(3, vgoud, returnCode);
                    return returnCode;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual ReturnCode assignDrivesAsHotSpares(int i)
                {
                    // This is the only method in this class that takes a primitive. An int is not
                    // an object that call can send, so the value is wrapped in an XDRint first.
                    var xDRint = new XDRint();
                    // The wrapper must hold the value before call runs. If this line were moved
                    // after the call, or removed, the request would carry whatever the new XDRint
                    // held by default instead of i. For example, with i equal to 2, the wrapper
                    // holds 2 when procedure 4 is invoked.
                    xDRint.setValue(i);
                    var returnCode = new ReturnCode();
                    // The literal 4 equals PROC_assignDrivesAsHotSpares, and the wrapper, not i
                    // itself, is what call receives.
                    call(4, xDRint, returnCode);
                    return returnCode;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual ReturnCode assignSpecificDrivesAsHotSpares(DriveRefList drl)
                {
                    // assignSpecificDrivesAsHotSpares and deassignDrivesAsHotSpares take the same
                    // DriveRefList type and both return ReturnCode. Only the procedure number
                    // passed to call separates them.
                    var returnCode = new ReturnCode();
                    // The literal 5 equals PROC_assignSpecificDrivesAsHotSpares. Writing 8 here
                    // instead would turn this method into a hot spare removal, because nothing
                    // else in the method differs.
                    call(5, drl, returnCode);
                    return returnCode;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual VolumeCandidateList getVolumeCandidates(VolumeCandidateRequest vcr)
                {
                    // This is the first method here whose reply is a list type rather than a
                    // ReturnCode. The VolumeCandidateList is created empty and given to call to
                    // receive the reply.
                    var volumeCandidateList = new VolumeCandidateList();
                    // The literal 6 equals PROC_getVolumeCandidates. The request object is passed
                    // through as given.
                    call(6, vcr, volumeCandidateList);
                    // Returns the list instance that was given to call. Any entries it holds come
                    // from that call, because nothing is added to it here.
                    return volumeCandidateList;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual ReturnCode createVolume(VolumeCreationDescriptor vcd)
                {
                    // Volume creation reports only a ReturnCode, so a caller that needs the new
                    // volume's details must get them through another procedure.
                    var returnCode = new ReturnCode();
                    // The literal 7 equals PROC_createVolume. The creation descriptor is sent
                    // unchanged.
                    call(7, vcd, returnCode);
                    return returnCode;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual ReturnCode deassignDrivesAsHotSpares(DriveRefList drl)
                {
                    // A fresh ReturnCode is created; it is never reused from the assign method
                    // above.
                    var returnCode = new ReturnCode();
                    // The literal 8 equals PROC_deassignDrivesAsHotSpares, and this number is what
                    // makes the call a removal rather than the assignment at 5.
                    call(8, drl, returnCode);
                    return returnCode;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual ReturnCode deleteVolume(AbstractVolRef avr)
                {
                    // The parameter type is AbstractVolRef, so any value of that type can be
                    // passed here without a conversion step in this method.
                    var returnCode = new ReturnCode();
                    // The literal 9 equals PROC_deleteVolume. The reference is handed to call as
                    // received.
                    call(9, avr, returnCode);
                    return returnCode;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [Throws(new[] 
                { 
                    "devmgr.versioned.jrpc.RPCError", 
                    "java.io.IOException" 
                })]
                public virtual ReturnCode setControllerToFailed(ControllerRef cr)
                {
                    // Same shape as the other state-changing methods: a new ReturnCode per call,
                    // with the controller reference as the request.
                    var returnCode = new ReturnCode();
                    // Uses the constant PROC_setControllerToFailed, which is 10, so renumbering
                    // that constant changes which procedure this method reaches.
                    call(PROC_setControllerToFailed, cr, returnCode);
                    // Returns the ReturnCode given to call. Whether the controller was actually
                    // set to failed has to be read from that code, because nothing here inspects
                    // it.
                    return returnCode;
                }
            }
        }
    }
}
