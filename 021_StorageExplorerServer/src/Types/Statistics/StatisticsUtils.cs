using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using StorageTypeLibrary;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Type;
using StorageExplorerServer;
using Logger;

namespace StorageExplorerServer.Types.Statistics
{
    /// <summary>
    /// Shared helpers that turn raw array counters and hardware facts into performance figures.
    /// </summary>
    public static class StatisticsUtils
    {
        private static ILogger Logger = EnvironmentSettings.ServerLogger;

        /// <summary>
        /// Takes the provided current and last values, which represent a point-in-time snapshot of a static, accumulating statistic,
        /// and calculates the difference. If the currentValue is less than the lastValue (indicating that the value rolled around),
        /// calculates the roll-around value by finding the difference between the max value of the number and the lastValue, then
        /// adding the currentValue.
        /// </summary>
        /// <param name="currentValue">The most recent value of the statistic.</param>
        /// <param name="lastValue">The last known value of the statistic.</param>
        /// <returns>The difference between the two values.</returns>
        public static ulong CalculateUInt64Value(ulong currentValue, ulong lastValue)
        {
            // Counters are assumed never to decrease except by wrapping past ulong.MaxValue. For
            // example, last = MaxValue - 5 and current = 3 gives 5 + 3 = 8.
            if (currentValue >= lastValue)
            {
                return currentValue - lastValue;
            }
            else
            {
                ulong tmpValue = ulong.MaxValue - lastValue + currentValue;
                return tmpValue;
            }
        }

        /// <summary>
        /// Takes the provided current and last values, which represent a point-in-time snapshot of a static, accumulating statistic,
        /// and calculates the difference. If the currentValue is less than the lastValue (indicating that the value rolled around),
        /// calculates the roll-around value by finding the difference between the max value of the number and the lastValue, then
        /// adding the currentValue.
        /// </summary>
        /// <param name="currentValue">The most recent value of the statistic.</param>
        /// <param name="lastValue">The last known value of the statistic.</param>
        /// <returns>The difference between the two values.</returns>
        public static Size CalculateSizeValue(Size currentValue, ulong lastValue)
        {
            // Same wrap rule as CalculateUInt64Value, applied to the byte count of a Size.
            if (currentValue.Bytes >= lastValue)
            {
                return new Size(currentValue.Bytes - lastValue);
            }
            else
            {
                return new Size(ulong.MaxValue - lastValue + currentValue.Bytes);
            }
        }

        /// <summary>
        /// Calculates the minimum rotational speed of the specified list of drives.
        /// </summary>
        /// <param name="drives">The collection of drives whose minimum rotational speeds to calculate.</param>
        /// <returns>The minimum rotational speed among the drives, in RPM.</returns>
        public static int GetMinimumDriveSpeed(IList<IDiskDrive> drives)
        {
            // Min throws on an empty sequence, so no drives yields 0 RPM instead.
            if (drives.Count == 0)
            {
                return 0;
            }

            return drives.Min(d => d.SpinSpeed);
        }

        /// <summary>
        /// Chooses the IOPS figure used as 100% load. The random figure applies when load is light,
        /// or when it is moderate with a response time of 20 ms or more. The sequential figure
        /// applies when response is quick. A blend applies when busy and slow, and observed plus 5%
        /// applies once observed load passes the sequential figure.
        /// </summary>
        public static double DetermineBaseline(
            double combinedPhyIOPs,
            double nominalPhyIops,
            double nominalPhyIopsSeq,
            double combinedAverageResponseTime)
        {
            double baseline = 0.0;
            double npir50 = nominalPhyIops * 0.50;
            // This is 75% of the sequential figure (0.50 * 1.50).
            double npis75 = nominalPhyIopsSeq * 0.50 * 1.50;

            Logger.Debug("DetermineBaseline() iops:     " + combinedPhyIOPs);
            Logger.Debug("DetermineBaseline() npir:     " + nominalPhyIops);
            Logger.Debug("DetermineBaseline() npis:     " + nominalPhyIopsSeq);
            Logger.Debug("DetermineBaseline() rt:       " + combinedAverageResponseTime + "ms");
            Logger.Debug("DetermineBaseline() npir50:   " + npir50);
            Logger.Debug("DetermineBaseline() npis75:   " + npis75);

            if (combinedPhyIOPs < nominalPhyIops)
            {
                if (combinedAverageResponseTime < 20.0)
                {
                    if (combinedPhyIOPs < npir50)
                    {
                        baseline = nominalPhyIops;
                    }
                    else
                    {
                        baseline = nominalPhyIopsSeq;
                    }
                }
                else
                {
                    baseline = nominalPhyIops;
                }
            }
            else
            {
                if (combinedPhyIOPs < npis75)
                {
                    if (combinedAverageResponseTime < 20.0)
                    {
                        baseline = nominalPhyIopsSeq;
                    }
                    else
                    {
                        // Example: random 1000 and sequential 2000 give (3000 / 2) * 1.10 = 1650,
                        // taken when observed is 1200 and the response time is 25 ms.
                        baseline = (((nominalPhyIops + nominalPhyIopsSeq) / 2.0) * 1.10);
                    }
                }
                else if (combinedPhyIOPs < nominalPhyIopsSeq)
                {
                    baseline = nominalPhyIopsSeq;
                }
                else
                {
                    // Example: observed 2100 against a sequential figure of 2000 gives a baseline
                    // of 2205.
                    baseline = (combinedPhyIOPs * 1.05);
                }
            }

            Logger.Debug("DetermineBaseline() baseline: " + baseline);

            return baseline;
        }

