// Stands in for java.lang.Number, the boxes Integer, Long, Double, Byte and Boolean, and Character.
using System.Globalization;

namespace java.lang
{
	public abstract class Number : Object
	{
		public abstract int intValue();
		public abstract long longValue();
		public abstract double doubleValue();
	}

	public sealed class Integer : Number, Comparable
	{
		private readonly int value;

		public Integer(int value) { this.value = value; }
		public Integer(string s) : this(parseInt(s)) { }

		/// <summary>
		/// A new box on every call, where Java's Integer.valueOf returns cached boxes for -128 to
		/// 127, so reference comparisons of small values can differ.
		/// </summary>
		public static Integer valueOf(int i) => new Integer(i);
		public static Integer valueOf(string s) => new Integer(parseInt(s));
		public static int parseInt(string s) => parseInt(s, 10);

		public static int parseInt(string s, int radix)
		{
			long v = Long.parseLong(s, radix);
			if (v < int.MinValue || v > int.MaxValue)
				throw new NumberFormatException("For input string: \"" + s + "\"");
			return (int)v;
		}

		public static string toString(int i) => i.ToString(CultureInfo.InvariantCulture);
		public static string toString(int i, int radix) => Long.toString(i, radix);
		public static string toHexString(int i) => ((uint)i).ToString("x", CultureInfo.InvariantCulture);

		public override int intValue() => value;
		public override long longValue() => value;
		public override double doubleValue() => value;
		int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
		public int compareTo(object obj) => value.CompareTo(((Integer)obj).value);
		public override bool equals(object obj) => obj is Integer other && other.value == value;
		public override int hashCode() => value;
		public override string toString() => toString(value);
	}

	public sealed class Long : Number, Comparable
	{
		private readonly long value;

		public Long(long value) { this.value = value; }

		/// <summary>
		/// No cache here either, unlike Java's Long.valueOf for -128 to 127.
		/// </summary>
		public static Long valueOf(long l) => new Long(l);
		public static long parseLong(string s) => parseLong(s, 10);

		public static long parseLong(string s, int radix)
		{
			if (s == null || s.Length == 0 || radix < 2 || radix > 36)
				throw new NumberFormatException(s == null ? "null" : "For input string: \"" + s + "\"");
			bool negative = s[0] == '-';
			int start = negative || s[0] == '+' ? 1 : 0;
			if (start == s.Length)
				throw new NumberFormatException("For input string: \"" + s + "\"");
			decimal result = 0;
			for (int i = start; i < s.Length; i++)
			{
				int d = Character.digit(s[i], radix);
				if (d < 0)
					throw new NumberFormatException("For input string: \"" + s + "\"");
				result = result * radix + d;
				if (result > (decimal)long.MaxValue + 1)
					throw new NumberFormatException("For input string: \"" + s + "\"");
			}
			result = negative ? -result : result;
			if (result > long.MaxValue)
				throw new NumberFormatException("For input string: \"" + s + "\"");
			return (long)result;
		}

		public static string toString(long l) => l.ToString(CultureInfo.InvariantCulture);

		public static string toString(long l, int radix)
		{
			if (radix == 10 || radix < 2 || radix > 36)
				return toString(l);
			if (l == 0)
				return "0";
			var digits = new global::System.Text.StringBuilder();
			decimal v = global::System.Math.Abs((decimal)l);
			while (v > 0)
			{
				digits.Insert(0, Character.forDigit((int)(v % radix), radix));
				v = decimal.Truncate(v / radix);
			}
			return (l < 0 ? "-" : "") + digits;
		}

		public override int intValue() => (int)value;
		public override long longValue() => value;
		public override double doubleValue() => value;
		int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
		public int compareTo(object obj) => value.CompareTo(((Long)obj).value);
		public override bool equals(object obj) => obj is Long other && other.value == value;
		public override int hashCode() => (int)(value ^ (long)((ulong)value >> 32));
		public override string toString() => toString(value);
	}

	public sealed class Double : Number, Comparable
	{
		private readonly double value;

		public Double(double value) { this.value = value; }

		public static Double valueOf(double d) => new Double(d);

