// Stands in for java.util.Date: an instant in milliseconds since 1970 UTC.
namespace java.util
{
	[System.Serializable]
	public class Date : java.lang.Object, java.lang.Comparable
	{
		private long millis;

		public Date() : this(java.lang.System.currentTimeMillis()) { }
		public Date(long date) { millis = date; }

		public virtual long getTime() => millis;
		public virtual void setTime(long time) => millis = time;
		int System.IComparable.CompareTo(object obj) => compareTo(obj);
		public virtual int compareTo(object obj) => millis.CompareTo(((Date)obj).millis);
		public override bool equals(object obj) => obj is Date d && d.millis == millis;
		public override int hashCode() => (int)millis ^ (int)(millis >> 32);

		/// Java's form, e.g. "Tue Mar 04 09:05:00 CET 2014", in the default time zone.
		public override string toString()
		{
			var format = new java.text.SimpleDateFormat("EEE MMM dd HH:mm:ss zzz yyyy", Locale.US);
			return format.format(this);
		}

		internal System.DateTime utc() => System.DateTimeOffset.FromUnixTimeMilliseconds(millis).UtcDateTime;
	}
}
