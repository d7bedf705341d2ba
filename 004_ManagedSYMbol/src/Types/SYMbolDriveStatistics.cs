using System;
using PowerShellLibrary.Client.Exceptions;
using StorageTypeLibrary;
using Utility;
using StorageTypeLibrary.Type;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Units;

namespace ManagedSYMbol.Types
{
    /// <summary>
    /// Drive counters read from the controller and totalled across every counter group it returns;
    /// every public property loads the data on first use through RunDataInitialization.
    /// </summary>
    class SYMbolDriveStatistics : CumulativeStatistics, IReadWriteStatistics, IDiskDriveStatistics
    {
        private DateTime _BaseTime;
        private SYMbolDrive _Drive;
        private TimeSpan _IdleTime;
        private DateTime _ObservationTime;
        private ulong _OtherOperations;
        private TimeSpan _OtherTimeMax;
        private TimeSpan _OtherTimeTotal;
        private ulong _ReadOps;
        private TimeSpan _ReadTimeMax;
        private TimeSpan _ReadTimeTotal;
        private ulong _RecoveredErrors;
        private ulong _RetriedIOs;
        private Size _ReadBytes = new Size();
        private ulong _Timeouts;
        private ulong _UnrecoveredErrors;
        private Size _WriteBytes = new Size();
        private ulong _WriteOperations;
        private TimeSpan _WriteTimeMax;
        private TimeSpan _WriteTimeTotal;

        public SYMbolDriveStatistics(SYMbolDrive parentDrive)
            : base(parentDrive.GetClient())
        {
            _Drive = parentDrive;
        }

        /// <exception cref="ObjectNotFoundException">When no statistics for the explicit drive can be found in the incoming bundle.</exception>
        protected override void DoDataInitialization()
        {
            Fill();
        }

        /// <summary>
        /// Sums the counters of all groups, keeps the largest max-time values, averages idle time,
        /// and keeps the base time of the last group only.
        /// </summary>
        private void become(devmgr.versioned.symbol.CounterGroup[] cgstats)
        {
            // Idle time is summed in raw microseconds and divided once at the end, so the average
            // is exact before conversion; two groups of 3000 and 5000 give 4000 microseconds, or 4
            // ms.
            long combinedIdleTime = 0;
            devmgr.versioned.symbol.DriveCounterGroup group;
            
            foreach (var CounterGroup in cgstats) 
            { 
                group = CounterGroup.getDrvCounterGroup();
                // Each pass overwrites the base time, so with several groups the last group's base
                // time is the one kept.
                _BaseTime = group.getBaseTime().UnixSecondsToDateTime();
                combinedIdleTime += group.getIdleTime();
                // Totals add onto the current field values rather than resetting them, so calling
                // this twice on one instance would double every total.
                _OtherTimeTotal += MicroSecsToTimeSpan(group.getOtherTimeTotal());
                _ReadTimeTotal += MicroSecsToTimeSpan(group.getReadTimeTotal());
                _WriteTimeTotal += MicroSecsToTimeSpan(group.getWriteTimeTotal());
                // The signed counter values are cast to ulong unchecked, so a negative value from
                // the controller becomes a very large count.
                _ReadBytes += new Size((ulong)group.getReadBytes());
                _WriteBytes += new Size((ulong)group.getWriteBytes());
                _ReadOps += (ulong)group.getReadOps();
                _OtherOperations += (ulong)group.getOtherOps();
                _WriteOperations += (ulong)group.getWriteOps();
                _RecoveredErrors += (ulong)group.getRecoveredErrors();
                _UnrecoveredErrors += (ulong)group.getUnrecoveredErrors();
                _Timeouts += (ulong)group.getTimeouts();
                _RetriedIOs += (ulong)group.getRetriedIos();
                // Max times are the largest value across groups, not a sum; they start at
                // TimeSpan.Zero, so with no groups they stay zero.
                _OtherTimeMax = TimeSpanMax(_OtherTimeMax, MicroSecsToTimeSpan(group.getOtherTimeMax()));
                _ReadTimeMax = TimeSpanMax(_ReadTimeMax, MicroSecsToTimeSpan(group.getReadTimeMax()));
                _WriteTimeMax = TimeSpanMax(_WriteTimeMax, MicroSecsToTimeSpan(group.getWriteTimeMax()));
            }
            // Guards the division: with an empty group array, idle time stays at its default of
            // zero.
            if (cgstats.Length > 0)
            {
                combinedIdleTime /= cgstats.Length;
                _IdleTime = MicroSecsToTimeSpan(combinedIdleTime);
            }
        }

