using System.Windows.Forms;

namespace StorageExplorer.Common.Controls.Reports
{
    /// <summary>
    /// The performance chart window of an array object. Only what the explorer tree calls is here;
    /// the charts themselves (and the subclasses for arrays, volume groups and volumes) are not
    /// built yet (README, "Left out").
    /// </summary>
    public abstract class PrimaryPerformanceForm : Form
    {
        /// <summary>Set when there is too little data to chart; the form is then not shown.</summary>
        public bool _LimitedDataError;

        public abstract void UpdatePerformanceForm();
    }
}
