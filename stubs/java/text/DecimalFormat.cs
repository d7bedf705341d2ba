// Stands in for java.text.NumberFormat and DecimalFormat: Java decimal patterns (#,##0.###, 0.00%, prefixes), HALF_EVEN rounding, parse.
using System.Numerics;

namespace java.text
{
	[System.Serializable]
	public abstract class NumberFormat : Format
	{
		protected NumberFormat() { }
		protected NumberFormat(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		public static NumberFormat getInstance() => new DecimalFormat("#,##0.###");
		public static NumberFormat getIntegerInstance() => new DecimalFormat("#,##0") { integerOnly = true };
		public static NumberFormat getPercentInstance() => new DecimalFormat("#,##0%");

		internal bool integerOnly;

		public abstract java.lang.StringBuffer format(double number, java.lang.StringBuffer toAppendTo, FieldPosition pos);
		public abstract java.lang.StringBuffer format(long number, java.lang.StringBuffer toAppendTo, FieldPosition pos);
		public abstract java.lang.Number parse(string text, ParsePosition pos);

		public string format(double number) => format(number, new java.lang.StringBuffer(), new FieldPosition(0)).toString();
		public string format(long number) => format(number, new java.lang.StringBuffer(), new FieldPosition(0)).toString();

		/// Numbers: Java boxes, CLR integers and floating-point values.
		public override java.lang.StringBuffer format(object number, java.lang.StringBuffer toAppendTo, FieldPosition pos)
		{
			switch (number)
			{
				case java.lang.Double d: return format(d.doubleValue(), toAppendTo, pos);
				case java.lang.Number n: return format(n.longValue(), toAppendTo, pos);
				case double d: return format(d, toAppendTo, pos);
				case float f: return format((double)f, toAppendTo, pos);
				case decimal m: return format((double)m, toAppendTo, pos);
				case int _: case long _: case short _: case byte _: case sbyte _: case uint _: case ushort _:
					return format(System.Convert.ToInt64(number), toAppendTo, pos);
				default: throw new java.lang.IllegalArgumentException("Cannot format given Object as a Number");
			}
		}

	}

	[System.Serializable]
	public class DecimalFormat : NumberFormat
	{
		private string positivePrefix = "", positiveSuffix = "", negativePrefix = "-", negativeSuffix = "";
		private int multiplier = 1;
		private int groupingSize = 3;
		private bool groupingUsed = true;
		private int minInt = 1, minFrac, maxFrac = 3;
		private readonly char groupingSeparator;
		private readonly char decimalSeparator;

		public DecimalFormat() : this("#,##0.###") { }

		public DecimalFormat(string pattern)
		{
			System.Globalization.NumberFormatInfo nfi = java.util.Locale.getDefault().culture().NumberFormat;
			decimalSeparator = nfi.NumberDecimalSeparator.Length == 1 ? nfi.NumberDecimalSeparator[0] : '.';
			groupingSeparator = nfi.NumberGroupSeparator.Length == 1 ? nfi.NumberGroupSeparator[0] : ',';
			applyPattern(pattern);
		}