        /// <exception cref="ObjectNotFoundException">No statistics for the specified drive could be found.</exception>
        /// <exception cref="StorageSystemException">The call did not return OK indicating an appliance error.</exception>
        private devmgr.versioned.symbol.CumulativeStatisticsBundle callControllerForStatisticData()
        {            
            // The drive GUID is turned into WWN bytes so the controller can find the drive by its
            // reference token.
            byte[] bytes = new WWN(_Drive.GUID).asBytes();
            var type = new devmgr.versioned.symbol.ComponentType();
            type.setValue((int)devmgr.versioned.symbol.ComponentTypeEnum.drv);

            var refer = new devmgr.versioned.symbol.SYMbolRef();
            refer.setRefToken(bytes);

            var typedref = new devmgr.versioned.symbol.TypedSYMbolReference();
            typedref.setComponentType(type);
            typedref.setSymbolRef(refer);

            var refType = new devmgr.versioned.symbol.ObjectReferenceType();
            refType.setValue((int) devmgr.versioned.symbol.ObjectReferenceTypeEnum.typed);

            var objRef = new devmgr.versioned.symbol.ObjectReference();
            objRef.setRefType(refType);
            objRef.setTypedReference(typedref);

            // Asks only for the drive control-plane counter group of this one drive.
            var groupType = new devmgr.versioned.symbol.CounterGroupType();
            groupType.setValue((int) devmgr.versioned.symbol.CounterGroupTypeEnum.drvCtrlPlane);

            var descriptor = new devmgr.versioned.symbol.CumulativeStatisticsDescriptor();
            descriptor.setGroupType(groupType);
            descriptor.setObjectRef(objRef);

            Logger.Debug("Calling getCumulativeStatisticsBundle on a Drive");

            var statsbundleReturned = Client.CallStorageSystem(symClient => symClient.getCumulativeStatisticsBundle(descriptor));

            // Checks the return code before the bundle is read, so an appliance error throws
            // instead of returning an empty bundle.
            checkForOK(statsbundleReturned.getReturnCode());
            return statsbundleReturned.getStatBundle();
        }

        /// <exception cref="ObjectNotFoundException">No statistics for the specified drive could be found.</exception>
        private void Fill()
        {
            var bundle = callControllerForStatisticData();
            // Observation time comes from the bundle itself, while base time comes from the
            // counter groups.
            _ObservationTime = bundle.getObservationTime().UnixSecondsToDateTime();
            become(bundle.getCounterGroup());
        }
    #region Properties
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public DateTime BaseTime
        {
            get
            {
                RunDataInitialization();
                return this._BaseTime;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public TimeSpan IdleTime
        {
            get
            {
                RunDataInitialization();
                return this._IdleTime;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public DateTime ObservationTime
        {
            get
            {
                RunDataInitialization();
                return this._ObservationTime;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public ulong OtherOperations
        {
            get
            {
                RunDataInitialization();
                return this._OtherOperations;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public TimeSpan OtherTimeMax
        {
            get
            {
                RunDataInitialization();
                return this._OtherTimeMax;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public TimeSpan OtherTimeTotal
        {
            get
            {
                RunDataInitialization();
                return this._OtherTimeTotal;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public Size ReadBytes
        {
            get
            {
                RunDataInitialization();
                return this._ReadBytes;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public ulong ReadOperations
        {
            get
            {
                RunDataInitialization();
                return this._ReadOps;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public TimeSpan ReadTimeMax
        {
            get
            {
                RunDataInitialization();
                return this._ReadTimeMax;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public TimeSpan ReadTimeTotal
        {
            get
            {
                RunDataInitialization();
                return this._ReadTimeTotal;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public ulong RecoveredErrors
        {
            get
            {
                RunDataInitialization();
                return this._RecoveredErrors;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public ulong RetriedIOs
        {
            get
            {
                RunDataInitialization();
                return this._RetriedIOs;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public ulong Timeouts
        {
            get
            {
                RunDataInitialization();
                return this._Timeouts;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public ulong UnrecoveredErrors
        {
            get
            {
                RunDataInitialization();
                return this._UnrecoveredErrors;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public Size WriteBytes
        {
            get
            {
                RunDataInitialization();
                return this._WriteBytes;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public ulong WriteOperations
        {
            get
            {
                RunDataInitialization();
                return this._WriteOperations;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public TimeSpan WriteTimeMax
        {
            get
            {
                RunDataInitialization();
                return this._WriteTimeMax;
            }
        }
        /// <exception cref="ObjectNotFoundException">If no statistics for the specific drive GUID can found in the array.</exception>
        public TimeSpan WriteTimeTotal
        {
            get
            {
                RunDataInitialization();
                return this._WriteTimeTotal;
            }
        }
    #endregion
    }
}
