/*
 * Collects column/value-text pairs in insertion order and turns them into INSERT or UPDATE
 * statement text. The add method stores a value's text unquoted, while addString and q put text in
 * single quotes. A null value becomes the unquoted null literal. Build, BuildInsertString and
 * BuildUpdateString all read the same list, which is never cleared.
 */
using System.Collections.Generic;
using System.Linq;

namespace Utilities.Database
{
    public class KeyValuePairBuilder
    {
        /// <summary>
        /// Ordered pairs; adding the same key twice keeps both entries.
        /// </summary>
        private IList<KeyValuePair<string, string>> _Data;
        public KeyValuePairBuilder()
        {
            _Data = new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Keys and values are joined in the same order, so the Nth column matches the Nth value.
        /// The first format argument is "table (a, b)" and the second is the value list.
        /// </summary>
        public static string InsertIntoTableQuery(string tableName, IList<KeyValuePair<string, string>> items)
        {
            IList<string> keyList = new List<string>();
            IList<string> valueList = new List<string>();
            
            foreach (var data in items)
            {
                keyList.Add(data.Key);
                valueList.Add(data.Value);
            }

            string keys = string.Join(Constants.FIELD_JOIN_STRING, keyList.ToArray());
            string values = string.Join(Constants.FIELD_JOIN_STRING, valueList.ToArray());

            return string.Format(Storage.Terms.Resources.DatabaseStrings.INSERT_VALUES_TO_A_TABLE, tableName + " (" + keys + ")", values);
        }

        /// <summary>
        /// For example, items (Name,'x') and (Age,3) with whereKey Id and whereValue 7 give "UPDATE
        /// T SET Name='x', Age=3 WHERE Id = 7".
        /// </summary>
        public static string UpdateTableQuery(string tableName, IList<KeyValuePair<string, string>> items, string whereKey,
                                              string whereValue)
        {
            IList<string> joins = new List<string>();
            foreach (var item in items)
            {
                joins.Add(item.Key + "=" + item.Value);
            }

            string updates = string.Join(Constants.FIELD_JOIN_STRING, joins.ToArray());
            
            return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", tableName, updates, whereKey, whereValue);
        }

        public KeyValuePairBuilder add(string key, object value)
        {
            // The value's text goes into the SQL as-is, which suits numbers and already quoted
            // text.
            string query = value != null ? value.ToString() : Constants.NULL_VALUE_IN_DB;
            var data = new KeyValuePair<string, string>(key, query);
            _Data.Add(data);
            return this;
        }

        public KeyValuePairBuilder addBit(string key, bool value)
        {
            // Booleans are stored as the digits 1 and 0.
            string query = value ? "1" : "0";
            var data = new KeyValuePair<string, string>(key, query);
            _Data.Add(data);
            return this;

        }

        /// <summary>
        /// Adds the string to the query.  If default as null is set to true
        /// and the value is the default, it will instead submit a null
        /// value in the query
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="defaultAsNull"></param>
        /// <returns></returns>
        public KeyValuePairBuilder addString<T>(string key, object value, bool defaultAsNull) where T : struct
        {
            var val = value;
            // The value is compared with the boxed default of T; for example, addString<int>("n",
            // 0, true) stores null, and any other int is quoted.
            if (defaultAsNull && Equals(value, default(T)))
            {
                val = null;
            }
            return add(key, q(val));
        }

        public KeyValuePairBuilder addString(string key, object value)
        {
            return add(key, q(value));
        }

        /// <summary>
        /// Returns the keyValuePairs that have been added.
        /// </summary>
        /// <returns></returns>
        public IList<KeyValuePair<string, string>> Build()
        {
            // Returns the internal list itself, so later adds also show up in it.
            return _Data;
        }

        public string BuildInsertString(string tableName)
        {
            var query = InsertIntoTableQuery(tableName, _Data);
            return query;
        }

        public string BuildUpdateString(string tablename, string IdKey, int IdValue)
        {
            var query = UpdateTableQuery(tablename, _Data, IdKey, IdValue.ToString());
            return query;
        }

        /// <summary>
        /// Wraps the text in single quotes and doubles any quote inside it: O'Neil becomes
        /// 'O''Neil'.
        /// </summary>
        internal static string q(object needsQuote)
        {
            if (needsQuote == null)
                return Constants.NULL_VALUE_IN_DB;
            return "'" + needsQuote.ToString().Replace("'", "''") + "'";
        }
    }
}
