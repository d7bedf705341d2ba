/*
 * Loads the cumulative I/O counters for one I/O interface on demand. Every public property first
 * calls the base RunDataInitialization. On its first run that reaches Fill, which requests a
 * statistics bundle from the storage system, records the observation time, and folds the counter
 * groups into the fields through Become. Values load once per object, and SYMbolIOInterface
 * replaces the object after a statistics reset.
 */
using System;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using System.Diagnostics;
using Utility;
using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types
{
    class SYMbolIntfcIOStatistics : CumulativeStatistics, IInterfaceIOStatistics {

        private DateTime _BaseTime = DateTime.MinValue;
        private Size _BytesIn = new Size ();
        private Size _BytesOut = new Size ();
        private TimeSpan _IdleTime = TimeSpan.Zero;
        private DateTime _ObservationTime = DateTime.MinValue;

        public SYMbolIntfcIOStatistics(SYMbolIOInterface parentCtlr) : base ( parentCtlr.GetClient () ) {
            IOInterface = parentCtlr;
        }
        private SYMbolIOInterface IOInterface { get; set; }
        protected override void DoDataInitialization()
        {
            Fill();
        }

        /// <summary>
        /// Sums bytes in and out across all counter groups, averages the idle time, and takes the
        /// base time from the last group. For example, two groups with idle times of 3000 and 5000
        /// µs give 8000/2 = 4000 µs, which becomes 4 ms. With an empty array the fields keep their
        /// initial values: zero sizes, zero idle time and DateTime.MinValue.
        /// </summary>
        private void Become(CounterGroup[] cgstats) {
            long idleTimeMicros = 0;
            
            IoCounterGroup iocg;
            foreach (CounterGroup newStats in cgstats) {
                iocg = newStats.getIoCounterGroup();
                _BaseTime = GeneralUtilities.UnixSecondsToDateTime(iocg.getBaseTime());
                idleTimeMicros += iocg.getIdleTime();

                // Accumulates onto the fields. Because Fill runs only once per object, the sums
                // start from the zero sizes set at construction.
                _BytesIn += new Size((ulong)iocg.getBytesIn());
                _BytesOut += new Size((ulong)iocg.getBytesOut());
            }

            if (cgstats.Length > 0)
            {
                // Integer division, so any remainder of the average is dropped.
                idleTimeMicros /= cgstats.Length;
                _IdleTime = this.MicroSecsToTimeSpan(idleTimeMicros);
            }
            
        }

        /// <summary>
        /// Builds a request descriptor from the interface's reference token, a controller reference
        /// type and the I/O counter group type, then calls the storage system. A non-OK return code
        /// throws before the bundle is returned.
        /// </summary>
        private CumulativeStatisticsBundle CallControllerForStatisticData()
        {
            // The GUID hex string is turned back into the token bytes the request needs.
            byte[] refToken = GeneralUtilities.HexStringToBytes( this.IOInterface.GUID);
            SYMbolRef symRef = new SYMbolRef();
            symRef.setRefToken(refToken);

            ObjectReferenceType refType = new ObjectReferenceType(ObjectReferenceType._OBJ_REF_TYPE_CONTROLLER);

            ObjectReference objRef = new ObjectReference();
            objRef.setRefType(refType);
            objRef.setSymbolRef(symRef);

            CounterGroupType groupType = new CounterGroupType(CounterGroupType._COUNTER_GROUP_TYPE_IO);

            CumulativeStatisticsDescriptor descriptor = new CumulativeStatisticsDescriptor();
            descriptor.setGroupType(groupType);
            descriptor.setObjectRef(objRef);

            this.Logger.Debug("Calling getCumulativeStatisticsBundle for an IO Interface");

            CumulativeStatisticsBundleReturned result = Client.CallStorageSystem(x => x.getCumulativeStatisticsBundle(descriptor));
            // Throws a SYMbolException on a non-OK code, so Fill never reads the bundle of a
            // failed call.
            checkForOK(result.getReturnCode());

            return result.getStatBundle();
        }

        private void Fill() {
            CumulativeStatisticsBundle statBundle = CallControllerForStatisticData();

            _ObservationTime = GeneralUtilities.UnixSecondsToDateTime(statBundle.getObservationTime());
            Become ( statBundle.getCounterGroup () );

        }

        public DateTime BaseTime 
        {
            get { this.RunDataInitialization(); return _BaseTime; }
        }

        public Size BytesIn 
        {
            get { this.RunDataInitialization(); return _BytesIn; }
        }

        public Size BytesOut 
        {
            get { this.RunDataInitialization(); return _BytesOut; }
        }
        
        public TimeSpan IdleTime 
        {
            get { this.RunDataInitialization(); return _IdleTime; }
        }

        public DateTime ObservationTime 
        {
            get { this.RunDataInitialization(); return _ObservationTime; }
        }
    }
}
