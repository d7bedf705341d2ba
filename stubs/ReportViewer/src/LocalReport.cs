// Stands in for Microsoft.Reporting.WinForms' local report and its data sources: the report definition (RDLC) is
// loaded from a stream, and each data set of the definition takes its rows from the data source of the same name.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>Data for one data set of a report: its name in the definition and the rows (a list, list source or enumerable).</summary>
    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }

        /// <summary>The rows of the value; each is read through its property descriptors (a DataRowView's columns).</summary>
        internal IEnumerable Rows
        {
            get { return Value is IListSource source ? source.GetList() : (IEnumerable)Value ?? new object[0]; }
        }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        internal ReportDataSource this[string name]
        {
            get
            {
                foreach (ReportDataSource source in this)
                    if (string.Equals(source.Name, name, System.StringComparison.OrdinalIgnoreCase)) return source;
                return null;
            }
        }
    }

    public class LocalReport
    {
        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public ReportDataSourceCollection DataSources { get; private set; }

        /// <summary>The loaded definition; null before LoadReportDefinition.</summary>
        internal XDocument Definition { get; private set; }

        public void LoadReportDefinition(Stream report)
        {
            Definition = XDocument.Load(report);
        }
    }
}
