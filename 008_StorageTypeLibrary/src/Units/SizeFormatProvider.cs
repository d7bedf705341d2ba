/*
 * A custom formatter that turns a byte count into text using the largest unit from Size.UNITS it
 * exceeds. Size.ToString builds a format such as {0:sz3} or {0:su3} and passes this provider to
 * String.Format. String.Format then calls GetFormat and, through it, Format. Any other format
 * string, or a string argument, falls back to the argument's own formatting.
 */
using System;
using StorageTypeLibrary.Resources;

namespace StorageTypeLibrary.Units
{
    public class SizeFormatProvider : IFormatProvider, ICustomFormatter
    {
        public const string SIZE_FORMAT_STRING = "sz";
        public const string SIZE_FORMAT_UNITS_PRECSION = "su";
        private const int DEFAULT_PRECISION = 3;

        /// <summary>
        /// Returning itself for ICustomFormatter is what makes String.Format send each placeholder
        /// to Format; every other request gets null, so the defaults apply.
        /// </summary>
        public object GetFormat(System.Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (format != null && (format.StartsWith(SIZE_FORMAT_STRING) || format.StartsWith(SIZE_FORMAT_UNITS_PRECSION)))
            {
                if (arg is String)
                {
                    return defaultFormat(format, arg, formatProvider);
                }
                decimal newNum;
                try
                {
                    // Only an InvalidCastException is turned into the fallback; other conversion
                    // failures propagate.
                    newNum = Convert.ToDecimal(arg);
                }
                catch (InvalidCastException)
                {
                    return defaultFormat(format, arg, formatProvider);
                }
                bool dPointPrecision = true;
                string unitsUsed = null;
                Size.UnitStringValuePair pair;
                ulong divisor;
                // Units are checked from largest to smallest, and the comparison is strict. For
                // example, 1536 bytes becomes 1.5 in kilobytes, but exactly 1024 bytes stays in
                // bytes.
                for (int i = 0; i < Size.UNITS.Length; i++)
                {
                    pair = Size.UNITS[i];
                    // Using 0 for the byte unit means any positive count matches it. Zero or a
                    // negative value matches no unit and is printed with decimals and no unit
                    // text.
                    divisor = (pair.Value == 1) ? 0 : pair.Value;
                    if (newNum > divisor)
                    {
                        newNum /= pair.Value;
                        unitsUsed = pair.ValueString;
                        dPointPrecision = !pair.IsWholeNumber;
                        break;
                    }
                }

                // Both prefixes are two characters long, so the same substring extracts the
                // precision for "sz" and "su"; an empty suffix defaults to 3.
                string precision = format.Substring(SIZE_FORMAT_STRING.Length);
                if (String.IsNullOrEmpty(precision))
                    precision = DEFAULT_PRECISION.ToString();

                if (dPointPrecision)
                {
                    if (format.StartsWith(SIZE_FORMAT_STRING))
                    {
                        // With "sz" the precision counts digits across the whole number, so the
                        // integer digits are taken off. With "su" it counts decimal places only.
                        // For example, 1.5 with sz3 prints as 1.50, and with su3 as 1.500.
                        precision = subtractPrecision(newNum, precision);
                    }
                    return String.Format("{0:N" + precision + "} {1}", newNum, unitsUsed);
                }
                else
                {
                    // The byte unit is marked whole-number, so counts in bytes print with no
                    // decimal places.
                    return String.Format("{0} {1}", newNum, unitsUsed);
                }
            }
            return defaultFormat(format, arg, formatProvider);
        }

        /// <summary>
        /// Reduces the precision by one for values up to 10, two above 10, three above 100 and four
        /// above 1000, with a floor of 0. For example, 150.25 with precision 3 gets 0 and prints as
        /// 150. Text that does not parse as a number is returned unchanged.
        /// </summary>
        private static string subtractPrecision(decimal d, string currentPrecision)
        {
            int precisionNum = 0;
            try
            {
                precisionNum = int.Parse(currentPrecision);
            }
            catch (FormatException)
            {
                return currentPrecision;
            }
            if (d > 1000)
            {
                precisionNum -= 4;
            }
            else if (d > 100)
            {
                precisionNum -= 3;
            }
            else if (d > 10)
            {
                precisionNum -= 2;
            }
            else
            {
                precisionNum -= 1;
            }
            return precisionNum > 0 ? precisionNum.ToString() : "0";
        }

        /// <summary>
        /// Uses the argument's own IFormattable formatting with the same format and provider if it
        /// has one. Otherwise it uses plain ToString, and an empty string for null.
        /// </summary>
        private static string defaultFormat(string format, Object arg, IFormatProvider formatProvider)
        {

            IFormattable formattableArg = arg as IFormattable;
            if (formattableArg != null)
            {
                return formattableArg.ToString(format, formatProvider);
            }
            else
            {
                return arg != null ? arg.ToString() : String.Empty;
            }
        }
    }
}
