// Stands in for SQL Server's user stored procedures: CREATE PROCEDURE keeps a procedure (its parameters with their
// types and defaults, and its body) in its database while the stand-in runs, DROP PROCEDURE (or DROP DATABASE) removes it, and EXEC or an
// RPC call of its name runs the body with the parameters as variables (named or in order; OUTPUT ones go back).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Stubs.SqlServer
{
    public partial class Session
    {
        private class Procedure
        {
            public readonly List<DeclareStatement> Parameters = new List<DeclareStatement>();
            public string Body;
        }

        /// <summary>The procedures of each server's databases, by "database.name".</summary>
        private static readonly ConditionalWeakTable<Catalog, Dictionary<string, Procedure>> Procedures =
            new ConditionalWeakTable<Catalog, Dictionary<string, Procedure>>();

        private Dictionary<string, Procedure> KeptProcedures =>
            Procedures.GetValue(Catalog, catalog => new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase));

        private string ProcedureKey(string name) => Database + "." + name.Trim('[', ']');

        /// <summary>CREATE PROCEDURE name [(]@parameter type [= default] [OUTPUT], …[)] AS body; DROP PROCEDURE name.</summary>
        private void KeepProcedure(string verb, List<Token> tokens, TdsWriter writer)
        {
            var at = 2;
            var name = tokens[at++].Text;
            // Only the last part of a dotted name is kept, so the key has no schema and dbo.p and
            // sales.p in one database are the same procedure here, while SQL Server keeps them
            // apart by schema.
            while (at + 1 < tokens.Count && tokens[at].IsSymbol(".")) { name = tokens[at + 1].Text; at += 2; }
            lock (KeptProcedures)
            {
                if (verb == "DROP")
                {
                    if (!KeptProcedures.Remove(ProcedureKey(name)))
                        throw new SqlError(3701, string.Format("Cannot drop the procedure '{0}', because it does not exist or you do not have permission.", name), 11);
                    writer.StatementDone(0, 0, 0);
                    return;
                }
                if (KeptProcedures.ContainsKey(ProcedureKey(name)))
                    throw new SqlError(2714, string.Format("There is already an object named '{0}' in the database.", name), 16);
                var procedure = new Procedure();
                var bracketed = at < tokens.Count && tokens[at].IsSymbol("(");
                if (bracketed) at++;
                while (at < tokens.Count && tokens[at].Kind == TokenKind.Variable)
                {
                    var parameter = new DeclareStatement { Name = tokens[at++].Text.ToLowerInvariant(), Type = new List<Token>() };
                    for (var depth = 0; at < tokens.Count && (depth > 0 || !(tokens[at].IsSymbol(",") || tokens[at].IsSymbol("=") || tokens[at].Is("OUTPUT")
                        || tokens[at].Is("OUT") || tokens[at].Is("AS") || tokens[at].IsSymbol(")") && bracketed)); at++)
                    {
                        depth += tokens[at].IsSymbol("(") ? 1 : tokens[at].IsSymbol(")") ? -1 : 0;
                        parameter.Type.Add(tokens[at]);
                    }
                    if (at < tokens.Count && tokens[at].IsSymbol("="))
                    {
                        parameter.Value = new List<Token>();
                        for (at++; at < tokens.Count && !(tokens[at].IsSymbol(",") || tokens[at].Is("OUTPUT") || tokens[at].Is("OUT") || tokens[at].Is("AS")
                            || tokens[at].IsSymbol(")") && bracketed); at++)
                            parameter.Value.Add(tokens[at]);
                    }
                    while (at < tokens.Count && (tokens[at].Is("OUTPUT") || tokens[at].Is("OUT") || tokens[at].IsSymbol(","))) at++;
                    procedure.Parameters.Add(parameter);
                }
                if (bracketed && at < tokens.Count && tokens[at].IsSymbol(")")) at++;
                if (at >= tokens.Count || !tokens[at].Is("AS")) throw Lexer.Syntax(string.Format("Incorrect syntax near '{0}'.", at < tokens.Count ? tokens[at].Text : name));
                procedure.Body = string.Join(" ", tokens.Skip(at + 1).Select(Source));
                KeptProcedures[ProcedureKey(name)] = procedure;
            }
            writer.StatementDone(0, 0, 0);
        }

        /// <summary>DROP DATABASE: its procedures go with it.</summary>
        private void ForgetProcedures(string database)
        {
            lock (KeptProcedures)
                foreach (var key in KeptProcedures.Keys.Where(k => k.StartsWith(database + ".", StringComparison.OrdinalIgnoreCase)).ToList())
                    KeptProcedures.Remove(key);
        }

        /// <summary>A token as T-SQL text again.</summary>
        private static string Source(Token token)
        {
            switch (token.Kind)
            {
                case TokenKind.Text: return "N'" + token.Text.Replace("'", "''") + "'";
                case TokenKind.Name: return "[" + token.Text.Replace("]", "]]") + "]";
                default: return token.Text;
            }
        }

        /// <summary>Runs the kept procedure of that name in the current database, if there is one.</summary>
        private bool CallProcedure(string name, List<Param> arguments, TdsWriter writer, out int status)
        {
            status = 0;
            Procedure procedure;
            lock (KeptProcedures)
                if (!KeptProcedures.TryGetValue(ProcedureKey(name), out procedure)) return false;
            var scope = new Scope();
            var position = 0;
            foreach (var parameter in procedure.Parameters)
            {
                var argument = arguments.FirstOrDefault(a => parameter.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase))
                    ?? (position < arguments.Count && string.IsNullOrEmpty(arguments[position].Name) ? arguments[position++] : null);
                if (argument == null && parameter.Value == null)
                    throw new SqlError(201, string.Format("Procedure or function '{0}' expects parameter '{1}', which was not supplied.", name, parameter.Name), 16);
                scope.Types[parameter.Name] = parameter.Type[0].Text;
                scope.Values[parameter.Name] = null;
                Assign(scope, parameter.Name, argument != null ? argument.Value : Evaluate(parameter.Value, scope));
            }
            try
            {
                RunList(Parser.Parse(procedure.Body), scope, writer);
            }
            catch (Jump jump) when (jump.Kind == "RETURN") { }
            finally
            {
                Drop(scope);
            }
            // Only named OUTPUT arguments get values back here; SQL Server also returns values for
            // OUTPUT arguments passed by position.
            foreach (var argument in arguments.Where(a => a.Output && a.Name != null && scope.Values.ContainsKey(a.Name.ToLowerInvariant())))
                argument.Value = scope.Values[argument.Name.ToLowerInvariant()];
            return true;
        }
    }
}
