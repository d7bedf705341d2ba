/*
 * Samples CPU usage on the first two controllers of each storage system for a mandatory number of
 * seconds. It writes either the raw samples or their per-sample average. getCPUData turns
 * SampleTime into a TimeSpan and asks one controller for its samples; the two controllers are
 * sampled one after the other. With -Average the two arrays are averaged position by position and
 * each average is written separately. Otherwise both arrays are written together in one
 * CPUStatisticalData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using StorageTypeLibrary.Type;

namespace PowerShellLibrary.Commands.Statistics
{
    /// <summary>
    /// Gets the CPU statistics from the controllers.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDControllerCPUStatistics", DefaultParameterSetName = "CredentialParameterSet")]
    public class ControllerCPUStatistics : ArrayCmdletBase
    {

        [Parameter(Position = 0, Mandatory = false, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false,
            HelpMessage = "The volume Serial Number of the controller")]
        [Alias("SN")]
        [ValidateNotNullOrEmpty()]
        public String SerialNumber
        {
            get;
            set;
        }

        [Parameter(Position = 0, Mandatory = false, ValueFromPipelineByPropertyName = false, ValueFromPipeline = false, HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings", HelpMessageResourceId = "HELPMSG_CONTCPUSTATS_AVG")]
        [Alias("Avg")]
        public SwitchParameter Average
        {
            get;
            set;
        }

        /// <summary>
        /// Whole seconds: a SampleTime of 30 makes getCPUData pass a 30-second period.
        /// </summary>
        [Parameter(Mandatory = true, HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings", HelpMessageResourceId = "HELPMSG_CONTCPUSTATS_SAMPLETIME")]
        public uint SampleTime { get; set; }

        /// <summary>
        /// Overrides
        /// </summary>
        protected override void ProcessRecord()
        {
            foreach (var ss in this.StorageSystems)
            {
                GatherDataForStorageSystem(ss);
            }
        }

        private void GatherDataForStorageSystem(IStorageSystem ss)
        {
            // Indexes 0 and 1 are read unconditionally. A system reporting fewer than two
            // controllers makes this throw, and a third controller is never sampled.
            IController controller1 = ss.Controllers[0];
            IController controller2 = ss.Controllers[1];

            int[] results1 = getCPUData(controller1);
            int[] results2 = getCPUData(controller2);

            if (Average)
            {
                IList<int[]> results = new List<int[]>();
                results.Add(results1);
                results.Add(results2);
                // The enumerateCollection argument true writes each average as its own pipeline
                // object rather than one list.
                WriteObject(ComputeAveragePerTimePeriod(results), true);
            }
            else
            {
                StorageTypeLibrary.Type.CPUStatisticalData results = new StorageTypeLibrary.Type.CPUStatisticalData(results1, results2);
                WriteObject(results);
            }
        }

        // Pairs a CPU data delegate with the result of its asynchronous invocation
        internal struct DelegateAsyncResultPair
        {
            internal GetCPUDataDel ADelegate;
            internal System.IAsyncResult AsyncResult;
        }

        internal delegate int[] GetCPUDataDel(IController controller);

        private int[] getCPUData(IController controller)
        {
            TimeSpan period = new TimeSpan(0,0,(int)SampleTime);
            return controller.CollectCPUStatistics(period);
        }

        // Find the minimum number of sample taken across controllers and find the average from 0..min
		private IList<double> ComputeAveragePerController(IList<int[]> controllerResults)
		{
			// Truncates every array to the shortest length before averaging. For [10,20,30] and
			// [40,50] the minimum is 2, giving averages 15 and 45. An array with no samples makes
			// Average throw InvalidOperationException.
			int getLower = controllerResults.Min(item => item.Count());
			IList<double> result = new List<double>();
			foreach (int[] cpuStats in controllerResults)
			{
				double avg = cpuStats.Take(getLower).Average();
				result.Add(avg);
			}

			return result;
		}

        // Find the minimum number of sample and compute the average of all controllers at a given sample time
        private IList<double> ComputeAveragePerTimePeriod(IList<int[]> controllerResults)
        {
            // Uses the same truncation: [10,20,30] and [40,50] give getLower 2 and the result [25,
            // 35], so the third sample of the longer array is dropped. If any controller returned
            // no samples, the result is empty.
            int getLower = controllerResults.Min(item => item.Count());
			IList<double> result = new List<double>();
            for (int index = 0; index < getLower; ++index)
            {
				// Average runs immediately, so the lambda reads index while it still holds this
				// pass's value.
				double avg = controllerResults.Select(c => c[index]).Average();
				result.Add(avg);
            }

			return result;
        }
    }
}
