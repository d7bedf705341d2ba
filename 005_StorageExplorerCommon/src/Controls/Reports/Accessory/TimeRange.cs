/*
 * Holds the fixed set of time ranges the performance forms offer, each a display name and an
 * optional length back from now.
 */
using System;
using PublicStrings = StorageExplorer.Common.Resources.PublicStrings.Strings;

namespace StorageExplorer.Common.Controls.Reports.Accessory
{
    /// <summary>A time range the performance forms offer: its name and its length back from now (none: all data).</summary>
    public class TimeRange
    {
        /// <summary>
        /// The order is the order shown in the range box, and the form selects index 1 (one day) by
        /// default. A month is a fixed 30 days, and the last entry's null Length means all data.
        /// </summary>
        public static readonly TimeRange[] All =
        {
            new TimeRange(PublicStrings.VOLGRPPERFFORM_TIMERANGE_LAST_HOUR, TimeSpan.FromHours(1)),
            new TimeRange(PublicStrings.PERFFORM_TIMERANGE_VALUE, TimeSpan.FromDays(1)),
            new TimeRange(PublicStrings.VOLGRPPERFFORM_TIMERANGE_LAST_WEEK, TimeSpan.FromDays(7)),
            new TimeRange(PublicStrings.VOLGRPPERFFORM_TIMERANGE_LAST_MONTH, TimeSpan.FromDays(30)),
            new TimeRange(PublicStrings.VOLGRPPERFFORM_TIMERANGE_ALL, null)
        };

        /// <summary>
        /// Private, so the five entries of All are the only instances.
        /// </summary>
        private TimeRange(string name, TimeSpan? length)
        {
            Name = name;
            Length = length;
        }

        public string Name { get; private set; }

        public TimeSpan? Length { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