        /// <summary>
        /// Number of drives holding data rather than redundancy. RAID5 with 5 drives gives 4;
        /// RAID10 with 7 gives 3 by integer division. An unknown level gives 0.
        /// </summary>
        public static int DetermineUsableDataDrives(int numberOfDrives, RAIDLevel raidLevel)
        {
            switch (raidLevel.RAIDType)
            {
                case RAIDLevel.RAIDLevelType.RAID0:
                    return numberOfDrives;
                case RAIDLevel.RAIDLevelType.RAID1:
                case RAIDLevel.RAIDLevelType.RAID10:
                    return numberOfDrives / 2;
                case RAIDLevel.RAIDLevelType.RAID3:
                case RAIDLevel.RAIDLevelType.RAID5:
                    return numberOfDrives - 1;
                case RAIDLevel.RAIDLevelType.RAID6:
                    return numberOfDrives - 2;
                default:
                    Logger.Debug(string.Format(StorageExplorerServer.Resources.PublicStrings.ERROR_UNKNOWN_RAID, raidLevel.ToString()));
                    return 0;
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Prevents extra calls being made unnecessarily")]
        public static int DetermineControllerPerformanceValue(IVolume volume)
        {
            // Default to a really high value in loop, 
            // just in case we're on a controller that's not defined in ServerConstants.
            int controllerIops = 43250;
            // Only the first controller's model is used, lowercased before matching. This throws
            // if the system lists no controllers. The first matching entry in MODEL_MAX_IOPS wins,
            // so entry order matters.
            string controllerModel = volume.StorageSystem.Controllers[0].ModelName.ToLower();
            foreach (ModelMaxIops modelMax in ServerConstants.MODEL_MAX_IOPS)
            {
                if (modelMax.Matches(controllerModel))
                {
                    controllerIops = modelMax.MaxIops;
                    break;
                }
            }

            Logger.Debug(string.Format(StorageExplorerServer.Resources.PublicStrings.VERBOSE_CALC_IOPS_FOR_MODEL_NAME, controllerIops, controllerModel));
            return controllerIops;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Prevents merging many non-related variables together")]
        public static int DetermineDrivePerformanceValue(int minDriveSpeed, HardwareInterface driveInterfaceName)
        {
            int drivePerformance = 0;
            // Random IOPS per drive. FC or SAS below 12500 RPM gives 120, otherwise 180. SATA
            // gives 80 whatever its speed. Any other interface gives 0 after a warning.
            if (driveInterfaceName == HardwareInterface.FC || driveInterfaceName == HardwareInterface.SAS)
            {
                if (minDriveSpeed < 12500)
                {
                    drivePerformance = 120;
                }
                else
                {
                    drivePerformance = 180;
                }
            }
            else if (driveInterfaceName == HardwareInterface.SATA)
            {
                drivePerformance = 80;
            }
            else
            {
                Logger.Warning(string.Format(StorageExplorerServer.Resources.PublicStrings.ERROR_UNKNOWN_HWINTFC, driveInterfaceName));
            }

            return drivePerformance;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Prevents merging many non-related variables together")]
        public static int DetermineDrivePerformanceValueSequential(int minDriveSpeed, HardwareInterface driveInterfaceName)
        {
            // Sequential counterpart of DetermineDrivePerformanceValue, using the same 12500 RPM
            // split: 364 or 441 for FC/SAS, 167 for SATA, 0 otherwise.
            int drivePerformance = 0;
            if (driveInterfaceName == HardwareInterface.FC || driveInterfaceName == HardwareInterface.SAS)
            {
                if (minDriveSpeed < 12500)
                {
                    drivePerformance = 364;
                }
                else
                {
                    drivePerformance = 441;
                }
            }
            else if (driveInterfaceName == HardwareInterface.SATA)
            {
                drivePerformance = 167;
            }
            else
            {
                Logger.Warning(string.Format(StorageExplorerServer.Resources.PublicStrings.ERROR_UNKNOWN_HWINTFC, driveInterfaceName));
            }

            return drivePerformance;
        }
    }
}
