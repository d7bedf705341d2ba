// Stands in for java.text.DateFormat and SimpleDateFormat: Java date patterns (y M d H h m s S E a z Z, quotes) with Java's en_US styles.
using System.Globalization;

namespace java.text
{
	[System.Serializable]
	public abstract class DateFormat : Format
	{
		public const int FULL = 0;
		public const int LONG = 1;
		public const int MEDIUM = 2;
		public const int SHORT = 3;
		public const int DEFAULT = MEDIUM;

		private static readonly string[] datePatterns = { "EEEE, MMMM d, yyyy", "MMMM d, yyyy", "MMM d, yyyy", "M/d/yy" };
		private static readonly string[] timePatterns = { "h:mm:ss a z", "h:mm:ss a z", "h:mm:ss a", "h:mm a" };

		protected java.util.TimeZone zone = java.util.TimeZone.getDefault();

		public static DateFormat getDateInstance() => getDateInstance(DEFAULT);
		/// <summary>
		/// Patterns are the fixed en_US ones whatever the default locale, while Java takes them
		/// from the default locale.
		/// </summary>
		public static DateFormat getDateInstance(int style) => new SimpleDateFormat(datePatterns[style]);
		public static DateFormat getTimeInstance() => getTimeInstance(DEFAULT);
		public static DateFormat getTimeInstance(int style) => new SimpleDateFormat(timePatterns[style]);
		public static DateFormat getDateTimeInstance() => getDateTimeInstance(DEFAULT, DEFAULT);
		public static DateFormat getDateTimeInstance(int dateStyle, int timeStyle) => new SimpleDateFormat(datePatterns[dateStyle] + " " + timePatterns[timeStyle]);

		public virtual void setTimeZone(java.util.TimeZone zone) => this.zone = zone;

		public abstract java.lang.StringBuffer format(java.util.Date date, java.lang.StringBuffer toAppendTo, FieldPosition fieldPosition);
		public abstract java.util.Date parse(string source, ParsePosition pos);

		public string format(java.util.Date date) => format(date, new java.lang.StringBuffer(), new FieldPosition(0)).toString();

		/// Dates, and numbers taken as milliseconds.
		public override java.lang.StringBuffer format(object obj, java.lang.StringBuffer toAppendTo, FieldPosition fieldPosition)
		{
			switch (obj)
			{
				case java.util.Date d: return format(d, toAppendTo, fieldPosition);
				case java.lang.Number n: return format(new java.util.Date(n.longValue()), toAppendTo, fieldPosition);
				default: throw new java.lang.IllegalArgumentException("Cannot format given Object as a Date");
			}
		}

		public java.util.Date parse(string source)
		{
			var pos = new ParsePosition(0);
			java.util.Date result = parse(source, pos);
			if (result == null)
				throw new ParseException("Unparseable date: \"" + source + "\"", pos.getErrorIndex());
			return result;
		}
	}

	[System.Serializable]
	public class SimpleDateFormat : DateFormat
	{
		private static readonly DateTimeFormatInfo names = CultureInfo.GetCultureInfo("en-US").DateTimeFormat;
		private readonly string pattern;

		public SimpleDateFormat() : this("M/d/yy h:mm a") { }
		public SimpleDateFormat(string pattern) { this.pattern = pattern; }
		/// <summary>
		/// The locale is ignored: names and AM/PM always come from en-US, where Java uses the given
		/// locale's symbols.
		/// </summary>
		public SimpleDateFormat(string pattern, java.util.Locale locale) : this(pattern) { }

		public override java.lang.StringBuffer format(java.util.Date date, java.lang.StringBuffer toAppendTo, FieldPosition pos)
		{
			System.DateTime t = zone.toLocal(date.getTime());
			var sb = new System.Text.StringBuilder();
			foreach (Token token in tokens())
			{
				if (token.Literal != null)
				{
					sb.Append(token.Literal);
					continue;
				}
				int n = token.Count;
				switch (token.Letter)
				{
					case 'G': sb.Append(t.Year > 0 ? "AD" : "BC"); break;
					case 'y': sb.Append(n == 2 ? (t.Year % 100).ToString("00") : t.Year.ToString().PadLeft(n, '0')); break;
					case 'M':
						sb.Append(n >= 4 ? names.GetMonthName(t.Month) : n == 3 ? names.GetAbbreviatedMonthName(t.Month) : t.Month.ToString().PadLeft(n, '0'));
						break;
					case 'd': sb.Append(t.Day.ToString().PadLeft(n, '0')); break;
					case 'D': sb.Append(t.DayOfYear.ToString().PadLeft(n, '0')); break;
					case 'E': sb.Append(n >= 4 ? names.GetDayName(t.DayOfWeek) : names.GetAbbreviatedDayName(t.DayOfWeek)); break;
					case 'H': sb.Append(t.Hour.ToString().PadLeft(n, '0')); break;
					case 'k': sb.Append((t.Hour == 0 ? 24 : t.Hour).ToString().PadLeft(n, '0')); break;
					case 'K': sb.Append((t.Hour % 12).ToString().PadLeft(n, '0')); break;
					case 'h': sb.Append((t.Hour % 12 == 0 ? 12 : t.Hour % 12).ToString().PadLeft(n, '0')); break;
					case 'm': sb.Append(t.Minute.ToString().PadLeft(n, '0')); break;
					case 's': sb.Append(t.Second.ToString().PadLeft(n, '0')); break;
					case 'S': sb.Append(t.Millisecond.ToString().PadLeft(n, '0')); break;
					case 'a': sb.Append(t.Hour < 12 ? "AM" : "PM"); break;
					case 'z': sb.Append(zone.shortName(date)); break;
					case 'Z':
						int minutes = zone.getOffset(date.getTime()) / 60000;
						sb.Append(minutes < 0 ? '-' : '+').Append((System.Math.Abs(minutes) / 60).ToString("00")).Append((System.Math.Abs(minutes) % 60).ToString("00"));
						break;
					// Week letters ('w', 'W'), 'F', 'u', 'X', 'L' and others Java accepts throw
					// here, and only when formatting, while Java rejects illegal letters in its
					// constructor.
					default: throw new java.lang.IllegalArgumentException("Illegal pattern character '" + token.Letter + "'");
				}
			}
			return toAppendTo.append(sb.ToString());
		}

