// Stands in for WMI's WQL: SELECT * | property, … FROM class [WHERE condition], the condition made of comparisons
// (=, <>, !=, <, >, <=, >=, LIKE with % and _, IS [NOT] NULL) of a property with a text, number or TRUE/FALSE,
// joined by AND, OR, NOT and parentheses. Texts compare without regard to case, as WMI does.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    internal class Wql
    {
        /// <summary>
        /// Quoted texts are taken as written, with no escape sequences, so a doubled backslash
        /// stays doubled; WQL reads a doubled backslash in a string as one backslash.
        /// </summary>
        private static readonly Regex Token = new Regex(@"\s*(?:'(?<text>[^']*)'|""(?<text>[^""]*)""|(?<number>-?\d+(?:\.\d+)?)\b|(?<symbol><=|>=|<>|!=|[=<>(),*])|(?<word>[\w\\$]+))");
        private List<(string Kind, string Text)> _tokens;
        private int _at;
        private Func<Dictionary<string, object>, bool> _where = i => true;
        private List<string> _properties;

        public string ClassName { get; private set; }

        public static Wql Parse(string query)
        {
            var wql = new Wql { _tokens = new List<(string, string)>() };
            var at = 0;
            for (var match = Token.Match(query); match.Success && match.Index == at; at = match.Index + match.Length, match = match.NextMatch())
                wql._tokens.Add(new[] { "text", "number", "symbol", "word" }.Where(k => match.Groups[k].Success).Select(k => (k, match.Groups[k].Value)).First());
            if (query.Substring(at).Trim() != "") throw Invalid();
            wql.Read();
            return wql;
        }

        private static ManagementException Invalid() => new ManagementException("Invalid query ");

        private bool Is(string word) => _at < _tokens.Count && _tokens[_at].Text.Equals(word, StringComparison.OrdinalIgnoreCase) && _tokens[_at].Kind != "text";

        private bool Skip(string word)
        {
            if (!Is(word)) return false;
            _at++;
            return true;
        }

        private (string Kind, string Text) Take() => _at < _tokens.Count ? _tokens[_at++] : throw Invalid();

        private void Read()
        {
            if (!Skip("SELECT")) throw Invalid();
            if (!Skip("*"))
            {
                _properties = new List<string>();
                do _properties.Add(Take().Text); while (Skip(","));
            }
            if (!Skip("FROM")) throw Invalid();
            ClassName = Take().Text;
            if (Skip("WHERE")) _where = Or();
            if (_at < _tokens.Count) throw Invalid();
        }

        private Func<Dictionary<string, object>, bool> Or()
        {
            var left = And();
            while (Skip("OR"))
            {
                var first = left;
                var right = And();
                left = i => first(i) || right(i);
            }
            return left;
        }

        private Func<Dictionary<string, object>, bool> And()
        {
            var left = Not();
            while (Skip("AND"))
            {
                var first = left;
                var right = Not();
                left = i => first(i) && right(i);
            }
            return left;
        }

        private Func<Dictionary<string, object>, bool> Not()
        {
            if (Skip("NOT"))
            {
                var inner = Not();
                return i => !inner(i);
            }
            if (Skip("("))
            {
                var inner = Or();
                if (!Skip(")")) throw Invalid();
                return inner;
            }
            var property = Take().Text;
            if (Skip("IS"))
            {
                var negate = Skip("NOT");
                if (!Skip("NULL")) throw Invalid();
                return i => (Value(i, property) == null) != negate;
            }
            var op = Take().Text.ToUpperInvariant();
            var literal = Take();
            object constant = literal.Kind == "number" ? (object)double.Parse(literal.Text, CultureInfo.InvariantCulture)
                : literal.Kind == "text" ? literal.Text
                : literal.Text.Equals("TRUE", StringComparison.OrdinalIgnoreCase) ? true
                : literal.Text.Equals("FALSE", StringComparison.OrdinalIgnoreCase) ? (object)false
                : throw Invalid();
            if (op == "LIKE")
            {
                // Only % and _ are wildcards here; WQL's LIKE also takes [ ] character sets,
                // ranges and ^, which this pattern matches only as the characters themselves.
                var pattern = new Regex("^" + Regex.Escape((string)constant).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return i => Value(i, property) is string text && pattern.IsMatch(text);
            }
            return i =>
            {
                var value = Value(i, property);
                if (value == null) return false;
                var order = constant is string text ? string.Compare(Convert.ToString(value, CultureInfo.InvariantCulture), text, StringComparison.OrdinalIgnoreCase)
                    : constant is bool flag ? (Convert.ToBoolean(value) == flag ? 0 : 1)
                    : Convert.ToDouble(value, CultureInfo.InvariantCulture).CompareTo((double)constant);
                switch (op)
                {
                    case "=": return order == 0;
                    case "<>": case "!=": return order != 0;
                    case "<": return order < 0;
                    case ">": return order > 0;
                    case "<=": return order <= 0;
                    case ">=": return order >= 0;
                    default: throw Invalid();
                }
            };
        }

        private static object Value(Dictionary<string, object> instance, string property)
        {
            object value;
            // An unknown property fails only when an instance is checked, so a query over a class
            // with no instances never reports it; WMI rejects such a query against the class
            // definition.
            if (!instance.TryGetValue(property, out value)) throw new ManagementException("Invalid query ");
            return value;
        }

        public bool Matches(Dictionary<string, object> instance) => _where(instance);

        /// <summary>The instance with the selected properties only (all of them for *).</summary>
        public Dictionary<string, object> Select(Dictionary<string, object> instance)
        {
            if (_properties == null) return instance;
            var selected = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var property in _properties) selected[property] = Value(instance, property);
            return selected;
        }
    }
}
