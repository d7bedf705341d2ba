using Storage.Terms.Properties;
using StorageTypeLibrary.Resources;
using System;

namespace StorageTypeLibrary.Units
{
    /// <summary>
    /// Byte count using binary units, so 1 KB = 1024 bytes. The value is set only in the
    /// constructors, and Add and Subtract return new instances.
    /// </summary>
    public class Size
      {
           public const ulong B = 0x1;
           public const ulong KB = 0x400; //1024
           public const ulong MB = 0x100000; //1048576
           public const ulong GB = 0x40000000; //1073741824
           public const ulong TB = 0x10000000000; //1099511627776
          private ulong sizeInBytes;

          internal struct UnitStringValuePair
          {
            public ulong Value;
            public string ValueString;
            public string[] AlternativeStrings;
            public bool IsWholeNumber;
          }

          /// <summary>
          /// Ordered from largest to smallest. The formatter uses the first unit the value exceeds,
          /// and parsing uses the first name that matches. Only bytes is marked whole, so byte
          /// counts print without decimals.
          /// </summary>
          internal static readonly UnitStringValuePair[] UNITS =
          {
            new UnitStringValuePair { Value= TB, ValueString=Strings.UNITS_SIZE_TB_ABBV, AlternativeStrings=new string[]{Strings.UNITS_SIZE_TB} },
            new UnitStringValuePair { Value= GB, ValueString=Strings.UNITS_SIZE_GB_ABBV, AlternativeStrings=new string[]{Strings.UNITS_SIZE_GB} },
            new UnitStringValuePair { Value= MB, ValueString=Strings.UNITS_SIZE_MB_ABBV, AlternativeStrings=new string[]{Strings.UNITS_SIZE_MB} },
            new UnitStringValuePair { Value= KB, ValueString=Strings.UNITS_SIZE_KB_ABBV, AlternativeStrings=new string[]{Strings.UNITS_SIZE_KB} },
            new UnitStringValuePair { Value= B, ValueString=Strings.UNITS_SIZE_B_ABBV, AlternativeStrings=new string[]{Strings.UNITS_SIZE_B}, IsWholeNumber = true },
          };

        /// <summary>
        /// Delegates to Add and Subtract. A null operand on either side throws
        /// NullReferenceException.
        /// </summary>
        public static Size operator +(Size size1, Size size2)
        {
            return size1.Add(size2);
        }

        public static Size operator -(Size size1, Size size2)
        {
            return size1.Subtract(size2);
        }

        /// <summary>
        /// Formats a string into a valid size object. The units are optional; a number without units is taken as bytes. Matching of the units is not case sensitive. There must be a single space between the number and the units, but leading and trailing whitespace is ignored. Non-whole numbers are valid when units are given.
        /// </summary>
        /// <param name="sizeString">The string to parse. e.g. 1 KB, 100, 1.5 TB, 2.0 gb</param>
        /// <returns></returns>
        public static Size Format(string sizeString)
        {
            // Trim removes only outer whitespace. A null string throws here. Runs of inner spaces
            // make empty parts, so "1  KB" splits into three parts and throws.
            sizeString = sizeString.Trim();
            string[] arr = sizeString.Split(new char[] { ' ' });
            ulong bytes = 0;
            switch (arr.Length)
            {
                case 2:
                    bytes = parseSize(arr[0], arr[1]);
                    break;
                case 1:
                    // Without units, only a whole non-negative number is accepted. "1.5" or "-1"
                    // makes ulong.Parse throw.
                    bytes = ulong.Parse(arr[0]);
                    break;
                default:
                    throw new Exception(String.Format(Storage.Terms.Properties.Resources.ERROR_NUMBER_FORMAT, sizeString));
            }

            return new Size(bytes);
        }

        private static ulong parseSize(string num, string units)
        {
            units = units.Trim();
            num = num.Trim();

            decimal val = 0;
            try
            {
                // Parsed with the current culture, so the decimal separator follows the thread's
                // culture settings.
                val = decimal.Parse(num);
            }
            catch (Exception e)
            {
                throw new Exception(String.Format(Storage.Terms.Properties.Resources.ERROR_NUMBER_PARSE, num), e);
            }

            // 1.5 KB gives 1.5 * 1024 = 1536 bytes. 0.3 KB gives 307.2, and the cast drops the
            // fraction to 307. A negative result makes the cast throw OverflowException.
            val *= getMultiplyFactorForUnitString(units);
            return (ulong)val;
        }

