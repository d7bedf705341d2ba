/*
 * Formats dates and minute counts into display text. Two shared formatters are built once in the
 * static constructor, and each use locks on the formatter itself because Java's DateFormat keeps
 * mutable state and is not safe for concurrent use. getTime picks the largest whole unit (days,
 * then hours, then minutes) that divides the value exactly.
 */
using System;
namespace com.galdalor.apps.scom
{
	public class DateTimeUtils : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			35, 140, 127, 8
		})]
		public static string getDateTimeString(java.util.Date date)
		{
			// Uses the default time zone and locale, with the short date and long time styles set
			// in the static constructor.
			lock (DATE_TIME_FORMAT)
			{
				return DATE_TIME_FORMAT.format(date);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			6, 134
		})]
		private DateTimeUtils()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable((ushort)71)]
		public static string getDateTimeString(long timestamp)
		{
			return getDateTimeString(new java.util.Date(timestamp));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			53, 139, 140, 127, 8
		})]
		public static string getDateString(java.util.Date date, java.util.TimeZone timeZone)
		{
			// Setting the zone and formatting must happen under the same lock, or another thread
			// could swap the zone between the two calls. The zone stays set on the shared
			// formatter after this returns.
			lock (DATE_FORMAT)
			{
				DATE_FORMAT.setTimeZone(timeZone);
				return DATE_FORMAT.format(date);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			75, 102, 102, 102, 102, 103, 103, 104, 104, 173,
			136, 166, 191, 18, 186, 172, 204, 172, 191, 5,
			122, 138, 137, 203, 235, 70, 136, 216
		})]
		public static string getTime(long minutes)
		{
			string minutesPattern = "{0} minutes";
			string minutePattern = "{0} minute";
			string hoursPattern = "{0} hours ({1} minutes)";
			string hourPattern = "{0} hour ({1} minutes)";
			string daysPattern = "{0} days";
			string dayPattern = "{0} day";
			object[] hourArgs = new object[2];
			object[] dayArgs = new object[1];
			java.lang.Long minutesValue = new java.lang.Long(minutes);
			// Zero and negative values return here, before any formatting.
			if (minutes <= 0L)
			{
				return "Not Available";
			}
			// Only exact multiples of 1440 qualify. 2880 gives 48 hours, and 48 % 24 = 0, so it
			// formats as 2 days. 1500 gives 25 hours with remainder 1, so it falls through to the
			// hour branch.
			if (minutes >= 1440L && minutesValue.doubleValue() / 60.0 % 24.0 == 0.0)
			{
				dayArgs[0] = java.lang.Double.valueOf(minutesValue.doubleValue() / 1440.0);
				if (minutes == 1440L)
				{
					return java.text.MessageFormat.format(dayPattern, dayArgs);
				}
				return java.text.MessageFormat.format(daysPattern, dayArgs);
			}
			// For example, 120 yields "2 hours (120 minutes)", while 90 is not a multiple of 60
			// and ends up as "90 minutes".
			if (minutes >= 60L && minutesValue.doubleValue() % 60.0 == 0.0)
			{
				hourArgs[0] = java.lang.Double.valueOf(minutesValue.doubleValue() / 60.0);
				hourArgs[1] = java.lang.Long.valueOf(minutes);
				if (minutes == 60L)
				{
					return java.text.MessageFormat.format(hourPattern, hourArgs);
				}
				return java.text.MessageFormat.format(hoursPattern, hourArgs);
			}
			if (minutes == 1L)
			{
				return java.text.MessageFormat.format(minutePattern, new object[]
				{
					java.lang.Long.valueOf(minutes)
				});
			}
			return java.text.MessageFormat.format(minutesPattern, new object[]
			{
				java.lang.Long.valueOf(minutes)
			});
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 182, 140
		})]
		static DateTimeUtils()
		{
			// DateFormat style 3 is SHORT and 1 is LONG.
			DATE_TIME_FORMAT = java.text.DateFormat.getDateTimeInstance(3, 1);
			DATE_FORMAT = new java.text.SimpleDateFormat("MM/dd/yyyy");
		}
		
		private static java.text.DateFormat DATE_TIME_FORMAT;

		private static java.text.SimpleDateFormat DATE_FORMAT;
		
		private const long MINUTES_IN_A_DAY = 1440L;
		
		private const long MINUTES_IN_A_HOUR = 60L;
		
		private const long HOURS_IN_A_DAY = 24L;
		
		private const int ONE = 1;
		
		private const int ZERO = 0;
	}
}