		/// Java's text for a double: plain decimals with at least one fraction digit between 10^-3 and 10^7,
		/// otherwise "d.dddE[-]n".
		public static string toString(double d)
		{
			if (double.IsNaN(d))
				return "NaN";
			if (double.IsInfinity(d))
				return d > 0 ? "Infinity" : "-Infinity";
			if (d == 0)
				return 1 / d < 0 ? "-0.0" : "0.0";
			double a = global::System.Math.Abs(d);
			string r = d.ToString("R", CultureInfo.InvariantCulture);
			if (a >= 1e-3 && a < 1e7)
			{
				if (r.IndexOf('E') >= 0)
					r = ((decimal)d).ToString(CultureInfo.InvariantCulture);
				return r.IndexOf('.') >= 0 ? r : r + ".0";
			}
			int exponent = (int)global::System.Math.Floor(global::System.Math.Log10(a));
			double mantissa = d / global::System.Math.Pow(10, exponent);
			if (global::System.Math.Abs(mantissa) >= 10) { mantissa /= 10; exponent++; }
			if (global::System.Math.Abs(mantissa) < 1) { mantissa *= 10; exponent--; }
			string m = global::System.Math.Round(mantissa, 15).ToString("R", CultureInfo.InvariantCulture);
			return (m.IndexOf('.') >= 0 ? m : m + ".0") + "E" + exponent.ToString(CultureInfo.InvariantCulture);
		}

		public override int intValue() => (int)value;
		public override long longValue() => (long)value;
		public override double doubleValue() => value;
		int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
		/// <summary>
		/// These follow CLR double rules: 0.0 equals -0.0 and compares equal to it, and NaN sorts
		/// below every value. Java's Double tells the two zeros apart, puts NaN above positive
		/// infinity, and hashes the bit pattern.
		/// </summary>
		public int compareTo(object obj) => value.CompareTo(((Double)obj).value);
		public override bool equals(object obj) => obj is Double other && other.value.Equals(value);
		public override int hashCode() => value.GetHashCode();
		public override string toString() => toString(value);
	}

	/// Named by one converted file's using alias only.
	public sealed class Byte : Object
	{
		private Byte() { }
	}

	public sealed class Boolean : Object, Comparable
	{
		public static readonly Boolean TRUE = new Boolean(true);
		public static readonly Boolean FALSE = new Boolean(false);
		public static readonly Class TYPE = typeof(bool);
		private readonly bool value;

		public Boolean(bool value) { this.value = value; }

		public static Boolean valueOf(bool b) => b ? TRUE : FALSE;
		public static string toString(bool b) => b ? "true" : "false";

		public bool booleanValue() => value;
		int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
		public int compareTo(object obj) => value.CompareTo(((Boolean)obj).value);
		public override bool equals(object obj) => obj is Boolean other && other.value == value;
		public override int hashCode() => value ? 1231 : 1237;
		public override string toString() => toString(value);
	}

	public static class Character
	{
		public static bool isDigit(char c) => char.IsDigit(c);

		/// Java whitespace: Unicode space separators other than no-break spaces, plus the ASCII controls \t \n \v \f \r and 0x1C-0x1F.
		public static bool isWhitespace(char c) =>
			c == ' ' || (c >= '\t' && c <= '\r') || (c >= '\u001c' && c <= '\u001f')
			|| (c > '\u0085' && char.IsWhiteSpace(c) && c != '\u00a0' && c != '\u2007' && c != '\u202f');

		/// <summary>
		/// The radix is not checked, so a digit below an out-of-range radix is still returned where
		/// Java gives -1. Fullwidth Latin letters, which Java reads as digits, give -1 here.
		/// </summary>
		public static int digit(char c, int radix)
		{
			int d = c >= '0' && c <= '9' ? c - '0'
				: c >= 'a' && c <= 'z' ? c - 'a' + 10
				: c >= 'A' && c <= 'Z' ? c - 'A' + 10
				: char.IsDigit(c) ? (int)char.GetNumericValue(c) : -1;
			return d < radix ? d : -1;
		}

		public static char forDigit(int digit, int radix) =>
			digit < 0 || digit >= radix ? '\0' : (char)(digit < 10 ? '0' + digit : 'a' + digit - 10);

	}
}
