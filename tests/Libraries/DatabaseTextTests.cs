/*
 * Checks the SQL text that KeyValuePairBuilder writes, the CSV export of a DataTable, and
 * EntityItem's rule for when to run its create and update steps. None of these tests opens a
 * connection. The builder and the export work on strings and streams, and the entity is driven
 * with null connections that its overrides ignore.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Utilities.Database;
using Xunit;

namespace Storage.Tests.Libraries
{
    public class DatabaseTextTests
    {
        [Fact]
        public void InsertTextNamesEachColumnAndQuotesValues()
        {
            var text = new KeyValuePairBuilder()
                .add("id", 7).addString("name", "O'Neil").addBit("ok", true).add("note", null)
                .BuildInsertString("talerts");
            // The insert text qualifies the table with dbo. and doubles the apostrophe inside the
            // quoted string. It writes true as 1 and a null value as a bare null.
            Assert.Equal("INSERT INTO dbo.talerts (id, name, ok, note) VALUES (7, 'O''Neil', 1, null)", text);
        }

        [Fact]
        public void UpdateTextSetsEachColumnOfOneRow()
        {
            var text = new KeyValuePairBuilder()
                .addString<int>("count", 0, true).addString("name", "x")
                .BuildUpdateString("talerts", "id", 3);
            Assert.Equal("UPDATE talerts SET count=null, name='x' WHERE id = 3", text);
        }

        [Fact]
        public void CsvExportMapsHeadersFormatsNumbersAndStopsWhenTold()
        {
            var table = new DataTable();
            table.Columns.Add("a", typeof(double));
            table.Columns.Add("b", typeof(string));
            table.Rows.Add(1.5, "x");
            table.Rows.Add(2.25, System.DBNull.Value);
            table.Rows.Add(3.0, "never");
            var stream = new MemoryStream();
            // Only column a is renamed in the header. The "0.0" format keeps one fraction digit,
            // so 2.25 comes out as 2.3 and DBNull as an empty field. With row < 3, the row holding
            // "never" is not written.
            DataExport.Get().ToCSV(table, null, new StreamWriter(stream),
                new Dictionary<string, string> { { "a", "Alpha" } }, "0.0", row => row < 3);
            // Lines are split on '\n' and their '\r' is trimmed, so the check holds for either
            // line ending.
            var lines = System.Text.Encoding.UTF8.GetString(stream.ToArray()).TrimEnd().Split('\n');
            Assert.Equal(new[] { "Alpha,b", "1.5,x", "2.3," }, System.Array.ConvertAll(lines, l => l.TrimEnd('\r')));
        }

        [Fact]
        public void EntityCreatesOnlyWhenNewAndUpdatesOnlyWhenChanged()
        {
            var entity = new CountingEntity();
            // An update before any create does nothing, and the second create is skipped once the
            // entity is stored.
            entity.DoUpdate(null);
            entity.DoCreate(null);
            entity.DoCreate(null);
            Assert.Equal((1, 0), (entity.Creates, entity.Updates));
            Assert.True(entity.StoredInDatabase);
            // Marking the entity changed lets exactly one of the next two updates run.
            entity.Change();
            entity.DoUpdate(null);
            entity.DoUpdate(null);
            Assert.Equal((1, 1), (entity.Creates, entity.Updates));
        }

        private class CountingEntity : EntityItem
        {
            public int Creates, Updates;
            public override List<string> FieldNames { get { return new List<string>(); } }
            public override int ID { get; protected set; }
            public override string IDFieldName { get { return "id"; } }
            public override string TableName { get { return "t"; } }
            public override DatabaseItemStatus DatabaseStatus { get; protected set; }
            public void Change() { DatabaseStatus = DatabaseItemStatus.Update; }
            protected override void CreateImpl(SqlConnection sqlConnection) { Creates++; }
            protected override void UpdateImpl(SqlConnection sqlConnection) { Updates++; }
        }
    }
}
