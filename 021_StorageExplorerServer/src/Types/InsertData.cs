/*
 * Collects column/value pairs in the order they are added and turns them into one insert statement
 * for a single table, which the parent executable then runs. Each value is turned into a string
 * when it is added. RunInsertQuery builds and sends the statement only when at least one pair
 * exists, and it returns the column names either way.
 */
namespace StorageExplorerServer.Types {
    using System.Collections.Generic;
    using Storage.Terms.Resources;
    using System.Linq;

    public class InsertData : QueryBuilder {
        private IList<KeyValuePair<string, string>> _Data;

        /// <summary>
        /// Created on first use, so that Build, add and the query methods all share one list even
        /// before anything is added.
        /// </summary>
        private IList<KeyValuePair<string, string>> Data {
            get {
                if (_Data == null) {
                    _Data = new List<KeyValuePair<string, string>>();
                }
                return _Data;
            }
        }

        public InsertData(QueryExecutable parentClass, string tableName) : base(parentClass, tableName) {
        }

        public IList<KeyValuePair<string, string>> Build() {
            return Data;
        }

        public InsertData add(string key, object value) {
            // A null value is stored as the bare text null, so add("age", null) still puts the age
            // column into the statement.
            string strValue = value != null ? value.ToString() : "null";

            KeyValuePair<string, string> kvp = new KeyValuePair<string, string>(key, strValue);
            Data.Add(kvp);

            return this;
        }

        public InsertData addString(string key, object value) {
            // The value goes through ServerConstants.q, and the result is then stored like any
            // other value.
            return add(key, ServerConstants.q(value));
        }

        public string InsertIntoTableQuery() {
            IList<string> keys = new List<string>();
            IList<string> values = new List<string>();

            // The keys and values are split into two parallel lists in the same order, so the Nth
            // column lines up with the Nth value. For example, the pairs (id, 1) and (n, 2) give
            // "id, n" and "1, 2".
            foreach (KeyValuePair<string, string> kvp in Data) {
                keys.Add(kvp.Key);
                values.Add(kvp.Value);
            }

            string joinedKeys = string.Join(", ", keys.ToArray());
            string joinedValues = string.Join(", ", values.ToArray());

            string result = string.Format(DatabaseStrings.INSERT_VALUES_TO_A_TABLE, TableName, joinedKeys, joinedValues);

            DebugLogger.Debug("Generated Insert Statement: \"{0}\"", result);

            return result;
        }

        public IEnumerable<string> RunInsertQuery() {
            if (Data.Count != 0) {
                Parent.RunUpdateCmd(InsertIntoTableQuery());
            }
            // LINQ Select is deferred, so the returned names are read from the live list and will
            // include pairs added after this call.
            return Data.Select<KeyValuePair<string, string>, string>(kvp => { return kvp.Key; });
        }
    }
}