		/// The serialization constructor DisplayCapacity chains to; the fields start as for the default pattern.
		protected DecimalFormat(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this() { }

		/// Reads prefix, integer digits ('#', '0', ','), fraction digits and suffix; a negative subpattern after ';' is ignored.
		private void applyPattern(string pattern)
		{
			string positive = splitUnquoted(pattern, ';');
			var prefix = new System.Text.StringBuilder();
			var suffix = new System.Text.StringBuilder();
			int phase = 0, zeros = 0, lastGroup = -1, digits = 0, fracZeros = 0, fracHashes = 0;
			bool inQuote = false;
			multiplier = 1;
			for (int i = 0; i < positive.Length; i++)
			{
				char c = positive[i];
				if (c == '\'')
				{
					if (i + 1 < positive.Length && positive[i + 1] == '\'')
						(phase == 0 ? prefix : suffix).Append(positive[++i]);
					else
						inQuote = !inQuote;
					continue;
				}
				bool numberChar = !inQuote && (c == '#' || c == '0' || c == ',' || c == '.');
				if (phase == 0 && numberChar)
					phase = 1;
				else if (phase == 1 && !numberChar)
					phase = 2;
				if (phase == 1)
				{
					if (c == '.')
						phase = 3;
					else if (c == ',')
						lastGroup = digits;
					else
					{
						digits++;
						if (c == '0')
							zeros++;
					}
					continue;
				}
				if (phase == 3)
				{
					if (!inQuote && (c == '0' || c == '#'))
					{
						if (c == '0') fracZeros++; else fracHashes++;
						continue;
					}
					phase = 2;
				}
				if (!inQuote && c == '%')
					multiplier = 100;
				else if (!inQuote && c == '\u00a4')
				{
					(phase == 0 ? prefix : suffix).Append(java.util.Locale.getDefault().culture().NumberFormat.CurrencySymbol);
					continue;
				}
				(phase == 0 ? prefix : suffix).Append(c);
			}
			positivePrefix = prefix.ToString();
			positiveSuffix = suffix.ToString();
			negativePrefix = "-" + positivePrefix;
			negativeSuffix = positiveSuffix;
			groupingUsed = lastGroup >= 0;
			groupingSize = lastGroup >= 0 ? digits - lastGroup : 3;
			minInt = zeros;
			minFrac = fracZeros;
			maxFrac = fracZeros + fracHashes;
		}

		private static string splitUnquoted(string pattern, char separator)
		{
			bool inQuote = false;
			for (int i = 0; i < pattern.Length; i++)
			{
				if (pattern[i] == '\'')
					inQuote = !inQuote;
				else if (!inQuote && pattern[i] == separator)
					return pattern.Substring(0, i);
			}
			return pattern;
		}

		public virtual void setMinimumFractionDigits(int newValue)
		{
			minFrac = System.Math.Max(0, newValue);
			if (maxFrac < minFrac)
				maxFrac = minFrac;
		}

		public virtual void setMaximumFractionDigits(int newValue)
		{
			maxFrac = System.Math.Max(0, newValue);
			if (minFrac > maxFrac)
				minFrac = maxFrac;
		}


		public override java.lang.StringBuffer format(long number, java.lang.StringBuffer result, FieldPosition fieldPosition) =>
			append(result, number < 0, BigInteger.Abs(new BigInteger(number) * multiplier), 0);

		/// Rounds the exact binary value half-even to the maximum fraction digits, as Java does.
		public override java.lang.StringBuffer format(double number, java.lang.StringBuffer result, FieldPosition fieldPosition)
		{
			if (double.IsNaN(number))
				return result.append("\ufffd");
			// A value that rounds to zero, and minus zero itself, loses its minus sign here; Java
			// keeps it and prints, for example, "-0".
			bool negative = number < 0 || (number == 0 && 1 / number < 0);
			if (double.IsInfinity(number))
				return result.append(negative ? negativePrefix : positivePrefix).append("\u221e").append(negative ? negativeSuffix : positiveSuffix);
			exact(System.Math.Abs(number), out BigInteger digits, out int scale);
			digits *= multiplier;
			int fraction = integerOnly ? 0 : maxFrac;
			if (scale > fraction)
			{
				BigInteger divisor = BigInteger.Pow(10, scale - fraction);
				BigInteger quotient = BigInteger.DivRem(digits, divisor, out BigInteger remainder);
				int half = (remainder * 2).CompareTo(divisor);
				if (half > 0 || (half == 0 && !quotient.IsEven))
					quotient += 1;
				digits = quotient;
				scale = fraction;
			}
			return append(result, negative && !digits.IsZero, digits, scale);
		}

		/// value = digits / 10^scale, exactly.
		private static void exact(double value, out BigInteger digits, out int scale)
		{
			long bits = System.BitConverter.DoubleToInt64Bits(value);
			int exponent = (int)((bits >> 52) & 0x7ff);
			long mantissa = bits & 0xfffffffffffffL;
			if (exponent == 0)
				exponent++;
			else
				mantissa |= 1L << 52;
			exponent -= 1075;
			if (exponent >= 0)
			{
				digits = new BigInteger(mantissa) << exponent;
				scale = 0;
			}
			else
			{
				digits = new BigInteger(mantissa) * BigInteger.Pow(5, -exponent);
				scale = -exponent;
			}
		}

		private java.lang.StringBuffer append(java.lang.StringBuffer result, bool negative, BigInteger digits, int scale)
		{
			string text = digits.ToString().PadLeft(scale + 1, '0');
			string intPart = text.Substring(0, text.Length - scale);
			string fracPart = text.Substring(text.Length - scale);
			while (fracPart.Length > minFrac && fracPart.EndsWith("0"))
				fracPart = fracPart.Substring(0, fracPart.Length - 1);
			fracPart = fracPart.PadRight(minFrac, '0');
			intPart = intPart.TrimStart('0').PadLeft(minInt, '0');
			if (intPart.Length == 0 && fracPart.Length == 0)
				intPart = "0";
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < intPart.Length; i++)
			{
				if (groupingUsed && groupingSize > 0 && i > 0 && (intPart.Length - i) % groupingSize == 0)
					sb.Append(groupingSeparator);
				sb.Append(intPart[i]);
			}
			if (fracPart.Length > 0)
				sb.Append(decimalSeparator).Append(fracPart);
			return result.append(negative ? negativePrefix : positivePrefix).append(sb.ToString()).append(negative ? negativeSuffix : positiveSuffix);
		}

