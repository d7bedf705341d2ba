/*
 * Collects changed column values for one row and turns them into a single UPDATE statement. add
 * records a field only when old and new values differ by object.Equals, keeping the new value as
 * text. RunUpdateQuery sends the statement through Parent only if something was recorded, and
 * returns the changed field names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;
using Utilities;

namespace StorageExplorerServer.Types
{
    public class UpdateData: QueryBuilder
    {
        internal int IdFieldValue { get; private set; }

        private IList<KeyValuePair<string, string>> _Data;

        private IList<KeyValuePair<string, string>> Data
        {
            get
            {
                if (_Data == null) { _Data = new List<KeyValuePair<string, string>>(); }
                return _Data;
            }
        }
            

        public UpdateData(QueryExecutable parentClass, string tableName, int idFieldValue)
            :base(parentClass, tableName)
        {
            IdFieldValue = idFieldValue;
        }

        public UpdateData add(string fieldName, object oldvalue, object newValue)
        {
            // Two nulls compare equal, so they add nothing; adding the same field twice yields two
            // assignments to that column.
            if (!object.Equals(oldvalue, newValue))
            {
                DebugLogger.Debug("Value changed for field \"{0}\":  {1} => {2}", fieldName, oldvalue, newValue);
                // A null new value becomes the text null, so the column is set to SQL NULL.
                var ValueToAdd = newValue != null ? newValue.ToString() : "null";
                var PairToAdd = new KeyValuePair<string, string>(fieldName, ValueToAdd);
                Data.Add(PairToAdd);
            }
            return this;
        }

        public UpdateData addString(string fieldName, object oldvalue, object newValue)
        {
            return add(fieldName, ServerConstants.q(oldvalue), ServerConstants.q(newValue));
        }

        

        private String UpdateTableQuery()
        {
            IList<string> FieldCombos = new List<string>();
            foreach (var Pair in Data)
            {
                FieldCombos.Add(string.Format("{0} = {1}", Pair.Key, Pair.Value));
            }
            {
                string Assignments = string.Join(", ", FieldCombos.ToArray());
                
                // The id column comes from InsertDatabaseData.GetIdFieldForTableName, not from any
                // id field name the caller holds.
                string WhereStatement = string.Format("WHERE {0} = {1}",
                        InsertDatabaseData.GetIdFieldForTableName(TableName),
                        IdFieldValue);

                // Example: table T, id 7 and entries ("Name", "'x'") and ("Size", "5") give
                // "UPDATE T SET Name = 'x', Size = 5 WHERE <id column> = 7".
                return string.Format("UPDATE {0} SET {1} {2}", TableName, Assignments, WhereStatement);
            }
        }

        

        public IEnumerable<string> RunUpdateQuery()
        {
            if (Data.Count != 0)
            {
                Parent.RunUpdateCmd(UpdateTableQuery());
            }
            // The Select is deferred, so enumerating it later also lists fields added after this
            // call.
            return Data.Select(kvp => kvp.Key);
        }



    }
}
