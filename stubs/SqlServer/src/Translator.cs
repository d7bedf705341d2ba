// Stands in for SQL Server's T-SQL dialect: turns one statement or expression into SQLite text. Names: [x] and "x",
// dbo., db.dbo.t (attached database), other schemas (schema.t is one table), sys.* views, table variables; TOP n,
// WITH (NOLOCK), N'…', + on strings, CONVERT/CAST types, ISNULL; CREATE TABLE types, IDENTITY and constraints.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Stubs.SqlServer
{
    public class Translation
    {
        public string Sql;
        public readonly HashSet<string> Variables = new HashSet<string>();
        public readonly HashSet<string> SystemTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }

    public class Translator
    {
        private static readonly string[] TableWords = { "FROM", "JOIN", "INTO", "UPDATE", "TABLE" };
        private static readonly string[] Hints = { "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "TABLOCK", "READPAST" };
        private readonly Session _session;
        private readonly ICollection<string> _tableVariables;
        private readonly Translation _result = new Translation();

        private Translator(Session session, ICollection<string> tableVariables)
        {
            _session = session;
            _tableVariables = tableVariables;
        }

        public static Translation Statement(List<Token> tokens, Session session, ICollection<string> tableVariables)
        {
            var translator = new Translator(session, tableVariables);
            tokens = Rewrite(tokens);
            translator._result.Sql = tokens.Count > 1 && tokens[0].Is("CREATE") && tokens[1].Is("TABLE")
                ? "CREATE TABLE " + translator.Name(tokens, 2, out var at) + " " + translator.TableBody(tokens.Skip(at).ToList())
                : translator.Tokens(tokens);
            return translator._result;
        }

        public static Translation TableVariable(string name, List<Token> columns, Session session)
        {
            var translator = new Translator(session, new string[0]);
            translator._result.Sql = "CREATE TEMP TABLE " + Quote(name.ToLowerInvariant()) + " " + translator.TableBody(Rewrite(columns));
            return translator._result;
        }

        public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        private static string Literal(string text) => "'" + text.Replace("'", "''") + "'";

        /// <summary>CONVERT(type, value[, style]) becomes CAST(value AS affinity); CAST's T-SQL type becomes an affinity.</summary>
        private static List<Token> Rewrite(List<Token> tokens)
        {
            tokens = new List<Token>(tokens);
            for (var i = 0; i + 1 < tokens.Count; i++)
            {
                if (!(tokens[i].Is("CONVERT") || tokens[i].Is("CAST")) || !tokens[i + 1].IsSymbol("(")) continue;
                var close = Close(tokens, i + 1);
                var arguments = Split(tokens, i + 2, close);
                List<Token> value, type;
                if (tokens[i].Is("CONVERT"))
                {
                    // The optional style argument of CONVERT is dropped, so dates and numbers are
                    // never formatted by style as SQL Server does.
                    type = arguments[0];
                    value = arguments[1];
                }
                else
                {
                    var inner = tokens.GetRange(i + 2, close - i - 2);
                    var depth = 0;
                    var at = inner.FindLastIndex(t => (depth += t.IsSymbol(")") ? 1 : t.IsSymbol("(") ? -1 : 0) == 0 && t.Is("AS"));
                    value = inner.Take(at).ToList();
                    type = inner.Skip(at + 1).ToList();
                }
                var cast = new List<Token> { Word("CAST"), Symbol("(") };
                cast.AddRange(value);
                cast.Add(Word("AS"));
                // Only the first word of the type is kept, so a length such as varchar(3) neither
                // truncates nor pads the value, unlike in SQL Server.
                cast.Add(Word(Affinity(type[0].Text)));
                cast.Add(Symbol(")"));
                tokens.RemoveRange(i, close - i + 1);
                tokens.InsertRange(i, cast);
            }
            return tokens;
        }

        private static Token Word(string text) => new Token { Kind = TokenKind.Word, Text = text };
        private static Token Symbol(string text) => new Token { Kind = TokenKind.Symbol, Text = text };

        internal static int Close(List<Token> tokens, int open)
        {
            var depth = 0;
            for (var i = open; i < tokens.Count; i++)
            {
                if (tokens[i].IsSymbol("(")) depth++;
                if (tokens[i].IsSymbol(")") && --depth == 0) return i;
            }
            throw Lexer.Syntax("Incorrect syntax: a parenthesis is not closed.");
        }

        /// <summary>The comma-separated parts of tokens[from..to) at its own level.</summary>
        internal static List<List<Token>> Split(List<Token> tokens, int from, int to)
        {
            var parts = new List<List<Token>> { new List<Token>() };
            var depth = 0;
            for (var i = from; i < to; i++)
            {
                if (tokens[i].IsSymbol("(")) depth++;
                if (tokens[i].IsSymbol(")")) depth--;
                if (depth == 0 && tokens[i].IsSymbol(",")) parts.Add(new List<Token>());
                else parts[parts.Count - 1].Add(tokens[i]);
            }
            return parts;
        }

        private static string Affinity(string type)
        {
            switch (type.ToLowerInvariant())
            {
                case "bit": case "tinyint": case "smallint": case "int": case "bigint": return "INTEGER";
                // Exact numeric types map to REAL, so SQLite holds decimal and money values as
                // floating point rather than as SQL Server's exact values.
                case "float": case "real": case "decimal": case "numeric": case "money": case "smallmoney": return "REAL";
                case "binary": case "varbinary": case "image": return "BLOB";
                default: return "TEXT";
            }
        }

        /// <summary>
        /// Text columns get SQLite's NOCASE collation, which folds only ASCII letters, whereas SQL
        /// Server's case-insensitive collations fold all letters.
        /// </summary>
        private static bool IsText(string type) => Affinity(type) == "TEXT" && !type.StartsWith("date", StringComparison.OrdinalIgnoreCase)
            && !type.Equals("uniqueidentifier", StringComparison.OrdinalIgnoreCase);

        /// <summary>The declared type kept in SQLite, so that result columns get their T-SQL type back.</summary>
        private static string Declared(List<Token> type)
        {
            var name = type[0].Text.ToLowerInvariant();
            if (name == "sysname") return "nvarchar(128)";
            // xml columns are stored as plain text, with none of SQL Server's XML validation.
            if (name == "xml") return "ntext";
            return name + string.Concat(type.Skip(1).Select(t => t.Text));
        }

        private string Tokens(List<Token> tokens)
        {
            var text = new StringBuilder();
            var limits = new Dictionary<int, string>();
            int depth = 0, fromDepth = -1, selectDepth = -1;
            for (var i = 0; i < tokens.Count; i++)
            {
                var token = tokens[i];
                var previous = i > 0 ? tokens[i - 1] : null;
                var next = i + 1 < tokens.Count ? tokens[i + 1] : null;
                string piece;
                if (token.Is("SELECT")) selectDepth = depth;
                if (token.Is("FROM"))
                {
                    fromDepth = depth;
                    selectDepth = -1;
                }
                else if (depth == fromDepth && (token.Is("WHERE") || token.Is("GROUP") || token.Is("ORDER") || token.Is("ON") || token.Is("HAVING") || token.Is("UNION")))
                    fromDepth = -1;
                var tableName = previous != null && (TableWords.Any(previous.Is) || previous.Is("DELETE") && !token.Is("FROM")
                    || previous.IsSymbol(",") && depth == fromDepth);
                switch (token.Kind)
                {
                    case TokenKind.Text:
                        piece = Literal(token.Text);
                        break;
                    case TokenKind.Number:
                        piece = token.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? "X'" + token.Text.Substring(2) + "'" : token.Text;
                        break;
                    case TokenKind.Variable:
                        piece = Variable(token.Text);
                        break;
                    case TokenKind.Symbol:
                        piece = token.Text;
                        if (token.IsSymbol("(")) depth++;
                        if (token.IsSymbol(")"))
                        {
                            if (limits.TryGetValue(depth, out var limit)) text.Append(" LIMIT ").Append(limit);
                            limits.Remove(depth);
                            if (fromDepth == depth) fromDepth = -1;
                            depth--;
                        }
                        // Only a + beside a string literal becomes ||. Strings from columns or
                        // variables added together stay +, which SQLite evaluates as numeric
                        // addition while SQL Server concatenates them.
                        if (token.IsSymbol("+") && (previous?.Kind == TokenKind.Text || next?.Kind == TokenKind.Text)) piece = "||";
                        if (token.IsSymbol("!<")) piece = ">=";
                        if (token.IsSymbol("!>")) piece = "<=";
                        break;
                    default:
                        if (token.Is("TOP"))
                        {
                            var count = next.IsSymbol("(") ? tokens[i + 2] : next;
                            limits[depth] = count.Text;
                            i += next.IsSymbol("(") ? 3 : 1;
                            continue;
                        }
                        // Table hints such as NOLOCK are dropped whole, so none of SQL Server's
                        // locking or isolation changes take effect.
                        if (token.Is("WITH") && next != null && next.IsSymbol("(") && i + 2 < tokens.Count && Hints.Any(tokens[i + 2].Is))
                        {
                            i = Close(tokens, i + 1);
                            continue;
                        }
                        // Index kinds are dropped, since SQLite has no clustered indexes.
                        if (token.Is("CLUSTERED") || token.Is("NONCLUSTERED")) continue;
                        if (token.Is("ISNULL") && next != null && next.IsSymbol("(")) { piece = "ifnull"; break; }
                        if (token.Kind == TokenKind.Word && (next == null || !next.IsSymbol(".")) && !(previous?.IsSymbol(".") ?? false) && !tableName)
                        {
                            piece = token.Text;
                            break;
                        }
                        piece = tableName ? Name(tokens, i, out var end) : Parts(tokens, i, out end);
                        // a.column in a select list gets its name as alias, so that ORDER BY column finds it as T-SQL does
                        if (depth == selectDepth && end > i + 1 && tokens[end - 1].IsName
                            && (end == tokens.Count || tokens[end].IsSymbol(",") || tokens[end].Is("FROM")))
                            piece += " AS " + Quote(tokens[end - 1].Text);
                        i = end - 1;
                        break;
                }
                if (text.Length > 0) text.Append(' ');
                text.Append(piece);
            }
            if (limits.TryGetValue(0, out var last)) text.Append(" LIMIT ").Append(last);
            return text.ToString();
        }

        /// <summary>A dotted name outside a table position: alias.column stays, a leading dbo. goes.</summary>
        private string Parts(List<Token> tokens, int at, out int end)
        {
            var parts = Dotted(tokens, at, out end);
            if (parts.Count > 1 && parts[0].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)) parts.RemoveAt(0);
            if (parts.Count == 2 && parts[0].Text.Equals("sys", StringComparison.OrdinalIgnoreCase)) return System(parts[1].Text);
            return string.Join(".", parts.Select(p => p.Kind == TokenKind.Name ? Quote(p.Text) : p.Text));
        }

        private static List<Token> Dotted(List<Token> tokens, int at, out int end)
        {
            var parts = new List<Token> { tokens[at] };
            end = at + 1;
            while (end + 1 < tokens.Count && tokens[end].IsSymbol("."))
            {
                if (tokens[end + 1].IsSymbol(".")) { parts.Add(new Token { Kind = TokenKind.Name, Text = "" }); end++; continue; }
                if (!tokens[end + 1].IsName && !tokens[end + 1].IsSymbol("*")) break;
                parts.Add(tokens[end + 1]);
                end += 2;
            }
            return parts;
        }

        /// <summary>A table name: [db.][schema.]object, with the database attached when it is not the current one.</summary>
        private string Name(List<Token> tokens, int at, out int end)
        {
            if (tokens[at].Kind == TokenKind.Variable)
            {
                end = at + 1;
                return Variable(tokens[at].Text);
            }
            var parts = Dotted(tokens, at, out end).Select(p => p.Text).ToList();
            var name = parts[parts.Count - 1];
            var schema = parts.Count > 1 ? parts[parts.Count - 2] : "";
            var database = parts.Count > 2 ? parts[parts.Count - 3] : "";
            if (schema.Equals("sys", StringComparison.OrdinalIgnoreCase)) return System(name);
            if (name.StartsWith("#")) return "temp." + Quote(name);
            if (schema != "" && !schema.Equals("dbo", StringComparison.OrdinalIgnoreCase)) name = schema + "." + name;
            var prefix = database == "" || database.Equals(_session.Database, StringComparison.OrdinalIgnoreCase) ? "" : Quote(_session.Attach(database)) + ".";
            return prefix + Quote(name);
        }

        private string System(string name)
        {
            if (!Catalog.SystemViews.Contains(name)) throw new SqlError(208, string.Format("Invalid object name 'sys.{0}'.", name));
            _result.SystemTables.Add(name);
            return "temp." + Quote("sys." + name.ToLowerInvariant());
        }

        private string Variable(string name)
        {
            var key = name.ToLowerInvariant();
            if (_tableVariables.Contains(key)) return "temp." + Quote(key);
            var parameter = key.StartsWith("@@") ? "@__" + key.Substring(2) : key;
            _result.Variables.Add(key);
            return parameter;
        }

        /// <summary>The parenthesized column list of CREATE TABLE or a table variable, in SQLite's terms.</summary>
        private string TableBody(List<Token> tokens)
        {
            var close = Close(tokens, 0);
            string identity = null;
            var items = new List<string>();
            foreach (var item in Split(tokens, 1, close))
            {
                var first = item[0];
                if (new[] { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK" }.Any(first.Is))
                {
                    var rest = first.Is("CONSTRAINT") ? item.Skip(2).ToList() : item;
                    var open = rest.FindIndex(t => t.IsSymbol("("));
                    var columns = rest.Skip(open + 1).Take(Close(rest, open) - open - 1).Where(t => t.IsName && !t.Is("ASC") && !t.Is("DESC")).ToList();
                    if (rest[0].Is("PRIMARY") && columns.Count == 1 && columns[0].Text.Equals(identity, StringComparison.OrdinalIgnoreCase)) continue;
                    items.Add(rest[0].Is("PRIMARY") || rest[0].Is("UNIQUE")
                        ? rest[0].Text + (rest[0].Is("PRIMARY") ? " KEY" : "") + " (" + string.Join(", ", columns.Select(c => Quote(c.Text))) + ")"
                        : Tokens(rest));
                    continue;
                }
                var typeEnd = item.Count > 2 && item[2].IsSymbol("(") ? Close(item, 2) + 1 : 2;
                var type = item.GetRange(1, typeEnd - 1);
                var column = new StringBuilder(Quote(first.Text)).Append(' ');
                var constraints = new StringBuilder();
                // A column's COLLATE clause is skipped, so the named collation is replaced by
                // NOCASE for text types or by none.
                for (var i = typeEnd; i < item.Count; i++)
                {
                    var token = item[i];
                    if (token.Is("IDENTITY"))
                    {
                        identity = first.Text;
                        // IDENTITY's seed and increment are skipped. The column becomes SQLite
                        // AUTOINCREMENT, which starts at 1 and steps by 1.
                        if (i + 1 < item.Count && item[i + 1].IsSymbol("(")) i = Close(item, i + 1);
                    }
                    else if (token.Is("NOT") && i + 1 < item.Count && item[i + 1].Is("NULL")) { constraints.Append(" NOT NULL"); i++; }
                    else if (token.Is("NULL")) constraints.Append(" NULL");
                    else if (token.Is("PRIMARY")) { constraints.Append(" PRIMARY KEY"); i++; }
                    else if (token.Is("UNIQUE")) constraints.Append(" UNIQUE");
                    else if (token.Is("CONSTRAINT") || token.Is("COLLATE")) i++;
                    else if (token.Is("DEFAULT"))
                    {
                        var to = item[i + 1].IsSymbol("(") ? Close(item, i + 1) : i + 2 < item.Count && item[i + 2].IsSymbol("(") ? Close(item, i + 2) : i + 1;
                        constraints.Append(" DEFAULT (").Append(Tokens(item.GetRange(i + 1, to - i))).Append(')');
                        i = to;
                    }
                }
                if (identity == first.Text) column.Append("INTEGER PRIMARY KEY AUTOINCREMENT");
                else column.Append(Declared(type)).Append(constraints).Append(IsText(type[0].Text) ? " COLLATE NOCASE" : "");
                items.Add(column.ToString());
            }
            return "(" + string.Join(", ", items) + ")";
        }
    }
}
