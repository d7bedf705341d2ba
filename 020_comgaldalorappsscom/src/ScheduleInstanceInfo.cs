/*
 * Wraps a schedule instance read from the array and turns its timing data into display strings and
 * links to other managed objects. The constructor captures references to the schedule and to its
 * target object, and swizzleReferences later resolves the target through the object graph and
 * registers this instance on it. All formatting methods share one static date formatter and the
 * m_Date field. Each public getter builds a fresh formatter in the default time zone before
 * calling getDate, which reads that formatter, so getDate only works after such setup. Instances
 * are ordered by schedule start date.
 */
namespace com.galdalor.apps.scom
{
    [System.Serializable]
    public class ScheduleInstanceInfo : devmgr.versioned.symbol.ScheduleInstance, ManagementObjectVersion, java.lang.Comparable, System.IComparable
    {
        /// <summary>
        /// This formatter is shared by every instance. Each formatting getter replaces it, so
        /// getDate uses the pattern of whichever getter ran last.
        /// </summary>
        private static java.text.DateFormat m_Formatter = null;

        private object m_TargetObjectInfo;
        /// <summary>
        /// Holds the result of the most recent formatting getter. Every getter writes it, and
        /// getScheduleEndDate can return it unchanged.
        /// </summary>
        private string m_Date;
        private ManagementObjectReference m_Ref;
        private ManagementObjectReference m_TargetObjectRef;

        /// <summary>
        /// Schedule times and offsets are in seconds, while Java dates are in milliseconds, hence
        /// the multiplication by 1000.
        /// </summary>
        private const int THOUSAND = 1000;
        private const int SECONDS_PER_MINUTE = 60;
        private const int SECONDS_PER_HOUR = 3600;
        private const string COLON = ":";
        private const string COMMA = ";";
        private const string SPACE = " ";
        private const string AM = "AM";
        private const string PM = "PM";

        /// <summary>
        /// Converts a time in seconds into local text. It removes the schedule's time zone offset,
        /// and also the daylight saving amount when the result falls in daylight time. The caller
        /// must already have set m_Formatter and its time zone.
        /// </summary>
        internal virtual string getDate(long time, java.util.TimeZone timeZone)
        {
            java.util.Date date = null;
            try
            {
                // Formatting and then parsing the value gives a Date cut to the pattern's
                // precision. That Date is used only to test for daylight time.
                date = m_Formatter.parse(m_Formatter.format(java.lang.Long.valueOf(time * 1000L - getSchedule().getTimezone().getTzOffset() * THOUSAND)));
            }
            catch (java.text.ParseException)
            {
                // A parse failure is only logged, so date stays null.
                devmgr.trace.Trace.getComponent(0).println(java.util.logging.Level.SEVERE, "Exception while parsing the start date for the schdeule", new object[0]);
            }
            string formattedDate;
            // For example, with a 3600-second daylight saving amount the result is shifted back
            // one more hour than the plain offset calculation.
            if (timeZone.inDaylightTime(date))
            {
                formattedDate = m_Formatter.format(java.lang.Long.valueOf(time * 1000L - getSchedule().getTimezone().getTzOffset() * THOUSAND - timeZone.getDSTSavings()));
            }
            else
            {
                formattedDate = m_Formatter.format(java.lang.Long.valueOf(time * 1000L - getSchedule().getTimezone().getTzOffset() * THOUSAND));
            }
            return formattedDate;
        }

        public virtual int compareTo(ScheduleInstanceInfo otherScheduleObject)
        {
            // A match from equals returns 0 before any start dates are compared.
            if ( equals(otherScheduleObject) ) {
                return 0;
            }
            long startDate = getSchedule().getStartDate();
            long otherStartDate = otherScheduleObject.getSchedule().getStartDate();
            // The sign follows the difference in start dates: 1000 against 400 gives 600, so this
            // instance sorts after the other.
            return (int)(startDate - otherStartDate);
        }

