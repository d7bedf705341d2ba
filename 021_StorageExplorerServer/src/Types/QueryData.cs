/*
 * Builds a SELECT statement over one table from a list of fields and a single chain of equality
 * conditions, then runs it through the parent executable as a DataTable. The WHERE text builds up
 * in one string. Where must come first and may be called only once, and And/Or then append to it
 * in call order. String arguments pass through ServerConstants.q, while ints are written as their
 * digits.
 */
namespace StorageExplorerServer.Types {
    using System.Data;
    using System.Collections.Generic;

    public class QueryData : QueryBuilder {
        private List<string> _Fields;

        /// <summary>
        /// Stays null until Where is called and is formatted straight into the query, so an empty
        /// value means no filter.
        /// </summary>
        private string WhereString {
            get;
            set;
        }

        /// <summary>
        /// Created on first use. Calling clearFields and then addFields lets a caller replace the
        /// selection on the same builder.
        /// </summary>
        internal List<string> Fields {
            get {
                if (_Fields == null) {
                    _Fields = new List<string>();
                }
                return _Fields;
            }
        }

        public QueryData(QueryExecutable parentClass, string tableName) : base(parentClass, tableName) {
        }

        public QueryData(QueryExecutable parentClass, string tableName, params string[] fields) : this(parentClass, tableName) {
            addFields(fields);
        }

        public QueryData Where(string field, string data) {
            return WhereImpl(field, ServerConstants.q(data));
        }

        public QueryData Where(string field, int data) {
            return WhereImpl(field, data.ToString());
        }

        public QueryData And(string field, string data) {
            return AndImpl(field, ServerConstants.q(data));
        }

        public QueryData And(string field, int data) {
            return AndImpl(field, data.ToString());
        }

        public QueryData Or(string field, int data) {
            return OrImpl(field, data.ToString());
        }

        public QueryData Or(string field, string data) {
            return OrImpl(field, ServerConstants.q(data));
        }

        public QueryData clearFields() {
            Fields.Clear();
            return this;
        }

        public QueryData addFields(params string[] fields) {
            Fields.AddRange(fields);
            return this;
        }

        public string QueryString() {
            string fields = string.Join(", ", Fields.ToArray());

            // For example, fields id and n on table T after Where("id", 5).And("n", 3) give
            // "SELECT id, n FROM T WHERE id = 5 AND n = 3". Without a Where call, a trailing space
            // is left after the table name.
            return string.Format("SELECT {0} FROM {1} {2}", fields, TableName, WhereString);
        }

        public DataTable RunQuery() {
            // An empty field list would produce "SELECT  FROM ...", so the query is refused before
            // it reaches the parent.
            if (Fields.Count == 0) {
                throw new System.InvalidOperationException();
            }

            return Parent.RunDataTableQuery(QueryString());
        }

        private QueryData WhereImpl(string field, string data) {
            // A second Where throws instead of overwriting the clause. The clause can only be
            // extended with And or Or.
            if (!string.IsNullOrEmpty(WhereString)) {
                throw new System.InvalidOperationException();
            }

            WhereString = string.Format("WHERE {0} = {1}", field, data);
            return this;
        }

        private QueryData AndImpl(string field, string data) {
            if (string.IsNullOrEmpty(WhereString)) {
                throw new System.InvalidOperationException();
            }

            // Conditions are appended with no parentheses, so Where(a).Or(b).And(c) reads "a OR b
            // AND c". SQL precedence, not call order, then decides how they group.
            WhereString = string.Format("{0} AND {1} = {2}", WhereString, field, data);
            return this;
        }

        private QueryData OrImpl(string field, string data) {
            if (string.IsNullOrEmpty(WhereString)) {
                throw new System.InvalidOperationException();
            }

            WhereString = string.Format("{0} OR {1} = {2}", WhereString, field, data);
            return this;
        }
    }
}
