// Stands in for java.lang.String: IKVM's static valueOf, newhelper and instancehelper_ calls on System.String.
using System.Globalization;
using System.Text.RegularExpressions;

namespace java.lang
{
	public static class String
	{
		/// Java's text for any value: null, booleans and doubles as Java writes them, CLR exceptions as Throwable.toString.
		public static string valueOf(object obj)
		{
			switch (obj)
			{
				case null: return "null";
				case string s: return s;
				case bool b: return Boolean.toString(b);
				case double d: return Double.toString(d);
				case global::System.Exception e: return Throwable.instancehelper_toString(e);
				default: return Object.instancehelper_toString(obj) ?? "null";
			}
		}
		public static string valueOf(int i) => Integer.toString(i);
		public static string valueOf(long l) => Long.toString(l);
		public static string valueOf(double d) => Double.toString(d);
		public static string valueOf(bool b) => Boolean.toString(b);
		public static string valueOf(char c) => c.ToString();

		public static string newhelper() => "";
		public static string newhelper(string original) => original;
		public static string newhelper(byte[] bytes, string charsetName) => global::System.Text.Encoding.GetEncoding(charsetName).GetString(bytes);

		public static bool instancehelper_equals(string s, object obj) => obj is string other && string.Equals(s, other, global::System.StringComparison.Ordinal);
		public static int instancehelper_length(string s) => s.Length;
		public static char instancehelper_charAt(string s, int index) => index >= 0 && index < s.Length ? s[index] : throw new StringIndexOutOfBoundsException("String index out of range: " + index);
		public static bool instancehelper_isEmpty(string s) => s.Length == 0;
		public static string instancehelper_trim(string s) => s.Trim(TrimChars);
		/// <summary>
		/// Java lowercases and uppercases by the default locale, while these use the invariant
		/// culture, so locale rules such as the Turkish dotted and dotless i never apply.
		/// </summary>
		public static string instancehelper_toLowerCase(string s) => s.ToLowerInvariant();
		public static string instancehelper_toUpperCase(string s) => s.ToUpperInvariant();
		public static bool instancehelper_equalsIgnoreCase(string s, string other) => other != null && string.Equals(s, other, global::System.StringComparison.OrdinalIgnoreCase);
		public static int instancehelper_indexOf(string s, int ch) => s.IndexOf((char)ch);
		/// <summary>
		/// Indexes out of range throw the CLR's ArgumentOutOfRangeException here, where Java throws
		/// StringIndexOutOfBoundsException.
		/// </summary>
		public static string instancehelper_substring(string s, int begin) => s.Substring(begin);
		public static string instancehelper_substring(string s, int begin, int end) => s.Substring(begin, end - begin);
		public static int instancehelper_indexOf(string s, string str) => s.IndexOf(str, global::System.StringComparison.Ordinal);
		public static int instancehelper_lastIndexOf(string s, int ch) => s.LastIndexOf((char)ch);
		public static bool instancehelper_startsWith(string s, string prefix) => s.StartsWith(prefix, global::System.StringComparison.Ordinal);
		public static bool instancehelper_endsWith(string s, string suffix) => s.EndsWith(suffix, global::System.StringComparison.Ordinal);
		/// <summary>
		/// The .NET $ also matches before a final newline, so "abc" followed by a newline matches
		/// "abc" here but not in Java, and the pattern is read with .NET regex syntax rather than
		/// Java's.
		/// </summary>
		public static bool instancehelper_matches(string s, string regex) => Regex.IsMatch(s, "^(?:" + regex + ")$");
		public static byte[] instancehelper_getBytes(string s, string charsetName) => global::System.Text.Encoding.GetEncoding(charsetName).GetBytes(s);

		public static int instancehelper_hashCode(string s)
		{
			int h = 0;
			foreach (char c in s)
				h = unchecked(31 * h + c);
			return h;
		}

		public static int instancehelper_compareTo(string s, string other) => string.CompareOrdinal(s, other);

		public static int instancehelper_compareToIgnoreCase(string s, string other)
		{
			int n = global::System.Math.Min(s.Length, other.Length);
			for (int i = 0; i < n; i++)
			{
				char a = char.ToLowerInvariant(char.ToUpperInvariant(s[i]));
				char b = char.ToLowerInvariant(char.ToUpperInvariant(other[i]));
				if (a != b)
					return a - b;
			}
			return s.Length - other.Length;
		}

		public static bool instancehelper_regionMatches(string s, bool ignoreCase, int offset, string other, int otherOffset, int len)
		{
			if (offset < 0 || otherOffset < 0 || offset > (long)s.Length - len || otherOffset > (long)other.Length - len)
				return false;
			return string.Compare(s, offset, other, otherOffset, len,
				ignoreCase ? global::System.StringComparison.OrdinalIgnoreCase : global::System.StringComparison.Ordinal) == 0;
		}

		/// Java's split: trailing empty strings are dropped, and a leading empty string is kept only when the first match has width.
		public static string[] instancehelper_split(string s, string regex)
		{
			if (s.Length == 0)
				return new[] { "" };
			var parts = new global::System.Collections.Generic.List<string>();
			int start = 0;
			foreach (Match m in new Regex(regex).Matches(s))
			{
				if (m.Length == 0 && m.Index == 0)
					continue;
				if (m.Length == 0 && m.Index >= s.Length)
					break;
				parts.Add(s.Substring(start, m.Index - start));
				start = m.Index + m.Length;
			}
			parts.Add(s.Substring(start));
			int count = parts.Count;
			while (count > 0 && parts[count - 1].Length == 0)
				count--;
			return parts.GetRange(0, count).ToArray();
		}

		private static readonly char[] TrimChars = BuildTrimChars();

		private static char[] BuildTrimChars()
		{
			var chars = new char[33];
			for (int i = 0; i <= 32; i++)
				chars[i] = (char)i;
			return chars;
		}
	}
}