        private static ulong getMultiplyFactorForUnitString(string unitString)
        {
            ulong val = 0;
            bool found = false;

            // Both sides are uppercased with the current culture. Within each entry the
            // abbreviation is tried before the long names, and the first UNITS entry that matches
            // wins.
            unitString = unitString.ToUpper();
            foreach (UnitStringValuePair pair in UNITS)
            {
                if (pair.ValueString.ToUpper() == unitString)
                {
                    val = pair.Value;
                    found = true;
                    break;
                }
                foreach (var alt in pair.AlternativeStrings)
                {
                    if (alt.ToUpper() == unitString)
                    {
                        val = pair.Value;
                        found = true;
                    }
                }
                if (found)
                {
                    break;
                }
            }
            if (!found)
            {
                // The message shows the uppercased unit text, not the text as the caller typed it.
                throw new Exception(String.Format(Storage.Terms.Properties.Resources.ERROR_SIZE_PARSE, unitString));
            }

            return val;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Size()
        {
            this.sizeInBytes = 0;
        }

        /// <summary>
        /// Size constructor.
        /// </summary>
        /// <param name = "sizeInBytes">Size in bytes.</param>
        public Size(UInt64 sizeInBytes)
        {
            this.sizeInBytes = sizeInBytes;
        }

        /// <summary>
        /// Gets the size in Bytes.
        /// </summary>
        /// <value>The Size in Bytes.</value>
        public UInt64 Bytes
        {
            get
            {
                return this.sizeInBytes;
            }
        }

        /// <summary>
        /// Gets size in Kilobytes.
        /// </summary>
        /// <value>Size in Kilobytes.</value>
        public UInt64 KiloBytes
        {
            get
            {
                return this.sizeInBytes / KB;
            }
        }

        /// <summary>
        /// Gets size in Megabytes.
        /// </summary>
        /// <value>Size in Megabytes</value>
        public UInt64 MegaBytes
        {
            get
            {
                return this.sizeInBytes / MB;
            }
        }

        /// <summary>
        /// Adds a size to a Size.
        /// All adds should be performed with this function and not manually.
        /// </summary>
        /// <param name = "sizeToAdd">Size to add.</param>
        /// <returns>The resulting Size.</returns>
        public Size Add(Size sizeToAdd)
        {
            return new Size(this.Bytes + sizeToAdd.Bytes);
        }

        /// <summary>
        /// Subtracts a size from a Size.
        /// All Sizes should be subtracted with this function and not manually.
        /// </summary>
        /// <param name = "sizeToSubtract">Size to remove (the amount to remove).</param>
        /// <returns>The resulting Size.</returns>
        public Size Subtract(Size sizeToSubtract)
        {
            // Size is unsigned, so a result below zero is rejected instead of wrapping. Equal
            // sizes give zero.
            if (sizeToSubtract.Bytes > this.Bytes)
            {
                // Can't do negative.
                throw new ArithmeticException();
            }

            return new Size(this.Bytes - sizeToSubtract.Bytes);
        }

        /// <summary>
        /// Uses the "su" form. 1536 bytes prints as "1.500 KB". Exactly 1 GB prints as "1,024.000
        /// MB", because a unit is chosen only when the value exceeds it.
        /// </summary>
        public override string ToString()
        {
            return ToString(3, true);
        }

        /// <summary>
        /// The "sz" form removes one decimal place for each integer digit. ToString(3) on 1536
        /// bytes gives "1.50 KB".
        /// </summary>
        public string ToString(int precision)
        {
            return ToString(precision, false);
        }

        public string ToString(int precision, bool precisionForRightOfDecPointOnly)
        {
            string preChar = "sz";
            if (precisionForRightOfDecPointOnly)
            {
                preChar = "su";
            }
            // Builds a composite format such as "{0:sz3}". The doubled braces become literal
            // braces, and the item is handed to SizeFormatProvider.
            string formatString = String.Format("{{0:{0}{1}}}", preChar, precision);
            return String.Format(new SizeFormatProvider(), formatString, sizeInBytes);
        }
    }
}