		/// Reads the fields of the pattern from pos in this format's time zone; null (with the error index set) on a mismatch.
		public override java.util.Date parse(string text, ParsePosition pos)
		{
			int i = pos.getIndex();
			int year = 1970, month = 1, day = 1, hour = 0, minute = 0, second = 0, millis = 0;
			bool pm = false, twelveHour = false;
			foreach (Token token in tokens())
			{
				if (token.Literal != null)
				{
					if (string.CompareOrdinal(text, i, token.Literal, 0, token.Literal.Length) != 0)
						return fail(pos, i);
					i += token.Literal.Length;
					continue;
				}
				if (token.Letter == 'M' && token.Count >= 3 || token.Letter == 'E' || token.Letter == 'a')
				{
					string[] choices = token.Letter == 'a' ? new[] { "AM", "PM" }
						: token.Letter == 'E' ? (token.Count >= 4 ? names.DayNames : names.AbbreviatedDayNames)
						: token.Count >= 4 ? names.MonthNames : names.AbbreviatedMonthNames;
					int found = -1;
					for (int c = 0; c < choices.Length && found < 0; c++)
						if (choices[c].Length > 0 && string.Compare(text, i, choices[c], 0, choices[c].Length, System.StringComparison.OrdinalIgnoreCase) == 0)
							found = c;
					if (found < 0)
						return fail(pos, i);
					i += choices[found].Length;
					if (token.Letter == 'M')
						month = found + 1;
					else if (token.Letter == 'a')
						pm = found == 1;
					continue;
				}
				// Zone text is skipped up to the next whitespace and ignored, so the result is
				// read in this format's zone; Java applies the parsed zone or offset.
				if (token.Letter == 'z' || token.Letter == 'Z')
				{
					while (i < text.Length && !char.IsWhiteSpace(text[i]))
						i++;
					continue;
				}
				int start = i;
				while (i < text.Length && char.IsDigit(text[i]) && (token.NextIsNumber ? i - start < token.Count : true))
					i++;
				if (i == start)
					return fail(pos, i);
				int v = int.Parse(text.Substring(start, i - start), CultureInfo.InvariantCulture);
				switch (token.Letter)
				{
					case 'y': year = token.Count <= 2 && i - start <= 2 ? twoDigitYear(v) : v; break;
					case 'M': month = v; break;
					case 'd': day = v; break;
					case 'H': case 'k': hour = v % 24; break;
					case 'h': case 'K': hour = v % 12; twelveHour = true; break;
					case 'm': minute = v; break;
					case 's': second = v; break;
					case 'S': millis = v; break;
				}
			}
			if (twelveHour && pm)
				hour += 12;
			try
			{
				var local = new System.DateTime(year, 1, 1).AddMonths(month - 1).AddDays(day - 1).AddHours(hour).AddMinutes(minute).AddSeconds(second).AddMilliseconds(millis);
				pos.setIndex(i);
				return new java.util.Date(zone.toMillis(local));
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return fail(pos, pos.getIndex());
			}
		}

		/// Java puts a two-digit year within 80 years before and 20 years after now.
		private static int twoDigitYear(int v)
		{
			int now = System.DateTime.Now.Year;
			int year = now / 100 * 100 + v;
			return year > now + 20 ? year - 100 : year <= now - 80 ? year + 100 : year;
		}

		private static java.util.Date fail(ParsePosition pos, int index)
		{
			pos.setErrorIndex(index);
			return null;
		}

		private sealed class Token
		{
			public string Literal;
			public char Letter;
			public int Count;
			public bool NextIsNumber;
		}

		/// Runs of one pattern letter, and literal text (quoted with ', '' for a quote).
		private System.Collections.Generic.List<Token> tokens()
		{
			var list = new System.Collections.Generic.List<Token>();
			var literal = new System.Text.StringBuilder();
			for (int i = 0; i < pattern.Length; i++)
			{
				char c = pattern[i];
				if (c == '\'')
				{
					if (i + 1 < pattern.Length && pattern[i + 1] == '\'')
					{
						literal.Append('\'');
						i++;
						continue;
					}
					int end = pattern.IndexOf('\'', i + 1);
					while (end >= 0 && end + 1 < pattern.Length && pattern[end + 1] == '\'')
					{
						literal.Append(pattern, i + 1, end - i - 1).Append('\'');
						i = end + 1;
						end = pattern.IndexOf('\'', i + 1);
					}
					if (end < 0)
						throw new java.lang.IllegalArgumentException("Unterminated quote");
					literal.Append(pattern, i + 1, end - i - 1);
					i = end;
				}
				else if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
				{
					if (literal.Length > 0)
						list.Add(new Token { Literal = literal.ToString() });
					literal.Clear();
					int n = 1;
					while (i + 1 < pattern.Length && pattern[i + 1] == c)
					{
						n++;
						i++;
					}
					list.Add(new Token { Letter = c, Count = n });
				}
				else
					literal.Append(c);
			}
			if (literal.Length > 0)
				list.Add(new Token { Literal = literal.ToString() });
			for (int t = 0; t + 1 < list.Count; t++)
				list[t].NextIsNumber = list[t].Literal == null && list[t + 1].Literal == null;
			return list;
		}
	}
}
