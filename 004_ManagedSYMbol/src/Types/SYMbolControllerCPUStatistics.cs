/*
 * Takes a single CPU utilization sample from a storage controller through the SYMbol client. Start
 * runs the whole sequence: Activate opens a discrete time-series stream for the controller and
 * saves its id in StreamId, CpuUtilization waits for the sample period and then fetches the data
 * bundle, and Deactivate closes the stream. StreamId is the only state these steps share, so
 * Activate must run first. If StreamId is still null after activation, Start returns null without
 * sampling.
 */
using devmgr.versioned.symbol;
using Logger;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibraryProperties = Storage.Terms.Properties;
using System;
using System.Linq;
using System.Threading;
using Utility;

namespace ManagedSYMbol.Types
{
    /// <summary>
    /// Used to collect CPU Stats
    /// </summary>
    public class SYMbolControllerCPUStatistics
    {
        private static ILogger Tracer = GeneralEventLogger.getDefaultLogger();

        /// <summary>
        /// Set by Activate and read by CpuUtilization and Deactivate. It is null after a failed
        /// activation.
        /// </summary>
        private StatStreamId StreamId { get; set; }
        private SYMbolController Controller { get; set; }

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="controller"></param>
        public SYMbolControllerCPUStatistics(SYMbolController controller)
        {
            Controller = controller;
        }

        /// <summary>
        /// Starts CPU Stats sample
        /// </summary>
        /// <param name="timeSpan"></param>
        /// <returns>CPU Usage array</returns>
        public int[] Start(TimeSpan timeSpan)
        {
            // Only whole seconds are kept. A span of 2.9 s gives 2, and any span under one second
            // gives 0, which makes both the sleep and the requested stream duration zero.
            uint samplingDuration = (uint)System.Math.Floor(timeSpan.TotalSeconds);
            Activate(samplingDuration);
            if (StreamId == null)
            {
                return null;
            }
            // Deactivate is reached only when CpuUtilization returns normally. If sampling throws,
            // the exception goes to the caller and Deactivate is not called.
            int[] cpuStats = CpuUtilization(samplingDuration);
            Deactivate();
            return cpuStats;
        }

        /// <summary>
        /// Activates CPU stats collection
        /// </summary>
        /// <param name="samplingDuration">Sample duration</param>
        private void Activate(uint samplingDuration)
        {
            // The controller's GUID hex string becomes the ref token that names the controller as
            // the object the stream reports on.
            byte[] controllerRefToken = GeneralUtilities.HexStringToBytes(Controller.GUID);
            devmgr.versioned.symbol.ControllerRef controllerRef;
            controllerRef = new devmgr.versioned.symbol.ControllerRef();
            controllerRef.setRefToken(controllerRefToken);
            devmgr.versioned.symbol.ObjectReferenceType refType;
            refType = new devmgr.versioned.symbol.ObjectReferenceType();
            refType.setValue(1);
            devmgr.versioned.symbol.ObjectReference objectRef;
            objectRef = new devmgr.versioned.symbol.ObjectReference();
            objectRef.setRefType(refType);
            objectRef.setControllerRef(controllerRef);

            DiscreteTimeSeriesDescriptor desc = new DiscreteTimeSeriesDescriptor();
            StatStreamType streamType;
            streamType = new devmgr.versioned.symbol.StatStreamType();
            streamType.setValue((int)StatTimeSeriesType.HOST_CPU_UTILIZATION_STAT_TIME_SERIES);
            desc.setStreamType(streamType);
            desc.setObjectRef(objectRef); //storage device
            // The requested duration is twice the sampling time. For example, a 10 s sample asks
            // for a 20 s stream, which is longer than the sleep in CpuUtilization before the
            // bundle is read.
            desc.setDuration((short)samplingDuration * 2);
            // A failed activation is logged and leaves StreamId null, so Start skips sampling and
            // returns null.
            try
            {
                StatStreamIdReturned streamRet = Controller.GetClient().CallStorageSystem(cl => cl.activateDiscreteTimeSeries(desc), true);
                // The activation return code is only logged, never checked here. StreamId is taken
                // from the reply whatever that code is.
                StreamId = streamRet.getStreamId();
                var returnCode = streamRet.getReturnCode();
                Tracer.Debug("Activation return code: {0}", SYMbolUtility.RetCodeToString(returnCode));
                Tracer.Debug("StatStreamId: {0}", streamRet.getStreamId().getValue());
            }
            catch (Exception ex)
            {
                // It is okay to stop sending the call to the array if we have encountered a problem so just catch any exceptions.
                StreamId = null;
                Tracer.Error("CPU stats activation failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Deactivates CPU stats collection
        /// </summary>
        private void Deactivate()
        {
            //stop polling data
            if (StreamId == null)
            {
                Tracer.Error(StorageTypeLibraryProperties.Resources.ERROR_CPUSTATS_NOSTREAMID);
                return;
            }
            //stop the sampling
            devmgr.versioned.symbol.ReturnCode returnCode = Controller.GetClient().CallStorageSystem(cl => cl.deactivateDiscreteTimeSeries(StreamId), true);
            Tracer.Debug("Deactivate return code: {0}", SYMbolUtility.RetCodeToString(returnCode));
        }

        /// <summary>
        /// Returns the CPU Utilization
        /// </summary>
        /// <param name="secondsToSample">Sample duration in seconds</param>
        /// <returns>Cpu Utilization</returns>
        private int[] CpuUtilization(uint secondsToSample)
        {
            //Get the activation data
            Thread.Sleep((int)secondsToSample * 1000);

            // This runs after the sleep, so the bundle is read once the sampling period has
            // passed.
            DiscreteTimeSeriesBundleReturned returned = Controller.GetClient().CallStorageSystem(cl => cl.getDiscreteTimeSeriesBundle(StreamId), true);

            Tracer.Debug("got series retcode: {0}", SYMbolUtility.RetCodeToString(returned.getReturnCode()));
            Controller.GetClient().checkForOK(returned.getReturnCode());
            DiscreteTimeSeriesBundle data = returned.getDtsBundle();
            short n = 0;
            int[] values = null;
            // Each non-empty series overwrites values, so the result is the last non-empty series
            // in the bundle, with every point cast to int. If the bundle has no series, or all of
            // them are empty, null is returned. n only numbers the non-empty series for the debug
            // log.
            foreach (DiscreteTimeSeries ts in data.getDts())
            {
                if (ts.getSeries().Count() != 0)
                {
                    values = ts.getSeries().Select(_ => (int)_).ToArray();
                    Tracer.Debug("Series: " + ++n);
                    foreach (int data_point in values)
                    {
                        Tracer.Debug("data point : {0}", data_point);
                    }
                }
            }
            return values;
        }
    }
}
