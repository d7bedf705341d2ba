// Stands in for SQL Server's execution of a login's requests: batches and RPC calls, variables and control flow,
// the current database (USE), @@IDENTITY/@@ROWCOUNT, result sets typed from the declared columns, RAISERROR, and errors.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    public class Session : IDisposable
    {
        private class Scope
        {
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
            public readonly Dictionary<string, string> Types = new Dictionary<string, string>();
            public readonly List<string> Tables = new List<string>();
        }

        private class Jump : Exception
        {
            public readonly string Kind, Label;
            public Jump(string kind, string label) { Kind = kind; Label = label; }
        }

        private static readonly object Default = new object();
        private readonly TdsServer _server;
        private readonly int _spid;
        private readonly Dictionary<string, SqliteConnection> _connections = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<SqliteConnection, HashSet<string>> _attached = new Dictionary<SqliteConnection, HashSet<string>>();
        private object _identity;
        private long _rowCount;
        private string _loginDatabase = "master";

        public Session(TdsServer server, string login, int spid)
        {
            _server = server;
            _spid = spid;
            Login = login;
        }

        public string Login { get; }
        public string Database { get; private set; } = "master";
        public Catalog Catalog => _server.Catalog;
        public string ServerName => _server.Name;
        public string InstanceName => _server.Settings.InstanceName;
        public Settings Settings => _server.Settings;
        public TdsServer Server => _server;

        public SqliteConnection Connection(string database)
        {
            SqliteConnection connection;
            if (!_connections.TryGetValue(database, out connection))
            {
                connection = Catalog.Connect(database, this);
                _connections[database] = connection;
                _attached[connection] = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            }
            return connection;
        }

        private SqliteConnection Current => Connection(Database);

        public void Dispose()
        {
            foreach (var connection in _connections.Values) connection.Dispose();
        }

        /// <summary>Attaches another database to the current connection for a three-part name; gives its schema name.</summary>
        public string Attach(string database)
        {
            var name = Catalog.Canonical(database) ?? throw new SqlError(911, string.Format("Database '{0}' does not exist. Make sure that the name is entered correctly.", database));
            var attached = _attached[Current];
            if (attached.Add(name))
                Catalog.Run(Current, "ATTACH DATABASE @path AS " + Translator.Quote(name), "@path", Catalog.PathOf(name));
            return name;
        }

        /// <summary>The reset that a pooled connection asks for: back to the login's database, no identity.</summary>
        public void Reset(TdsWriter writer)
        {
            if (!Database.Equals(_loginDatabase, StringComparison.OrdinalIgnoreCase)) Use(_loginDatabase, writer);
            _identity = null;
            _rowCount = 0;
        }

        public void Use(string database, TdsWriter writer, bool login = false)
        {
            var name = Catalog.Canonical(database);
            if (name == null)
                throw login
                    ? new SqlError(4060, string.Format("Cannot open database \"{0}\" requested by the login. The login failed.", database), 11)
                    : new SqlError(911, string.Format("Database '{0}' does not exist. Make sure that the name is entered correctly.", database));
            writer.EnvChange(1, name, Database);
            writer.Message(new SqlError(5701, string.Format("Changed database context to '{0}'.", name), 0));
            Database = name;
            if (login) _loginDatabase = name;
        }

        public void ExecuteBatch(string text, TdsWriter writer)
        {
            var scope = new Scope();
            try
            {
                RunList(Parser.Parse(text), scope, writer);
            }
            catch (Jump jump) when (jump.Kind == "RETURN") { }
            catch (Jump jump)
            {
                writer.Message(jump.Kind == "GOTO"
                    ? new SqlError(133, string.Format("A GOTO statement references the label '{0}' but the label has not been declared.", jump.Label), 15)
                    : new SqlError(135, "Cannot use a BREAK or CONTINUE statement outside the scope of a WHILE statement.", 15));
            }
            catch (SqlError error)
            {
                writer.Message(error, error.Data["line"] as int? ?? 1);
            }
            finally
            {
                Drop(scope);
            }
            writer.Done(0);
        }

        public void ExecuteRpc(string name, List<Param> parameters, TdsWriter writer)
        {
            writer.InProcedure = true;
            try
            {
                foreach (var parameter in parameters) parameter.Value = Normalize(parameter.Value);
                writer.ReturnStatus(Call(name, parameters, writer));
                for (var i = 0; i < parameters.Count; i++)
                    if (parameters[i].Output)
                        writer.ReturnValue((ushort)i, parameters[i].Name, parameters[i].Type, TdsWriter.Convert(parameters[i].Type.Kind, parameters[i].Value));
            }
            catch (SqlError error)
            {
                writer.Message(error, error.Data["line"] as int? ?? 1);
            }
            catch (SqliteException error)
            {
                writer.Message(Errors.From(error));
            }
            writer.Done(0, 0, 0, 0xFE);
        }

        private void Drop(Scope scope)
        {
            foreach (var table in scope.Tables) Catalog.Run(Current, "DROP TABLE IF EXISTS temp." + Translator.Quote(table));
        }

        private void RunList(List<Statement> statements, Scope scope, TdsWriter writer)
        {
            for (var i = 0; i < statements.Count; i++)
            {
                try
                {
                    Run(statements[i], scope, writer);
                }
                catch (Jump jump) when (jump.Kind == "GOTO")
                {
                    var target = statements.FindIndex(s => s is LabelStatement label && label.Label.Equals(jump.Label, StringComparison.OrdinalIgnoreCase));
                    if (target < 0) throw;
                    i = target;
                }
            }
        }

        private void Run(Statement statement, Scope scope, TdsWriter writer)
        {
            try
            {
                switch (statement)
                {
                    case UseStatement use:
                        Use(use.Database, writer);
                        break;
                    case DeclareStatement declare:
                        Declare(declare, scope);
                        break;
                    case SetStatement set:
                        Assign(scope, set.Name, Evaluate(set.Value, scope));
                        _rowCount = 1;
                        break;
                    case IfStatement test:
                        if (Test(test.Condition, scope)) Run(test.Then, scope, writer);
                        else if (test.Else != null) Run(test.Else, scope, writer);
                        break;
                    case WhileStatement loop:
                        while (Test(loop.Condition, scope))
                        {
                            try { Run(loop.Body, scope, writer); }
                            catch (Jump jump) when (jump.Kind == "BREAK") { break; }
                            catch (Jump jump) when (jump.Kind == "CONTINUE") { }
                        }
                        break;
                    case BlockStatement block:
                        RunList(block.Body, scope, writer);
                        break;
                    case ExecStatement exec:
                        Exec(exec, scope, writer);
                        break;
                    case JumpStatement jump when jump.Kind == "PRINT":
                        writer.Message(new SqlError(0, Convert.ToString(Evaluate(jump.Value, scope)), 0));
                        break;
                    case JumpStatement jump:
                        throw new Jump(jump.Kind, jump.Label);
                    case SqlStatement sql when sql.Tokens[0].Is("RAISERROR"):
                        Raise(sql.Tokens, scope, writer, statement.Line);
                        break;
                    case SqlStatement sql:
                        RunSql(sql.Tokens, scope, writer);
                        break;
                }
            }
            catch (SqlError error) when (!error.Data.Contains("line"))
            {
                error.Data["line"] = statement.Line;
                throw;
            }
            catch (SqliteException error)
            {
                var translated = Errors.From(error);
                translated.Data["line"] = statement.Line;
                throw translated;
            }
        }

        private void Declare(DeclareStatement declare, Scope scope)
        {
            var name = declare.Name.ToLowerInvariant();
            if (declare.TableColumns != null)
            {
                using (var command = Execute(Translator.TableVariable(name, declare.TableColumns, this), scope)) command.ExecuteNonQuery();
                scope.Tables.Add(name);
                return;
            }
            scope.Types[name] = declare.Type[0].Text;
            scope.Values[name] = null;
            if (declare.Value != null) Assign(scope, name, Evaluate(declare.Value, scope));
        }

        private static void Assign(Scope scope, string name, object value)
        {
            name = name.ToLowerInvariant();
            string type;
            if (!scope.Types.TryGetValue(name, out type)) throw Undeclared(name);
            scope.Values[name] = Coerce(type, value);
        }

        private static SqlError Undeclared(string name) => new SqlError(137, string.Format("Must declare the scalar variable \"{0}\".", name));

        /// <summary>A value as SQLite takes it (long, double, string, byte[] or null), in the variable's T-SQL type.</summary>
        private static object Coerce(string type, object value)
        {
            value = Normalize(value);
            if (value == null || value is byte[]) return value;
            switch (type.ToLowerInvariant())
            {
                case "bit": case "tinyint": case "smallint": case "int": case "bigint":
                    return Convert.ToInt64(value is double d ? Math.Truncate(d) : value, System.Globalization.CultureInfo.InvariantCulture);
                case "float": case "real": case "decimal": case "numeric": case "money":
                    return Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                case "datetime": case "datetime2": case "smalldatetime": case "date":
                    return TdsWriter.DateText(TdsWriter.ParseDate(value.ToString()));
                case "uniqueidentifier":
                    return Guid.Parse(value.ToString()).ToString().ToUpperInvariant();
                default:
                    return TdsWriter.Convert(ColumnKind.NVarChar, value);
            }
        }

        public static object Normalize(object value)
        {
            switch (value)
            {
                case null: case DBNull _: return null;
                case bool flag: return flag ? 1L : 0L;
                case decimal number: return (double)number;
                case DateTime date: return TdsWriter.DateText(date);
                case Guid guid: return guid.ToString().ToUpperInvariant();
                case int number: return (long)number;
                default: return value;
            }
        }

        private object Evaluate(List<Token> expression, Scope scope)
        {
            var translation = Translator.Statement(expression, this, scope.Tables);
            translation.Sql = "SELECT " + translation.Sql;
            using (var command = Execute(translation, scope)) return Normalize(command.ExecuteScalar());
        }

        private bool Test(List<Token> condition, Scope scope)
        {
            var translation = Translator.Statement(condition, this, scope.Tables);
            translation.Sql = "SELECT CASE WHEN " + translation.Sql + " THEN 1 ELSE 0 END";
            using (var command = Execute(translation, scope)) return Convert.ToInt64(command.ExecuteScalar()) == 1;
        }

        /// <summary>A command for the translated text on the current connection, its variables bound as parameters.</summary>
        private SqliteCommand Execute(Translation translation, Scope scope)
        {
            var connection = Current;
            foreach (var view in translation.SystemTables) Catalog.Fill(connection, view, this);
            var command = connection.CreateCommand();
            command.CommandText = translation.Sql;
            foreach (var name in translation.Variables)
            {
                object value;
                if (name.StartsWith("@@")) value = Global(name);
                else if (!scope.Values.TryGetValue(name, out value)) throw Undeclared(name);
                command.Parameters.AddWithValue(name.StartsWith("@@") ? "@__" + name.Substring(2) : name, value ?? DBNull.Value);
            }
            return command;
        }

        private object Global(string name)
        {
            switch (name)
            {
                case "@@identity": return _identity;
                case "@@rowcount": return _rowCount;
                case "@@error": case "@@trancount": return 0L;
                case "@@version": return Catalog.VersionText;
                case "@@servername": return ServerName;
                case "@@servicename": return InstanceName == "" ? "MSSQLSERVER" : InstanceName;
                case "@@spid": return (long)_spid;
                case "@@language": return "us_english";
                default: throw Undeclared(name);
            }
        }

        private void RunSql(List<Token> tokens, Scope scope, TdsWriter writer)
        {
            var verb = tokens[0].Text.ToUpperInvariant();
            if (tokens.Count > 2 && tokens[1].Is("DATABASE"))
            {
                Catalog.Change(verb, tokens[2].Text, tokens.Skip(3).ToList(), this);
                if (verb == "DROP" && _connections.TryGetValue(tokens[2].Text, out var dropped))
                {
                    _connections.Remove(tokens[2].Text);
                    dropped.Dispose();
                }
                writer.StatementDone(0, 0, 0);
                return;
            }
            if (tokens.Count > 1 && new[] { "PROCEDURE", "PROC", "FUNCTION", "TRIGGER" }.Any(tokens[1].Is))
                throw new SqlError(50000, string.Format("The stand-in does not keep user procedures, functions or triggers ({0} {1}).", verb, tokens[1].Text));
            var from = tokens.FindIndex(t => t.Is("FROM"));
            if (verb == "DELETE" && from > 1) tokens = tokens.Take(1).Concat(tokens.Skip(from)).ToList();
            if (verb == "TRUNCATE") tokens = new[] { new Token { Kind = TokenKind.Word, Text = "DELETE" }, new Token { Kind = TokenKind.Word, Text = "FROM" } }.Concat(tokens.Skip(2)).ToList();
            var command = Execute(Translator.Statement(tokens, this, scope.Tables), scope);
            long count;
            using (command)
            using (var reader = command.ExecuteReader())
            {
                if (reader.FieldCount > 0)
                {
                    count = Results.Send(reader, writer);
                    _rowCount = count;
                    writer.StatementDone(TdsWriter.DoneCount, TdsWriter.CmdSelect, count);
                    return;
                }
                count = Math.Max(reader.RecordsAffected, 0);
            }
            _rowCount = count;
            var code = verb == "INSERT" ? TdsWriter.CmdInsert : verb == "UPDATE" ? TdsWriter.CmdUpdate : verb == "DELETE" ? TdsWriter.CmdDelete : (ushort)0;
            if (code == TdsWriter.CmdInsert && count > 0)
                using (var identity = Current.CreateCommand())
                {
                    identity.CommandText = "SELECT last_insert_rowid()";
                    _identity = identity.ExecuteScalar();
                }
            writer.StatementDone(code == 0 ? (ushort)0 : TdsWriter.DoneCount, code, count);
        }

        /// <summary>RAISERROR (message, severity, state [, argument …]) [WITH LOG]: the message goes back and the batch goes on.</summary>
        private void Raise(List<Token> tokens, Scope scope, TdsWriter writer, int line)
        {
            if (tokens.Count < 2 || !tokens[1].IsSymbol("(")) throw Lexer.Syntax("Incorrect syntax near 'RAISERROR'.");
            var close = Translator.Close(tokens, 1);
            var values = Translator.Split(tokens, 2, close).Select(argument => Evaluate(argument, scope)).ToArray();
            if (values.Length < 3) throw Lexer.Syntax("Incorrect syntax near ')'.");
            var log = tokens.Skip(close + 1).Any(t => t.Is("LOG"));
            writer.Message(Alerts.Raise(this, values[0], Convert.ToInt64(values[1]), Convert.ToInt64(values[2]), values.Skip(3).ToArray(), log), line);
        }

        private void Exec(ExecStatement exec, Scope scope, TdsWriter writer)
        {
            var arguments = new List<Param>();
            foreach (var argument in exec.Arguments)
            {
                var value = Argument(argument.Value, scope);
                if (value != Default) arguments.Add(new Param { Name = argument.Name, Value = value, Output = argument.Output });
            }
            var status = Call(exec.Name[exec.Name.Count - 1], arguments, writer);
            foreach (var pair in exec.Arguments.Where(a => a.Output && a.Value[0].Kind == TokenKind.Variable)
                .Join(arguments, a => a.Name, p => p.Name, (a, p) => new { a, p }))
                Assign(scope, pair.a.Value[0].Text, pair.p.Value);
            if (exec.Status != null) Assign(scope, exec.Status, (long)status);
        }

        private object Argument(List<Token> value, Scope scope)
        {
            var token = value[value.Count - 1];
            var sign = value.Count > 1 ? "-" : "";
            switch (token.Kind)
            {
                case TokenKind.Variable:
                    var name = token.Text.ToLowerInvariant();
                    object stored;
                    if (name.StartsWith("@@")) return Global(name);
                    if (!scope.Values.TryGetValue(name, out stored)) throw Undeclared(token.Text);
                    return stored;
                case TokenKind.Number:
                    long whole;
                    return long.TryParse(sign + token.Text, out whole) ? whole : (object)double.Parse(sign + token.Text, System.Globalization.CultureInfo.InvariantCulture);
                case TokenKind.Word when token.Is("NULL"):
                    return null;
                case TokenKind.Word when token.Is("DEFAULT"):
                    return Default;
                default:
                    return token.Text;
            }
        }

        private int Call(string name, List<Param> arguments, TdsWriter writer)
        {
            name = name.Substring(name.LastIndexOf('.') + 1).Trim('[', ']');
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                ExecuteSql(arguments, writer);
                return 0;
            }
            return Agent.Call(this, name, arguments, writer);
        }

        /// <summary>sp_executesql: the statement, the declaration of its parameters, then their values.</summary>
        private void ExecuteSql(List<Param> arguments, TdsWriter writer)
        {
            var scope = new Scope();
            if (arguments.Count > 1 && arguments[1].Value != null)
            {
                var position = 2;
                foreach (var declaration in Parser.Parse("DECLARE " + arguments[1].Value).SelectMany(s => s is BlockStatement b ? b.Body : new List<Statement> { s }).Cast<DeclareStatement>())
                {
                    var name = declaration.Name.ToLowerInvariant();
                    var argument = arguments.FirstOrDefault(a => name.Equals(a.Name, StringComparison.OrdinalIgnoreCase))
                        ?? (position < arguments.Count && string.IsNullOrEmpty(arguments[position].Name) ? arguments[position++] : null);
                    scope.Types[name] = declaration.Type[0].Text;
                    scope.Values[name] = argument == null ? null : Coerce(declaration.Type[0].Text, argument.Value);
                }
            }
            try
            {
                RunList(Parser.Parse(Convert.ToString(arguments[0].Value)), scope, writer);
            }
            catch (Jump jump) when (jump.Kind == "RETURN") { }
            finally
            {
                Drop(scope);
            }
            foreach (var argument in arguments.Where(a => a.Output && a.Name != null))
                argument.Value = scope.Values[argument.Name.ToLowerInvariant()];
        }
    }
}
