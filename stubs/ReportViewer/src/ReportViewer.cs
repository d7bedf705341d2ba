// Stands in for Microsoft.Reporting.WinForms' ReportViewer control. It reads the chart of the local report's definition
// (RDLC): its title, its data set, the category (x) expression, and its series, each a fixed label and value or, grouped
// by an expression, one series per group value with a label expression. It shows the chart's data as a table: one row
// per category value, one column per series, each cell the series' value there (Sum() adds the rows of the category).
// Expressions read fields (=Fields!Name.Value), Sum(…) of one, texts in quotes and their joins with &.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly Label _title = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        private readonly DataGridView _table = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
        };

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            Controls.Add(_table);
            Controls.Add(_title);
        }

        public LocalReport LocalReport { get; private set; }

        /// <summary>Renders the loaded definition with the data sources given.</summary>
        public void RefreshReport()
        {
            XDocument definition = LocalReport.Definition;
            XElement chart = definition?.Descendants().FirstOrDefault(e => e.Name.LocalName == "Chart");
            if (chart == null)
            {
                _title.Text = string.Empty;
                _table.DataSource = null;
                return;
            }
            _title.Text = Text(chart, "ChartTitles", "ChartTitle", "Caption");
            ReportDataSource source = LocalReport.DataSources[Text(chart, "DataSetName")];
            List<object> rows = source == null ? new List<object>() : source.Rows.Cast<object>().ToList();
            _table.DataSource = Tabulate(chart, rows);
        }

        private static DataTable Tabulate(XElement chart, List<object> rows)
        {
            string category = Child(chart, "ChartCategoryHierarchy").Descendants().First(e => e.Name.LocalName == "GroupExpression").Value;
            List<XElement> members = Child(chart, "ChartSeriesHierarchy", "ChartMembers").Elements().ToList();
            List<string> values = Child(chart, "ChartData", "ChartSeriesCollection").Elements()
                .Select(series => series.Descendants().First(e => e.Name.LocalName == "Y").Value).ToList();

            // Each series: its label and the rows it takes (a grouped member gives one series per group value).
            var series = new List<KeyValuePair<string, Func<object, bool>>>();
            var seriesValues = new List<string>();
            for (int i = 0; i < members.Count; i++)
            {
                XElement group = Child(members[i], "Group");
                string label = Text(members[i], "Label");
                if (group == null)
                {
                    series.Add(new KeyValuePair<string, Func<object, bool>>(label, row => true));
                    seriesValues.Add(values[i]);
                    continue;
                }
                string key = group.Descendants().First(e => e.Name.LocalName == "GroupExpression").Value;
                foreach (var keyRows in rows.GroupBy(row => Text(Evaluate(key, row))))
                {
                    string value = keyRows.Key;
                    series.Add(new KeyValuePair<string, Func<object, bool>>(Text(Evaluate(label, keyRows.First())), row => Text(Evaluate(key, row)) == value));
                    seriesValues.Add(values[Math.Min(i, values.Count - 1)]);
                }
            }

            var table = new DataTable();
            table.Columns.Add(Text(Child(chart, "ChartAreas").Descendants().FirstOrDefault(e => e.Name.LocalName == "ChartCategoryAxes"), "ChartAxis", "ChartAxisTitle", "Caption"));
            foreach (var item in series)
                table.Columns.Add(Unique(table, item.Key), typeof(object));
            foreach (var categoryRows in rows.GroupBy(row => Text(Evaluate(category, row))))
            {
                var cells = new List<object> { categoryRows.Key };
                for (int i = 0; i < series.Count; i++)
                {
                    List<object> taken = categoryRows.Where(series[i].Value).ToList();
                    cells.Add(taken.Count == 0 ? null : Aggregate(seriesValues[i], taken));
                }
                table.Rows.Add(cells.ToArray());
            }
            return table;
        }

        private static string Unique(DataTable table, string name)
        {
            string unique = string.IsNullOrEmpty(name) ? "Series" : name;
            for (int n = 2; table.Columns.Contains(unique); n++) unique = name + " (" + n + ")";
            return unique;
        }

        /// <summary>The value of the expression over the rows: Sum(…) adds them, any other expression is the first row's.</summary>
        private static object Aggregate(string expression, List<object> rows)
        {
            string body = expression.TrimStart('=').Trim();
            if (body.StartsWith("Sum(", StringComparison.OrdinalIgnoreCase) && body.EndsWith(")"))
            {
                string inner = "=" + body.Substring(4, body.Length - 5);
                List<object> items = rows.Select(row => Evaluate(inner, row)).Where(v => v != null && v != DBNull.Value).ToList();
                return items.Count == 0 ? null : (object)items.Sum(v => Convert.ToDouble(v, CultureInfo.InvariantCulture));
            }
            return Evaluate(expression, rows[0]);
        }

        /// <summary>A field (Fields!Name.Value), a text in quotes, or their join with &amp;; a text without = is itself.</summary>
        private static object Evaluate(string expression, object row)
        {
            if (!expression.StartsWith("=")) return expression;
            List<string> parts = Split(expression.Substring(1));
            if (parts.Count == 1) return Term(parts[0], row);
            var text = new StringBuilder();
            foreach (string part in parts) text.Append(Text(Term(part, row)));
            return text.ToString();
        }

        private static object Term(string term, object row)
        {
            term = term.Trim();
            if (term.StartsWith("\"")) return term.Substring(1, term.Length - 2).Replace("\"\"", "\"");
            if (term.StartsWith("Fields!", StringComparison.OrdinalIgnoreCase) && term.EndsWith(".Value", StringComparison.OrdinalIgnoreCase))
            {
                string field = term.Substring(7, term.Length - 13);
                PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(field, true);
                object value = property?.GetValue(row);
                return value == DBNull.Value ? null : value;
            }
            throw new NotSupportedException(term);
        }

        /// <summary>The terms of a join: splits at each &amp; outside quotes.</summary>
        private static List<string> Split(string expression)
        {
            var parts = new List<string>();
            bool quoted = false;
            int start = 0;
            for (int i = 0; i < expression.Length; i++)
            {
                if (expression[i] == '"') quoted = !quoted;
                else if (expression[i] == '&' && !quoted)
                {
                    parts.Add(expression.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(expression.Substring(start));
            return parts;
        }

        private static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static XElement Child(XElement element, params string[] path)
        {
            foreach (string name in path)
            {
                element = element?.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            }
            return element;
        }

        private static string Text(XElement element, params string[] path)
        {
            return Child(element, path)?.Value ?? string.Empty;
        }
    }
}
