// Stands in for java.util.Calendar and GregorianCalendar: calendar fields of an instant in the default time zone, get and add.
namespace java.util
{
	[System.Serializable]
	public abstract class Calendar : java.lang.Object
	{
		public const int YEAR = 1, MONTH = 2, WEEK_OF_YEAR = 3, DAY_OF_MONTH = 5, DAY_OF_YEAR = 6, DAY_OF_WEEK = 7,
			AM_PM = 9, HOUR = 10, HOUR_OF_DAY = 11, MINUTE = 12, SECOND = 13, MILLISECOND = 14;

		protected long time = java.lang.System.currentTimeMillis();
		protected readonly TimeZone zone = TimeZone.getDefault();

		public static Calendar getInstance() => new GregorianCalendar();

		public virtual Date getTime() => new Date(time);
		public virtual void setTimeInMillis(long millis) => time = millis;

		/// A field in local time: MONTH counts from 0, DAY_OF_WEEK from Sunday = 1.
		public virtual int get(int field)
		{
			System.DateTime t = zone.toLocal(time);
			switch (field)
			{
				case YEAR: return t.Year;
				case MONTH: return t.Month - 1;
				case WEEK_OF_YEAR: return System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(t, System.Globalization.CalendarWeekRule.FirstDay, System.DayOfWeek.Sunday);
				case DAY_OF_MONTH: return t.Day;
				case DAY_OF_YEAR: return t.DayOfYear;
				case DAY_OF_WEEK: return (int)t.DayOfWeek + 1;
				case AM_PM: return t.Hour < 12 ? 0 : 1;
				case HOUR: return t.Hour % 12;
				case HOUR_OF_DAY: return t.Hour;
				case MINUTE: return t.Minute;
				case SECOND: return t.Second;
				case MILLISECOND: return t.Millisecond;
				default: throw new java.lang.ArrayIndexOutOfBoundsException(field.ToString());
			}
		}

		/// Adds in local time for date fields (months and years keep the day where the month has it) and as elapsed time for the rest.
		public virtual void add(int field, int amount)
		{
			System.DateTime t = zone.toLocal(time);
			switch (field)
			{
				case YEAR: t = t.AddYears(amount); break;
				case MONTH: t = t.AddMonths(amount); break;
				case WEEK_OF_YEAR: t = t.AddDays(7 * amount); break;
				case DAY_OF_MONTH: case DAY_OF_YEAR: case DAY_OF_WEEK: t = t.AddDays(amount); break;
				case HOUR: case HOUR_OF_DAY: time += amount * 3600000L; return;
				case MINUTE: time += amount * 60000L; return;
				case SECOND: time += amount * 1000L; return;
				case MILLISECOND: time += amount; return;
				default: throw new java.lang.IllegalArgumentException("field " + field);
			}
			time = zone.toMillis(t);
		}
	}

	[System.Serializable]
	public class GregorianCalendar : Calendar
	{
		public GregorianCalendar() { }

		/// A local time in the default zone; month counts from 0 and out-of-range fields roll over.
		public GregorianCalendar(int year, int month, int dayOfMonth, int hourOfDay, int minute)
		{
			time = zone.toMillis(new System.DateTime(year, 1, 1).AddMonths(month).AddDays(dayOfMonth - 1).AddHours(hourOfDay).AddMinutes(minute));
		}
	}
}
