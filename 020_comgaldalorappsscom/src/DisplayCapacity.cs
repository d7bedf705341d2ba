/*
 * Formats raw capacity values as text with three fraction digits and a unit label, and parses such
 * text back into raw values. The static format helpers route through one shared instance. The unit
 * flag they set is static, so it also governs later calls to the instance format overrides.
 * getUnit picks KB, MB, GB or TB from the value's size unless m_Unit holds a fixed unit, and Unit
 * pairs each label with its conversion factor.
 */
namespace com.galdalor.apps.scom
{
	using System;

	[Serializable]
	public class DisplayCapacity : java.text.DecimalFormat
	{
		protected DisplayCapacity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		public static java.lang.StringBuffer format(double capacity, bool isUnitDisplayed)
		{
			// The flag stays set after the call, so later format calls that do not pass it show or
			// hide the label the same way.
			m_IsUnitDisplayed = isUnitDisplayed;
			java.lang.StringBuffer ret = m_instance.doFormat((double)capacity);
			return ret;
		}

		private java.lang.StringBuffer doFormat(double capacity)
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			java.text.FieldPosition fp = new java.text.FieldPosition(0);
			// A negative value renders as a single space, with no digits or label.
			if ((double)capacity < 0.0)
			{
				return sb.append(" ");
			}
			DisplayCapacity.Unit unit = getUnit((double)capacity);
			double tmp = (double)((double)capacity / DisplayCapacity.Unit.getConversionFactorOf(unit));
			// With m_UseRounding false, as initialised, the value drops by ROUND_VALUE
			// (0.0004999999) before formatting. So 1.9999 becomes 1.9994000001 and shows 1.999
			// rather than 2.000, while an exact 2.0 becomes 1.9995000001 and still shows 2.000.
			// The clamp stops smaller values from going negative.
			if (!m_UseRounding)
			{
				tmp = (double)(tmp - ROUND_VALUE);
				if (tmp < 0.0)
				{
					tmp = 0.0;
				}
			}
			sb = base.format(tmp, sb, fp);
			if (m_IsUnitDisplayed)
			{
				sb.append(new java.lang.StringBuilder().append(" ").append(unit.getLabel()).toString());
			}
			return sb;
		}

		public const int MAX_DECIMAL_DIGITS = 3;

		public const int MIN_DECIMAL_DIGITS = 3;

		public const int MIN_FRACTION_DIGITS = 3;

		public static readonly string DEFAULT_CAPACITY_UNITS;

		private static bool m_IsUnitDisplayed = true;

		private static DisplayCapacity m_instance = new DisplayCapacity();

		private const int MB_DISPLAYABLE_MIN_BYTES = 1049;

		private const string ONE_SPACE = " ";

		private static bool m_UseRounding = false;

		private static double ROUND_VALUE = (double)(4.999999 / java.lang.Math.pow(10.0, 4.0));

		private static DisplayCapacity.Unit m_Unit = DisplayCapacity.Unit.AUTO;

		public override java.lang.StringBuffer format(double capacity, java.lang.StringBuffer result, java.text.FieldPosition fieldPosition)
		{
			if ((double)capacity < 0.0)
			{
				// Unlike doFormat, this writes into the caller's buffer, so it clears the buffer
				// first; the remaining steps are the same.
				result.delete(0, result.length());
				return result.append(" ");
			}
			DisplayCapacity.Unit unit = getUnit((double)capacity);
			double tmp = (double)((double)capacity / DisplayCapacity.Unit.getConversionFactorOf(unit));
			if (!m_UseRounding)
			{
				tmp = (double)(tmp - ROUND_VALUE);
				if (tmp < 0.0)
				{
					tmp = 0.0;
				}
			}
			result = base.format(tmp, result, fieldPosition);
			if (m_IsUnitDisplayed)
			{
				result.append(new java.lang.StringBuilder().append(" ").append(unit.getLabel()).toString());
			}
			return result;
		}

		public static DisplayCapacity.Unit getUnit(double capacity)
		{
			if (m_Unit == DisplayCapacity.Unit.AUTO)
			{
				double absCapacity = (double)java.lang.Math.abs((double)capacity);
				// Zero skips KB and falls to MB, so 0 shows as 0.000 MB. A value of 1000 gives
				// 0.9765625 KB, which shows as 0.976 KB.
				if (absCapacity < 1049.0 && absCapacity != 0.0)
				{
					return DisplayCapacity.Unit.KB;
				}
				else if (absCapacity < DisplayCapacity.Unit.getConversionFactorOf(DisplayCapacity.Unit.GB))
				{
					return DisplayCapacity.Unit.MB;
				}
				else if (absCapacity >= (long)10 * DisplayCapacity.Unit.getConversionFactorOf(DisplayCapacity.Unit.TB))
				{
					return DisplayCapacity.Unit.TB;
				}
				else
				{
					return DisplayCapacity.Unit.GB;
				}
			}
			else
			{
				return m_Unit;
			}
		}

		public static long convertFromCapacityUnits(double capacityInUnit, DisplayCapacity.Unit unit)
		{
			// Rounds up to a whole raw value. For example, 0.001 KB gives ceil(1.024) = 2.
			return (long)java.lang.Math.ceil((double)capacityInUnit * DisplayCapacity.Unit.getConversionFactorOf(unit));
		}

		public DisplayCapacity()
		{
			setMinimumFractionDigits(DisplayCapacity.MIN_FRACTION_DIGITS);
			setMaximumFractionDigits(DisplayCapacity.MAX_DECIMAL_DIGITS);
		}

