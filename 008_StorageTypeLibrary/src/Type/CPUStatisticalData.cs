/*
 * Holds two integer sample arrays, one per controller, and reports their means through AverageA,
 * AverageB and ToString. The arrays are kept by reference, so later changes by the caller show in
 * the averages.
 */
using System;
using System.Linq;

namespace StorageTypeLibrary.Type
{
    public class CPUStatisticalData
    {
        #region Public Properties

        public int[] ControllerASample { get; set; }
        public int[] ControllerBSample { get; set; }

        public double AverageA
        {
            // Linq Average throws InvalidOperationException on an empty array and
            // ArgumentNullException on null; {10, 20, 40} gives 23.33.
            get { return ControllerASample.Average(); }
        }

        public double AverageB
        {
            get { return ControllerBSample.Average(); }
        }

        #endregion
        #region Public Constructor

        public CPUStatisticalData(int[] ctlA, int[] ctlB)
        {
            ControllerASample = ctlA;
            ControllerBSample = ctlB;
        }

        #endregion
        #region Public Method(s)

        public override string ToString()
        {
            return string.Format("Controller A: {0} Controller B: {1}",
                ControllerASample.Average(), ControllerBSample.Average());
        }

        #endregion
    }
}
