using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using StorageExplorer.Common.Controls.Reports.Scorecard;

namespace StorageExplorer.Common.Controls.Reports
{
    /// <summary>
    /// The columns of a performance form's scorecard, shared by every form of a kind: each column's header, the
    /// query that gives its row (from the form as source) and the text it takes from that row.
    /// </summary>
    public class ScorecardColumnCollection
    {
        private readonly Func<object, SqlDataReader> _Reader;

        public ScorecardColumnCollection()
        {
            Columns = new List<ScorecardColumn>();
        }

        /// <summary>The query that every column added without its own gives its row.</summary>
        public ScorecardColumnCollection(Func<object, SqlDataReader> reader)
            : this()
        {
            _Reader = reader;
        }

        internal List<ScorecardColumn> Columns { get; private set; }

        public ScorecardColumnCollection addColumn(string header, Func<SqlDataReader, string> value)
        {
            return addColumn(header, _Reader, value);
        }

        public ScorecardColumnCollection addColumn(string header, Func<object, SqlDataReader> reader, Func<SqlDataReader, string> value)
        {
            Columns.Add(new ScorecardColumn(header, reader, value));
            return this;
        }
    }

    /// <summary>
    /// The scorecard of one form: each query runs once for the columns that share it, and a column's text is read
    /// from the first row; a query without rows leaves its columns empty.
    /// </summary>
    public class ScorecardColumnCollectionInstance : IPerformanceDataProvider
    {
        private readonly ScorecardColumnCollection _Collection;
        private readonly object _Source;

        public ScorecardColumnCollectionInstance(ScorecardColumnCollection collection, object source)
        {
            _Collection = collection;
            _Source = source;
        }

        public List<string> Headers
        {
            get { return _Collection.Columns.ConvertAll(column => column.Header); }
        }

        public List<IPerformanceFormDataItem> GatherFields()
        {
            var results = new Dictionary<ScorecardColumn, string>();
            foreach (var columns in _Collection.Columns.GroupBy(column => column.Reader))
            {
                using (SqlDataReader reader = columns.Key(_Source))
                {
                    bool hasRow = reader.Read();
                    foreach (ScorecardColumn column in columns)
                    {
                        results[column] = hasRow ? column.Value(reader) : string.Empty;
                    }
                }
            }
            return _Collection.Columns.ConvertAll(column => (IPerformanceFormDataItem)new ScorecardItem(column.Header, results[column]));
        }
    }
}
