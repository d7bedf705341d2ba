// Stands in for SQL Server's result sets and error numbers: SQLite rows go out with the T-SQL column types
// (from the declared types the stand-in keeps, else from the values), SQLite errors as the matching T-SQL errors.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    public static class Results
    {
        private static readonly Regex StoredDate = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");

        /// <summary>Sends the reader's rows as COLMETADATA and ROW tokens; gives the row count.</summary>
        public static long Send(SqliteDataReader reader, TdsWriter writer)
        {
            var declared = Enumerable.Range(0, reader.FieldCount).Select(reader.GetDataTypeName).ToArray();
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            var columns = new List<Column>();
            for (var i = 0; i < declared.Length; i++)
            {
                var values = rows.Select(r => r[i]).Where(v => !(v is DBNull)).ToList();
                var name = reader.GetName(i);
                var column = new Column { Name = name.StartsWith("@") || name.Contains("(") ? "" : name, Kind = Kind(declared[i]) ?? Kind(values) };
                if (column.Kind == ColumnKind.Int && values.Any(v => v is long n && (n > int.MaxValue || n < int.MinValue))) column.Kind = ColumnKind.BigInt;
                // The scale is the largest scale among the column's values, capped at 10, e.g. 1.5
                // and 2.125 give 3, whereas SQL Server takes it from the column's declared type.
                if (column.Kind == ColumnKind.Decimal) column.Scale = (byte)Math.Min(10, values.Select(v => (decimal.GetBits(Convert.ToDecimal(v))[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max());
                column.Max = values.Any(v => v is string s && s.Length > 4000 || v is byte[] b && b.Length > 8000);
                columns.Add(column);
            }
            writer.Columns(columns);
            foreach (var row in rows)
            {
                for (var i = 0; i < row.Length; i++) row[i] = TdsWriter.Convert(columns[i].Kind, row[i]);
                writer.Row(columns, row);
            }
            return rows.Count;
        }

        private static ColumnKind? Kind(string declared)
        {
            switch (declared.ToLowerInvariant())
            {
                case "tinyint": return ColumnKind.TinyInt;
                case "smallint": return ColumnKind.SmallInt;
                case "int": return ColumnKind.Int;
                case "bigint": return ColumnKind.BigInt;
                case "bit": return ColumnKind.Bit;
                case "float": case "real": return ColumnKind.Float;
                // money and smallmoney go out as decimal, date with the datetime type and time as
                // text, whereas SQL Server sends each of these with its own TDS type.
                case "decimal": case "numeric": case "money": case "smallmoney": return ColumnKind.Decimal;
                case "date": case "datetime": case "datetime2": case "smalldatetime": return ColumnKind.DateTime;
                case "uniqueidentifier": return ColumnKind.Guid;
                case "binary": case "varbinary": case "image": return ColumnKind.VarBinary;
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "time": return ColumnKind.NVarChar;
                default: return null;
            }
        }

        /// <summary>The kind of an expression column, from its values; dates and GUIDs in the text forms the stand-in stores.</summary>
        private static ColumnKind Kind(List<object> values)
        {
            if (values.Count > 0 && values.All(v => v is string s && StoredDate.IsMatch(s))) return ColumnKind.DateTime;
            if (values.Count > 0 && values.All(v => v is string s && s.Length == 36 && Guid.TryParse(s, out _))) return ColumnKind.Guid;
            if (values.All(v => v is long)) return ColumnKind.Int;
            if (values.All(v => v is long || v is double)) return ColumnKind.Float;
            return values.Any(v => v is byte[]) ? ColumnKind.VarBinary : ColumnKind.NVarChar;
        }
    }

    public static class Errors
    {
        private static readonly (Regex Pattern, int Number, string Text)[] Map =
        {
            (new Regex("^no such table: (?:\\w+\\.)?(.+)$"), 208, "Invalid object name '{0}'."),
            (new Regex("^no such column: (.+)$"), 207, "Invalid column name '{0}'."),
            (new Regex("^near \"(.+)\": syntax error$"), 102, "Incorrect syntax near '{0}'."),
            (new Regex("^table \"?(.+?)\"? already exists$"), 2714, "There is already an object named '{0}' in the database."),
            (new Regex("^UNIQUE constraint failed: (\\w+)"), 2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key in object 'dbo.{0}'."),
            (new Regex("^NOT NULL constraint failed: (.+)$"), 515, "Cannot insert the value NULL into column '{0}'; column does not allow nulls."),
            (new Regex("^(?:table .+ has \\d+ columns but \\d+ values were supplied|\\d+ values for \\d+ columns)$"), 213, "Column name or number of supplied values does not match table definition."),
            (new Regex("^no such function: (.+)$"), 195, "'{0}' is not a recognized built-in function name."),
            (new Regex("^incomplete input$"), 102, "Incorrect syntax near the end of the statement."),
        };

        public static SqlError From(SqliteException error)
        {
            var text = Regex.Match(error.Message, "'(.*)'").Groups[1].Value;
            foreach (var (pattern, number, format) in Map)
            {
                var match = pattern.Match(text);
                if (match.Success) return new SqlError(number, string.Format(format, match.Groups.Count > 1 ? match.Groups[1].Value.Trim('"') : ""));
            }
            // An SQLite error with no matching entry goes out as number 50000 with SQLite's own
            // text, where SQL Server would give its own error number and message.
            return new SqlError(50000, text == "" ? error.Message : text);
        }
    }
}
