using System;
using System.Data.SqlClient;

namespace StorageExplorer.Common.Controls.Reports.Scorecard
{
    /// <summary>One scorecard column: its header, the query of its row and the text it takes from the row.</summary>
    public class ScorecardColumn
    {
        public ScorecardColumn(string header, Func<object, SqlDataReader> reader, Func<SqlDataReader, string> value)
        {
            Header = header;
            Reader = reader;
            Value = value;
        }

        public string Header { get; private set; }

        public Func<object, SqlDataReader> Reader { get; private set; }

        public Func<SqlDataReader, string> Value { get; private set; }
    }

    /// <summary>A column's text on the form.</summary>
    public class ScorecardItem : IPerformanceFormDataItem
    {
        private readonly string _Result;

        public ScorecardItem(string header, string result)
        {
            Header = header;
            _Result = result;
        }

        public string Header { get; private set; }

        public string Result()
        {
            return _Result;
        }
    }
}