        public ScheduleInstanceInfo(devmgr.versioned.symbol.ScheduleInstance scheduleInstance)
            : base(scheduleInstance)
        {

            m_TargetObjectInfo = null;
            m_Date = null;
            // The reference token is taken from the schedule reference, so equality and lookups
            // follow the schedule rather than the instance.
            m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)scheduleInstance.getSchedRef()).getRefToken());
            // This reference is kept unresolved until swizzleReferences runs, because the target
            // may not exist in the graph yet.
            m_TargetObjectRef = new ManagementObjectReference(scheduleInstance.getTargetObject().getRefToken());
        }

        public virtual int getStatus()
        {
            return getScheduleStatus().getValue();
        }

        public virtual object getTargetObjectInfo()
        {
            return m_TargetObjectInfo;
        }

        public virtual void swizzleReferences(ObjectGraph objectGraph)
        {
            // Resolution happens at most once. A null target reference leaves m_TargetObjectInfo
            // null.
            if (m_TargetObjectInfo != null)
                return;
            if (m_TargetObjectRef.isNull())
                return;
            m_TargetObjectInfo = objectGraph.resolveReference(m_TargetObjectRef);
            if (m_TargetObjectInfo != null)
            {
                ((ManagementObjectVersion)m_TargetObjectInfo).swizzleReferences(objectGraph);
                if (m_TargetObjectInfo is PITGroupInfo)
                    ((PITGroupInfo)m_TargetObjectInfo).setScheduleInstanceInfo(this);
                else if (m_TargetObjectInfo is PITConsistencyGroupInfo)
                    ((PITConsistencyGroupInfo)m_TargetObjectInfo).setScheduleInstanceInfo(this);
                else if (m_TargetObjectInfo is SnapshotVolumeInfo)
                    ((SnapshotVolumeInfo)m_TargetObjectInfo).setScheduleInstanceInfo(this);
            }
            else
                devmgr.trace.Trace.getComponent(0).println(java.util.logging.Level.SEVERE, new java.lang.StringBuilder().append("**** ScheduleInstanceInfo: ref ").append(devmgr.trace.Trace.bytesToString(m_Ref.getRawRef())).append(" contains bad TargetVolumeRef ").append(devmgr.trace.Trace.bytesToString(m_TargetObjectRef.getRawRef())).toString(), new object[0]);
        }

        /// <returns>whether this SDKObject represents the Storage Array root object it sits under.</returns>
        public virtual bool isRoot()
        {
            return false;
        }

        public virtual ManagementObjectReference getReference()
        {
            return m_Ref;
        }

        public override string toString()
        {
            return new java.lang.StringBuilder().append("ScheduleInstanceInfo | ").append(m_Ref).toString();
        }

        public virtual string getScheduleCreationTime()
        {
            java.util.Calendar calendar = java.util.Calendar.getInstance();
            // Creation time is shown in the default zone with no schedule offset or daylight
            // adjustment, unlike the getDate path.
            calendar.setTimeInMillis(getCreationTime() * 1000L);
            m_Formatter = new java.text.SimpleDateFormat("MM'/'dd'/'yyyy h:mm a");
            java.util.TimeZone timeZone = java.util.TimeZone.getDefault();
            m_Formatter.setTimeZone(timeZone);
            m_Date = m_Formatter.format(calendar.getTime());
            return m_Date;
        }

        public virtual string getScheduleLastRunTime()
        {
            m_Formatter = new java.text.SimpleDateFormat("MM'/'dd'/'yyyy h:mm a");
            // A last run time of 0 is shown as "Not Applicable".
            if (getLastRunTime() == 0L)
            {
                m_Date = "Not Applicable";
            }
            else
            {
                java.util.TimeZone timeZone = java.util.TimeZone.getDefault();
                m_Formatter.setTimeZone(timeZone);
                m_Date = getDate(getLastRunTime(), timeZone);
            }
            return m_Date;
        }

        public virtual string getScheduleNextRunTime()
        {
            m_Formatter = new java.text.SimpleDateFormat("MM'/'dd'/'yyyy h:mm a");
            // Status 3, which getStatusString labels "Completed", has no next run, so it shows
            // "Not Applicable".
            if (getScheduleStatus().getValue() == 3)
            {
                m_Date = "Not Applicable";
            }
            else
            {
                java.util.TimeZone timeZone = java.util.TimeZone.getDefault();
                m_Formatter.setTimeZone(timeZone);
                m_Date = getDate(getNextRunTime(), timeZone);
            }
            return m_Date;
        }

        public virtual string getScheduleStopTime()
        {
            java.util.Calendar calendar = java.util.Calendar.getInstance();
            calendar.setTimeInMillis(getStopTime() * 1000L);
            // Like creation time, the stop time is formatted directly and is not passed through
            // getDate.
            m_Formatter = new java.text.SimpleDateFormat("MM'/'dd'/'yyyy h:mm a");
            java.util.TimeZone timeZone = java.util.TimeZone.getDefault();
            m_Formatter.setTimeZone(timeZone);
            m_Date = m_Formatter.format(calendar.getTime());
            return m_Date;
        }

        public virtual string getStatusString()
        {
            string returnString;
            switch (getScheduleStatus().getValue())
            {
                case 1:
                    returnString = "Enabled";
                    break;
                case 2:
                    returnString = "Disabled";
                    break;
                case 3:
                    returnString = "Completed";
                    break;
                default:
                    returnString = "Unknown";
                    break;
            }
            return returnString;
        }

        public virtual string getScheduleStartDate()
        {
            // The date-only pattern drops the time part, but getDate still applies the offset and
            // daylight corrections.
            m_Formatter = new java.text.SimpleDateFormat("MM'/'dd'/'yyyy");
            java.util.TimeZone timeZone = java.util.TimeZone.getDefault();
            m_Formatter.setTimeZone(timeZone);
            m_Date = getDate(getSchedule().getStartDate(), timeZone);
            return m_Date;
        }

        public virtual string getScheduleEndDate()
        {
            // Recurrence type 1 has no end date. Type 3 formats the recurrence end date. Any other
            // type returns m_Date as left by an earlier getter, which is null on a fresh instance.
            if (getSchedule().getRecurrence().getRecurrenceType().getValue() == 1)
            {
                m_Date = "NO END DATE";
            }
            else if (getSchedule().getRecurrence().getRecurrenceType().getValue() == 3)
            {
                m_Formatter = new java.text.SimpleDateFormat("MM'/'dd'/'yyyy");
                java.util.TimeZone timeZone = java.util.TimeZone.getDefault();
                m_Formatter.setTimeZone(timeZone);
                m_Date = getDate(getSchedule().getRecurrence().getRecurrenceEndDate(), timeZone);
            }
            return m_Date;
        }

        public virtual string getScheduleCreationTimes()
        {
            java.lang.StringBuffer times = new java.lang.StringBuffer();
            devmgr.versioned.symbol.DailySchedule dailySchedule = null;
            // Only schedule method 2 (weekly) and method 3 (monthly by date) provide a daily
            // schedule here.
            if (getSchedule().getCalendar().getScheduleMethod().getValue() == 2)
                dailySchedule = getSchedule().getCalendar().getWeekly().getDailySchedule();
            else if (getSchedule().getCalendar().getScheduleMethod().getValue() == 3)
                dailySchedule = getSchedule().getCalendar().getMonthlyByDate().getDailySchedule();
            // timeOfDay is in seconds since midnight. For example, 49500 gives hour 13 and minute
            // 45.
            int timeOfDay = dailySchedule.getTimeOfDay();
            int everyNMinutes = dailySchedule.getEveryNMinutes();
            int timesPerDay = dailySchedule.getTimesPerDay();
            int hour = timeOfDay / SECONDS_PER_HOUR;
            int minute = timeOfDay % SECONDS_PER_HOUR / SECONDS_PER_MINUTE;
            // Each pass writes one run time in 12-hour form, and runs are separated by "; ".
            // Midnight is written as 12 AM and noon as 12 PM.
            for (int count = 0; count < timesPerDay; count++)
            {
                string period;
                if (hour == 0)
                {
                    times.append("12");
                    period = AM;
                }
                else if (hour == 12)
                {
                    times.append("12");
                    period = PM;
                }
                else if (hour > 12)
                {
                    times.append(hour % 12);
                    period = PM;
                }
                else
                {
                    times.append(hour);
                    period = AM;
                }
                times.append(COLON);
                if (minute == 0)
                    times.append("00");
                else
                {
                    if (minute < 10)
                        times.append("0");
                    times.append(minute);
                }
                times.append(SPACE);
                times.append(period);
                if (count != timesPerDay - 1)
                {
                    times.append(COMMA);
                    times.append(SPACE);
                }
                // The hour must be updated before the minute, because it uses the old minute to
                // carry whole hours. For example, 13:45 plus 30 minutes gives hour (13 + 75/60) %
                // 24 = 14 and minute 75 % 60 = 15, so the output is "1:45 PM; 2:15 PM".
                hour = (hour + (everyNMinutes + minute) / SECONDS_PER_MINUTE) % 24;
                minute = (minute + everyNMinutes) % SECONDS_PER_MINUTE;
            }
            return times.toString();
        }

        public virtual string getDays()
        {
            string days = "";
            // Bit 1 is Sunday, and each higher bit is the next day up to bit 64 for Saturday.
            // Higher bits are ignored.
            int daysOfWeek = getSchedule().getCalendar().getWeekly().getDaysOfWeek();
            int dayMask = 1;
            for (int day = 1; day <= 7; day++)
            {
                // Matching days are appended in week order, each followed by a space. For example,
                // a mask of 10 gives "MONDAY WEDNESDAY ".
                if ((daysOfWeek & dayMask) == dayMask)
                {
                    switch (dayMask)
                    {
                        case 1:
                            days += "SUNDAY ";
                            break;
                        case 2:
                            days += "MONDAY ";
                            break;
                        case 4:
                            days += "TUESDAY ";
                            break;
                        case 8:
                            days += "WEDNESDAY ";
                            break;
                        case 16:
                            days += "THURSDAY ";
                            break;
                        case 32:
                            days += "FRIDAY ";
                            break;
                        case 64:
                            days += "SATURDAY ";
                            break;
                    }
                }
                dayMask <<= 1;
            }
            return days;
        }

        public virtual int compareTo(object otherObject)
        {
            // The cast throws if otherObject is not a ScheduleInstanceInfo.
            return compareTo((ScheduleInstanceInfo)otherObject);
        }

        [IKVM.Attributes.HideFromJava]
        int System.IComparable.CompareTo(object otherObject)
        {
            // The .NET comparison forwards to the Java one, so both sorting systems use the same
            // start date order.
            return compareTo(otherObject);
        }

        [IKVM.Attributes.HideFromJava]
        protected ScheduleInstanceInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