		static DisplayCapacity()
		{
			DEFAULT_CAPACITY_UNITS = DisplayCapacity.Unit.GB.getLabel();
		}

		public static java.lang.StringBuffer format(double capacity, bool isUnitDisplayed, int minFraction)
		{
			// The shared instance's minimum fraction digits change only for this call and are set
			// back to three afterwards. With minFraction 0, an exact 2 GB shows as "2 GB".
			m_instance.setMinimumFractionDigits(minFraction);
			m_IsUnitDisplayed = isUnitDisplayed;
			java.lang.StringBuffer ret = m_instance.doFormat((double)capacity);
			m_instance.setMinimumFractionDigits(MIN_FRACTION_DIGITS);
			return ret;
		}

		public override java.lang.StringBuffer format(long capacity, java.lang.StringBuffer result, java.text.FieldPosition fieldPosition)
		{
			return this.format((double)capacity, result, fieldPosition);
		}

		public override java.lang.Number parse(string text, java.text.ParsePosition pos)
		{
			java.lang.Number ret = base.parse(text, pos);
			int index = pos.getIndex();
			DisplayCapacity.Unit unit = null;
			// Unit matching runs only after a number was parsed without error and stopped before
			// the end of the text. One whitespace character is skipped before the label.
			if ((pos.getErrorIndex() == -1) && (pos.getIndex() != 0) && index < java.lang.String.instancehelper_length(text))
			{
				if (java.lang.Character.isWhitespace(java.lang.String.instancehelper_charAt(text, index)))
				{
					index++;
				}
				// Labels are tried case-insensitively in the order GB, MB, TB, KB, and the first
				// one found at the index wins.
				String unitStr = DisplayCapacity.Unit.GB.getLabel();
				if (java.lang.String.instancehelper_regionMatches(text, true, index, unitStr, 0, java.lang.String.instancehelper_length(unitStr)))
				{
					unit = DisplayCapacity.Unit.GB;
				}
				else
				{
					unitStr = DisplayCapacity.Unit.MB.getLabel();
					if (java.lang.String.instancehelper_regionMatches(text, true, index, unitStr, 0, java.lang.String.instancehelper_length(unitStr)))
					{
						unit = DisplayCapacity.Unit.MB;
					}
					else
					{
						unitStr = DisplayCapacity.Unit.TB.getLabel();
						if (java.lang.String.instancehelper_regionMatches(text, true, index, unitStr, 0, java.lang.String.instancehelper_length(unitStr)))
						{
							unit = DisplayCapacity.Unit.TB;
						}
						else
						{
							unitStr = DisplayCapacity.Unit.KB.getLabel();
							if (java.lang.String.instancehelper_regionMatches(text, true, index, unitStr, 0, java.lang.String.instancehelper_length(unitStr)))
							{
								unit = DisplayCapacity.Unit.KB;
							}
						}
					}
				}
				// A matched label moves the parse position past it and scales the number into raw
				// units, so "1.5 gb" yields 1610612736. Without a label, the number comes back
				// unscaled.
				if (unit != null)
				{
					pos.setIndex(index + java.lang.String.instancehelper_length(unitStr));
					ret = new java.lang.Double((double)convertFromCapacityUnits(ret.doubleValue(), unit));
				}
			}
			return ret;
		}

		public static double convertToUnit(double capacity, DisplayCapacity.Unit unit)
		{
			return (double)capacity / DisplayCapacity.Unit.getConversionFactorOf(unit);
		}

		public sealed class Unit : java.lang.Object, java.lang.Comparable
		{
			/// <summary>
			/// Orders units by conversion factor, so AUTO, with factor 1, sorts below KB, MB, GB
			/// and TB.
			/// </summary>
			public int compareTo(DisplayCapacity.Unit unit)
			{
				if (m_ConversionFactor < unit.getConversionFactor())
				{
					return -1;
				}
				else if (m_ConversionFactor > unit.getConversionFactor())
				{
					return 1;
				}
				return 0;
			}

			public static readonly DisplayCapacity.Unit GB;

			public static readonly DisplayCapacity.Unit MB;

			public static readonly DisplayCapacity.Unit TB;

			public static readonly DisplayCapacity.Unit KB;

			public static readonly DisplayCapacity.Unit AUTO;

			private string m_Label;

			private long m_ConversionFactor;

			private Unit(string label, long conversionFactor)
			{
				this.m_Label = label;
				this.m_ConversionFactor = conversionFactor;
			}

			public int compareTo(object x0)
			{
				return this.compareTo((DisplayCapacity.Unit)x0);
			}

			int System.IComparable.CompareTo(object o) => compareTo(o);

			static Unit()
			{
				GB = new DisplayCapacity.Unit("GB", 1073741824L);
				MB = new DisplayCapacity.Unit("MB", 1048576L);
				TB = new DisplayCapacity.Unit("TB", 1099511627776L);
				KB = new DisplayCapacity.Unit("KB", 1024L);
				// AUTO has an empty label; getUnit treats it as the signal to choose a unit by
				// size.
				AUTO = new DisplayCapacity.Unit("", 1L);
			}

			public string getLabel()
			{
				return m_Label;
			}

			internal static long getConversionFactorOf(DisplayCapacity.Unit u)
			{
				return u.getConversionFactor();
			}

			private long getConversionFactor()
			{
				return m_ConversionFactor;
			}
		}
	}
}
