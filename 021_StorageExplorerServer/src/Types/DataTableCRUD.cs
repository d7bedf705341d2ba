/*
 * Finds or creates one row in a table and remembers its integer id, building the insert, update
 * and query helpers on first use over the shared QueryOn executor. RunQuery queries first; if a
 * row comes back it runs the update, otherwise it inserts and queries again to read the new id.
 * Once IdentifierValue is set, later RunQuery calls return at once.
 */
using System;
using System.Data;

namespace StorageExplorerServer.Types
{
    public class DataTableCRUD
    {
        public String TableName { get; private set; }
        public String IDField { get; private set; }
        private QueryExecutable QueryOn { get; set; }
        InsertData _Creater = null;
        private UpdateData _Updater = null;
        private  QueryData _Querier = null;
        /// <summary>
        /// Stays null until RunQuery has found a row; if the query after an insert still finds
        /// none, the next RunQuery call tries again.
        /// </summary>
        private int? IdentifierValue { get; set; }
        public InsertData Creater {
            get {
                if (_Creater == null) { _Creater = new InsertData(QueryOn, TableName); }
                return _Creater;
            }
        }
        private UpdateData Updater
        {
            get
            {
                // Runs its own query to get the id and keeps that id from then on; with no row,
                // GetValueOrDefault gives 0.
                if (_Updater == null) { _Updater = new UpdateData(QueryOn, TableName, RunQueryImpl().GetValueOrDefault()); }
                return _Updater;
            }
        }
        public QueryData Querier 
        { 
            get 
            {
                if (_Querier == null) { _Querier = new QueryData(QueryOn, TableName); }
                return _Querier; 
            }
        }

        public void RunQuery()
        {
            if (IdentifierValue.HasValue)
            {
                return;
            }
            var result = RunQueryImpl();
            if (result.HasValue)
            {
                RunUpdate();
            }
            else
            {
                RunInsert();
                result = RunQueryImpl();
            }
            IdentifierValue = result;
        }

        private int? RunQueryImpl()
        {
            DataTable QueryTable = Querier.RunQuery();
            if (QueryTable.Rows.Count > 0)
            {
                // Only the first row is read; the cast throws if the column holds DBNull or a
                // non-int value.
                var result = (int?)QueryTable.Rows[0][IDField];
                return result;
            }
            return default(int?);
        }

        public void RunUpdate()
        {
            Updater.RunUpdateQuery();
        }

        public void RunInsert()
        {
            Creater.RunInsertQuery();
        }

        public DataTableCRUD(QueryExecutable parentClass, string tableName, string idField)
        {
            QueryOn = parentClass;
            TableName = tableName;
            IDField = idField;
        }
    }
}
