/*
 * Pairs the database column name, used to look up values, with the display name that is shown in
 * the list box and becomes the CSV header.
 */
using QualaTor.Panel;

namespace StorageExplorer.Common.Controls.Reports.Export
{
    public class ExportField : ListModel
    {
        public ExportField(string dbFieldName, string displayName)
        {
            DatabaseField = dbFieldName;
            DisplayName = displayName;
        }

        public string DatabaseField { get; private set; }

        public override string PresentationString { get { return DisplayName; } }

        private string DisplayName { get; set; }
    }
}
