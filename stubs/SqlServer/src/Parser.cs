// Stands in for SQL Server's T-SQL parser: splits a batch into statements (T-SQL needs no separators) and
// parses the control flow (DECLARE, SET, IF, WHILE, BEGIN…END, EXEC, GOTO); other statements stay token lists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Stubs.SqlServer
{
    public enum TokenKind { Word, Name, Variable, Text, Number, Symbol }

    public class Token
    {
        public TokenKind Kind;
        public string Text;
        public int Line;

        public bool Is(string word) => Kind == TokenKind.Word && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
        public bool IsSymbol(string symbol) => Kind == TokenKind.Symbol && Text == symbol;
        public bool IsName => Kind == TokenKind.Word || Kind == TokenKind.Name;
        public override string ToString() => Text;
    }

    public abstract class Statement { public int Line; }
    public class SqlStatement : Statement { public List<Token> Tokens; }
    public class UseStatement : Statement { public string Database; }
    public class DeclareStatement : Statement { public string Name; public List<Token> Type, Value, TableColumns; }
    public class SetStatement : Statement { public string Name; public List<Token> Value; }
    public class IfStatement : Statement { public List<Token> Condition; public Statement Then, Else; }
    public class WhileStatement : Statement { public List<Token> Condition; public Statement Body; }
    public class BlockStatement : Statement { public List<Statement> Body = new List<Statement>(); }
    public class ExecStatement : Statement { public string Status; public List<string> Name; public List<ExecArgument> Arguments = new List<ExecArgument>(); }
    public class ExecArgument { public string Name; public List<Token> Value; public bool Output; }
    public class JumpStatement : Statement { public string Kind, Label; public List<Token> Value; }
    public class LabelStatement : Statement { public string Label; }
    public class EmptyStatement : Statement { }

    public static class Lexer
    {
        public static List<Token> Read(string text)
        {
            var tokens = new List<Token>();
            int i = 0, line = 1;
            while (i < text.Length)
            {
                var c = text[i];
                var next = i + 1 < text.Length ? text[i + 1] : '\0';
                if (c == '\n') line++;
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && next == '-') { while (i < text.Length && text[i] != '\n') i++; continue; }
                if (c == '/' && next == '*')
                {
                    var end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? text.Length : end + 2;
                    line += text.Substring(i, end - i).Count(ch => ch == '\n');
                    i = end;
                    continue;
                }
                var token = new Token { Line = line };
                // The N prefix is dropped, so N'x' and 'x' give the same Text token, while SQL
                // Server types the first as nvarchar and the second as varchar.
                if ((c == 'N' || c == 'n') && next == '\'') { i++; c = '\''; }
                // Double quotes always delimit an identifier here, as under QUOTED_IDENTIFIER ON;
                // SQL Server reads them as a string literal when that option is OFF, which this
                // stub does not track.
                if (c == '\'' || c == '[' || c == '"')
                {
                    var close = c == '[' ? ']' : c;
                    var value = new StringBuilder();
                    for (i++; ; i++)
                    {
                        if (i >= text.Length) throw Syntax(c == '\'' ? "Unclosed quotation mark after the character string '" + value + "'." : "Unclosed identifier.");
                        if (text[i] == close)
                        {
                            if (i + 1 < text.Length && text[i + 1] == close) { value.Append(close); i++; continue; }
                            break;
                        }
                        if (text[i] == '\n') line++;
                        value.Append(text[i]);
                    }
                    i++;
                    token.Kind = c == '\'' ? TokenKind.Text : TokenKind.Name;
                    token.Text = value.ToString();
                }
                else if (char.IsDigit(c) || c == '.' && char.IsDigit(next))
                {
                    var start = i;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '.'
                        || (text[i] == '-' || text[i] == '+') && (text[i - 1] == 'E' || text[i - 1] == 'e') && char.IsDigit(text[start])
                           && !(i > start + 1 && (text[start + 1] == 'x' || text[start + 1] == 'X')))) i++;
                    token.Kind = TokenKind.Number;
                    token.Text = text.Substring(start, i - start);
                }
                else if (char.IsLetter(c) || c == '_' || c == '#' || c == '@')
                {
                    var start = i;
                    for (i++; i < text.Length && (char.IsLetterOrDigit(text[i]) || "_#@$".IndexOf(text[i]) >= 0); i++) { }
                    token.Text = text.Substring(start, i - start);
                    token.Kind = c == '@' ? TokenKind.Variable : TokenKind.Word;
                }
                else
                {
                    var pair = text.Substring(i, Math.Min(2, text.Length - i));
                    token.Kind = TokenKind.Symbol;
                    token.Text = new[] { "<=", ">=", "<>", "!=", "!<", "!>", "||" }.Contains(pair) ? pair : c.ToString();
                    i += token.Text.Length;
                }
                tokens.Add(token);
            }
            return tokens;
        }

        public static SqlError Syntax(string message) => new SqlError(102, message, 15);
    }

    public class Parser
    {
        /// <summary>
        /// After the first statement of a batch, a statement opening with a word outside this set,
        /// such as WITH or MERGE, goes to Sql, which ends it at its first top-level word of the
        /// set, so a common table expression's SELECT becomes a statement of its own here, while
        /// SQL Server parses both as one statement.
        /// </summary>
        private static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "TRUNCATE", "USE", "DECLARE", "SET", "IF", "WHILE",
            "BEGIN", "END", "ELSE", "EXEC", "EXECUTE", "GOTO", "RETURN", "PRINT", "BREAK", "CONTINUE", "GO", "COMMIT", "ROLLBACK", "RAISERROR"
        };
        private readonly List<Token> _tokens;
        private int _at;

        private Parser(List<Token> tokens)
        {
            _tokens = tokens;
        }

        public static List<Statement> Parse(string batch)
        {
            var parser = new Parser(Lexer.Read(batch));
            var statements = new List<Statement>();
            while (parser.Peek != null)
                if (!parser.Skip(";")) statements.Add(parser.Statement(statements.Count == 0));
            return statements;
        }

        private Token Peek => _at < _tokens.Count ? _tokens[_at] : null;
        private Token PeekAt(int ahead) => _at + ahead < _tokens.Count ? _tokens[_at + ahead] : null;
        private Token Take() => _at < _tokens.Count ? _tokens[_at++] : throw Lexer.Syntax("Incorrect syntax near the end of the batch.");

        private bool Skip(string symbolOrWord)
        {
            var token = Peek;
            if (token == null || !(token.IsSymbol(symbolOrWord) || token.Is(symbolOrWord))) return false;
            _at++;
            return true;
        }

        private static bool Starts(Token token) => token != null && token.Kind == TokenKind.Word && Starters.Contains(token.Text);

        private Statement Statement(bool first)
        {
            var token = Peek ?? throw Lexer.Syntax("Incorrect syntax near the end of the batch.");
            var line = token.Line;
            var statement = Parse(token, first);
            statement.Line = line;
            return statement;
        }

        private Statement Parse(Token token, bool first)
        {
            if (token.Kind == TokenKind.Word && PeekAt(1) != null && PeekAt(1).IsSymbol(":") && !Starts(token))
            {
                _at += 2;
                return new LabelStatement { Label = token.Text };
            }
            if (token.Kind != TokenKind.Word) throw Lexer.Syntax(string.Format("Incorrect syntax near '{0}'.", token.Text));
            switch (token.Text.ToUpperInvariant())
            {
                case "USE":
                    Take();
                    return new UseStatement { Database = Take().Text };
                case "DECLARE":
                    Take();
                    return Declare();
                case "SET":
                    Take();
                    if (Peek != null && Peek.Kind == TokenKind.Variable)
                    {
                        var name = Take().Text;
                        // SET @x += 1 fails here with a syntax error, because the lexer yields +
                        // and = as separate symbols, whereas SQL Server accepts compound
                        // assignment.
                        if (!Skip("=")) throw Lexer.Syntax(string.Format("Incorrect syntax near '{0}'.", name));
                        return new SetStatement { Name = name, Value = Expression() };
                    }
                    while (Peek != null && !Starts(Peek) && !Peek.IsSymbol(";")) Take();
                    return new EmptyStatement();
                case "IF":
                    Take();
                    var test = new IfStatement { Condition = Expression(), Then = Statement(false) };
                    if (Skip("ELSE")) test.Else = Statement(false);
                    return test;
                case "WHILE":
                    Take();
                    return new WhileStatement { Condition = Expression(), Body = Statement(false) };
                case "BEGIN":
                    Take();
                    // BEGIN TRAN, COMMIT and ROLLBACK all become empty statements here, so
                    // ROLLBACK undoes nothing, unlike in SQL Server.
                    if (Skip("TRAN") || Skip("TRANSACTION")) return new EmptyStatement();
                    var block = new BlockStatement();
                    while (!Skip("END"))
                    {
                        if (Peek == null) throw Lexer.Syntax("Incorrect syntax near the end of the batch: END is missing.");
                        if (!Skip(";")) block.Body.Add(Statement(false));
                    }
                    return block;
                case "COMMIT":
                case "ROLLBACK":
                    Take();
                    if (Skip("TRAN") || Skip("TRANSACTION")) { }
                    return new EmptyStatement();
                // GO is taken as an empty statement here, whereas SQL Server does not know it,
                // since only client tools split scripts on it.
                case "GO":
                    Take();
                    return new EmptyStatement();
                case "EXEC":
                case "EXECUTE":
                    Take();
                    return Exec();
                case "GOTO":
                    Take();
                    return new JumpStatement { Kind = "GOTO", Label = Take().Text };
                case "RETURN":
                case "BREAK":
                case "CONTINUE":
                case "PRINT":
                    Take();
                    return new JumpStatement { Kind = token.Text.ToUpperInvariant(), Value = Expression() };
                case "ELSE":
                case "END":
                    throw Lexer.Syntax(string.Format("Incorrect syntax near the keyword '{0}'.", token.Text));
            }
            if (first && !Starts(token)) return Exec();
            return Sql();
        }

        private Statement Declare()
        {
            var statements = new BlockStatement();
            do
            {
                var declare = new DeclareStatement { Name = Take().Text };
                // Only variables can be declared here; SQL Server also takes DECLARE name CURSOR,
                // whose name has no @.
                if (declare.Name[0] != '@') throw Lexer.Syntax(string.Format("Incorrect syntax near '{0}'.", declare.Name));
                Skip("AS");
                if (Skip("TABLE")) declare.TableColumns = Group();
                else
                {
                    declare.Type = new List<Token> { Take() };
                    if (Peek != null && Peek.IsSymbol("(")) declare.Type.AddRange(Group());
                    if (Skip("=")) declare.Value = Expression(true);
                }
                statements.Body.Add(declare);
            } while (Skip(","));
            return statements.Body.Count == 1 ? statements.Body[0] : statements;
        }

        /// <summary>A parenthesized group, parentheses included.</summary>
        private List<Token> Group()
        {
            var group = new List<Token>();
            var depth = 0;
            do
            {
                var token = Take();
                if (token.IsSymbol("(")) depth++;
                if (token.IsSymbol(")")) depth--;
                group.Add(token);
            } while (depth > 0);
            return group;
        }

        /// <summary>Tokens up to the next statement at this level (a SELECT in parentheses stays inside).</summary>
        private List<Token> Expression(bool stopAtComma = false)
        {
            var tokens = new List<Token>();
            int depth = 0, cases = 0;
            for (var token = Peek; token != null; token = Peek)
            {
                if (depth == 0 && cases == 0 && (Starts(token) || token.IsSymbol(";") || stopAtComma && token.IsSymbol(","))) break;
                if (token.IsSymbol("(")) depth++;
                if (token.IsSymbol(")")) depth--;
                if (token.Is("CASE")) cases++;
                if (token.Is("END") && cases > 0) cases--;
                tokens.Add(Take());
            }
            return tokens;
        }

        private Statement Exec()
        {
            var exec = new ExecStatement();
            if (Peek.Kind == TokenKind.Variable && PeekAt(1) != null && PeekAt(1).IsSymbol("="))
            {
                exec.Status = Take().Text;
                Take();
            }
            exec.Name = new List<string> { Take().Text };
            while (Skip(".")) exec.Name.Add(Peek.IsSymbol(".") ? "" : Take().Text);
            if (Peek == null || Starts(Peek) || Peek.IsSymbol(";")) return exec;
            do
            {
                var argument = new ExecArgument();
                if (Peek.Kind == TokenKind.Variable && PeekAt(1) != null && PeekAt(1).IsSymbol("="))
                {
                    argument.Name = Take().Text;
                    Take();
                }
                argument.Value = new List<Token>();
                if (Peek.IsSymbol("-")) argument.Value.Add(Take());
                argument.Value.Add(Take());
                argument.Output = Skip("OUTPUT") || Skip("OUT");
                exec.Arguments.Add(argument);
            } while (Skip(","));
            return exec;
        }

        /// <summary>A statement that goes to SQLite: up to the next statement start outside parentheses and CASE.</summary>
        private Statement Sql()
        {
            var tokens = new List<Token> { Take() };
            var verb = tokens[0].Text.ToUpperInvariant();
            if (verb == "CREATE" && Peek != null && (Peek.Is("PROCEDURE") || Peek.Is("PROC") || Peek.Is("VIEW") || Peek.Is("FUNCTION") || Peek.Is("TRIGGER")))
            {
                while (Peek != null && !Peek.Is("GO")) tokens.Add(Take());
                return new SqlStatement { Tokens = tokens };
            }
            bool rows = false, set = false;
            int depth = 0, cases = 0;
            for (var token = Peek; token != null; token = Peek)
            {
                if (depth == 0 && cases == 0)
                {
                    if (token.IsSymbol(";")) break;
                    if (token.Is("VALUES")) rows = true;
                    if (Starts(token))
                    {
                        var previous = tokens[tokens.Count - 1];
                        if (token.Is("SELECT") && (verb == "INSERT" && !rows || previous.Is("UNION") || previous.Is("ALL") || previous.Is("EXCEPT") || previous.Is("INTERSECT")))
                            rows = true;
                        else if (token.Is("SET") && (verb == "UPDATE" || verb == "ALTER") && !set)
                            set = true;
                        else
                            break;
                    }
                }
                if (token.IsSymbol("(")) depth++;
                if (token.IsSymbol(")")) depth--;
                if (token.Is("CASE")) cases++;
                if (token.Is("END") && cases > 0) cases--;
                tokens.Add(Take());
            }
            return new SqlStatement { Tokens = tokens };
        }
    }
}
