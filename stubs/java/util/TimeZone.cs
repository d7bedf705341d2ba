// Stands in for java.util.TimeZone and java.util.Locale: a zone by Java ID over System.TimeZoneInfo; a language, country and variant.
using System.Text.RegularExpressions;

namespace java.util
{
	[System.Serializable]
	public class TimeZone : java.lang.Object
	{
		private readonly string id;
		private readonly System.TimeZoneInfo info;

		private TimeZone(string id, System.TimeZoneInfo info)
		{
			this.id = id;
			this.info = info;
		}

		public static TimeZone getDefault() => new TimeZone(System.TimeZoneInfo.Local.Id, System.TimeZoneInfo.Local);

		/// The zone of that ID; an unknown ID gives GMT, as in Java.
		public static TimeZone getTimeZone(string id)
		{
			// Custom IDs such as GMT+05:30, which Java turns into a fixed offset, get no such
			// parsing here; only a system zone of that ID is found.
			if (id == "GMT" || id == "UTC")
				return new TimeZone(id, System.TimeZoneInfo.Utc);
			try
			{
				return new TimeZone(id, System.TimeZoneInfo.FindSystemTimeZoneById(id));
			}
			catch (System.Exception)
			{
				return new TimeZone("GMT", System.TimeZoneInfo.Utc);
			}
		}

		/// The offset from UTC at that instant, daylight saving included.
		public virtual int getOffset(long date) => (int)info.GetUtcOffset(new Date(date).utc()).TotalMilliseconds;

		public virtual bool inDaylightTime(Date date) => info.IsDaylightSavingTime(date.utc());

		public virtual int getDSTSavings()
		{
			foreach (System.TimeZoneInfo.AdjustmentRule rule in info.GetAdjustmentRules())
				if (rule.DaylightDelta != System.TimeSpan.Zero)
					return (int)rule.DaylightDelta.TotalMilliseconds;
			return 0;
		}

		/// The short name, e.g. "CET" or "CEST"; zones without one are written GMT+hh:mm.
		internal string shortName(Date date)
		{
			if (id == "GMT")
				return id;
			bool dst = inDaylightTime(date);
			string name = dst ? info.DaylightName : info.StandardName;
			// Where TimeZoneInfo gives a long name, such as Central European Standard Time, the
			// zone prints as GMT+01:00 (an offset of 60 minutes) where Java prints CET.
			if (!string.IsNullOrEmpty(name) && name.Length <= 5 && Regex.IsMatch(name, "^[A-Z]+$"))
				return name;
			if (info == System.TimeZoneInfo.Utc || info.BaseUtcOffset == System.TimeSpan.Zero && !info.SupportsDaylightSavingTime)
				return "GMT";
			int minutes = getOffset(date.getTime()) / 60000;
			return "GMT" + (minutes < 0 ? "-" : "+") + (System.Math.Abs(minutes) / 60).ToString("00") + ":" + (System.Math.Abs(minutes) % 60).ToString("00");
		}

		internal System.DateTime toLocal(long millis) => System.TimeZoneInfo.ConvertTimeFromUtc(new Date(millis).utc(), info);

		internal long toMillis(System.DateTime local)
		{
			System.TimeSpan offset = info.IsInvalidTime(local) ? info.BaseUtcOffset : info.GetUtcOffset(local);
			return new System.DateTimeOffset(System.DateTime.SpecifyKind(local, System.DateTimeKind.Unspecified), offset).ToUnixTimeMilliseconds();
		}

		public override string toString() => GetType().FullName + "[id=\"" + id + "\"]";
	}

	/// A language and country, for the formatters.
	[System.Serializable]
	public sealed class Locale : java.lang.Object
	{
		public static readonly Locale US = new Locale("en", "US", "");
		public static readonly Locale ENGLISH = new Locale("en", "", "");
		private static Locale defaultLocale;
		private readonly string language;
		private readonly string country;
		private readonly string variant;

		public Locale(string language, string country, string variant)
		{
			this.language = language.ToLowerInvariant();
			this.country = country.ToUpperInvariant();
			this.variant = variant;
		}

		public static Locale getDefault()
		{
			if (defaultLocale == null)
			{
				System.Globalization.CultureInfo c = System.Globalization.CultureInfo.CurrentCulture;
				string[] parts = c.Name.Split('-');
				defaultLocale = parts[0].Length == 0 ? US : new Locale(parts[0], parts.Length > 1 ? parts[parts.Length - 1] : "", "");
			}
			return defaultLocale;
		}

		public string getLanguage() => language;
		public string getCountry() => country;
		public string getVariant() => variant;

		internal System.Globalization.CultureInfo culture()
		{
			try
			{
				return System.Globalization.CultureInfo.GetCultureInfo(country.Length > 0 ? language + "-" + country : language);
			}
			catch (System.Globalization.CultureNotFoundException)
			{
				return System.Globalization.CultureInfo.InvariantCulture;
			}
		}

		public override bool equals(object obj) => obj is Locale l && l.language == language && l.country == country && l.variant == variant;
		public override int hashCode() => java.lang.String.instancehelper_hashCode(toString());
		public override string toString() => language + (country.Length > 0 || variant.Length > 0 ? "_" + country : "") + (variant.Length > 0 ? "_" + variant : "");
	}
}