		/// Reads prefix, digits with grouping separators, fraction and suffix from pos; a Long when the value is whole, else a Double.
		public override java.lang.Number parse(string text, ParsePosition pos)
		{
			int start = pos.getIndex(), i = start;
			bool negative = false;
			if (negativePrefix.Length > positivePrefix.Length && string.CompareOrdinal(text, i, negativePrefix, 0, negativePrefix.Length) == 0)
			{
				negative = true;
				i += negativePrefix.Length;
			}
			else if (string.CompareOrdinal(text, i, positivePrefix, 0, positivePrefix.Length) == 0)
				i += positivePrefix.Length;
			else
			{
				pos.setErrorIndex(i);
				return null;
			}
			var number = new System.Text.StringBuilder();
			bool sawDigit = false, sawDecimal = false;
			for (; i < text.Length; i++)
			{
				char c = text[i];
				if (c >= '0' && c <= '9')
				{
					number.Append(c);
					sawDigit = true;
				}
				else if (c == decimalSeparator && !sawDecimal && !integerOnly)
				{
					number.Append('.');
					sawDecimal = true;
				}
				else if (!(c == groupingSeparator && groupingUsed && !sawDecimal))
					break;
			}
			if (!sawDigit)
			{
				pos.setErrorIndex(i);
				return null;
			}
			string suffix = negative ? negativeSuffix : positiveSuffix;
			if (suffix.Length > 0)
			{
				if (string.CompareOrdinal(text, i, suffix, 0, suffix.Length) != 0)
				{
					pos.setErrorIndex(i);
					return null;
				}
				i += suffix.Length;
			}
			pos.setIndex(i);
			// Digit strings beyond decimal's range, about 28 digits, throw OverflowException here,
			// where Java returns a Double.
			decimal value = decimal.Parse(number.ToString(), System.Globalization.CultureInfo.InvariantCulture) / multiplier;
			if (negative)
				value = -value;
			if (value == decimal.Truncate(value) && value >= long.MinValue && value <= long.MaxValue && !(negative && value == 0))
				return java.lang.Long.valueOf((long)value);
			return java.lang.Double.valueOf(negative && value == 0 ? -0.0 : (double)value);
		}
	}
}
