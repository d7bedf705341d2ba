/*
 * Static helpers that turn storage-array objects into display values: drive slot numbers counted
 * across a tray's drawers, next learn-cycle times, formatted dates and status text for features.
 * On the feature path, fetchFeatureStatus calls the append helpers in a fixed order on one
 * StringBuilder, so each piece follows the one before it. getTrayDriveSlot builds on getDrawerInfo
 * and calculateTrayDriveSlot. The class keeps no state apart from the break tag constant.
 */
using System;
using System.Text;

namespace com.galdalor.apps.scom {
    public class ConfigUtilities : java.lang.Object {
        private const string BR_TAG = "<br>";

        /// <summary>
        /// Returns the drive's parent only when that parent is a DrawerInfo, and null otherwise,
        /// which callers use to tell drawer-mounted drives apart.
        /// </summary>
        public static DrawerInfo getDrawerInfo(DriveInfo drive)
        {
            DrawerInfo drawer = null;
            ComponentWithLocation where = drive.getParent();
            if (where is DrawerInfo)
            {
                drawer = (DrawerInfo)where;
            }

            return drawer;
        }

        /// <summary>
        /// Turns a 1-based drawer number and a slot within that drawer into a slot number across
        /// the whole tray. Example: 60 slots in 5 drawers gives 12 per drawer, so drawer 3, slot 4
        /// maps to 2*12+4 = 28.
        /// </summary>
        public static int calculateTrayDriveSlot(TrayInfo tray, int drawer, int slot)
        {
            int drawerIndex = drawer - 1;
            int numDriveSlots = tray.getNumDriveSlots();
            int numDrawers = tray.getNumDrawers();
            int slotsPerDrawer;
            if (numDrawers == -1)
            {
                slotsPerDrawer = -numDriveSlots;
            }
            else
            {
                slotsPerDrawer = numDriveSlots / numDrawers;
            }

            return drawerIndex * slotsPerDrawer + slot;
        }

        /// <summary>
        /// Adds a break only when the builder already holds text, so a block never starts with an
        /// empty line.
        /// </summary>
        public static void addBreak(java.lang.StringBuilder htmlText)
        {
            if (htmlText.length() > 0)
            {
                htmlText.append(BR_TAG);
            }

        }

        public static void appendStatusText(FeatureView feature, java.lang.StringBuilder details)
        {
            // An unused trial is tested first, so it takes precedence over the enabled state.
            if (feature.isUnusedTrial())
            {
                details.append("Trial available");
            }
            else if (feature.isEnabled())
            {
                details.append("Enabled");
            }
            else
            {
                details.append("Disabled - Feature Key Required");
            }
        }

        public static void appendActivatedText(FeatureView feature, java.lang.StringBuilder details, StorageArrayInfo storageArrayInfo)
        {
            if (feature.getFeatureId().getValue() == 6)
            {
                String activated = !storageArrayInfo.getRemoteMirroringActive() ? "/Deactivated" : "/Activated";
                details.append(activated);
            }
            else if (feature.getFeatureId().getValue() == 50)
            {
                details.append(feature.getARVMActivationStatusString());
            }
        }

        /// <summary>
        /// The break goes in only when the feature is out of compliance and text is actually added,
        /// so it never separates nothing.
        /// </summary>
        public static void appendComplianceText(FeatureView feature, java.lang.StringBuilder details, string text, bool addBreak)
        {
            bool insertBreak = addBreak;
            if (!feature.isFullyCompliant())
            {
                if (insertBreak)
                {
                    ConfigUtilities.addBreak(details);
                }
                details.append(text);
            }
        }

        public static void appendUsedOfLimitText(Feature feature, java.lang.StringBuilder details, string text, bool addBreaks, bool keyLimit)
        {
            bool addBreaks2 = addBreaks;
            bool keyLimit2 = keyLimit;
            int usedOfLimitUsed = feature.getNumberOfDefinedElements();
            int usedOfLimitLimit = feature.getCurrentLimit();
            // -1 marks an unknown count or limit, and a limit of zero or less also suppresses the
            // text.
            if (usedOfLimitUsed != -1 && usedOfLimitLimit != -1 && usedOfLimitLimit > 0)
            {
                if (addBreaks2)
                {
                    addBreak(details);
                }

                // With keyLimit set, the larger of the current limit and the key limit is shown.
                // Example: 3 used, current limit 4, key limit 16 gives "3 of 16".
                if (keyLimit2)
                {
                    if (feature.getKeyLimit() > usedOfLimitLimit)
                    {
                        usedOfLimitLimit = feature.getKeyLimit();
                    }
                }

                details.append(java.text.MessageFormat.format(text, new object[]{java.lang.Integer.valueOf(usedOfLimitUsed), java.lang.Integer.valueOf(usedOfLimitLimit)}));
            }
        }

        /// <summary>
        /// Finds the next time at or after gcDate that falls on the given day of week
        /// (Calendar.DAY_OF_WEEK value), hour and minute. The copy starts at gcDate's date and hour
        /// with the minutes set to zero, and the fields used are the Calendar constants YEAR,
        /// MONTH, DATE, HOUR_OF_DAY, MINUTE and DAY_OF_WEEK.
        /// </summary>
        public static java.util.GregorianCalendar calculateUpdatedLearnCycle(java.util.GregorianCalendar gcDate, int newDay, int newHrs, int newMins)
        {
            java.util.GregorianCalendar newCalendar = new java.util.GregorianCalendar(gcDate.get(1), gcDate.get(2), gcDate.get(5), gcDate.get(11), 0);
            // Later day in the same week. Example: Wednesday (4) to Friday (6) adds 2 days, and
            // the hour and minute are then set by adding differences.
            if (newDay > gcDate.get(7))
            {
                int deltaDay = newDay - gcDate.get(7);
                newCalendar.add(7, deltaDay);
                int deltaHrs = newHrs - newCalendar.get(11);
                newCalendar.add(11, deltaHrs);
                int deltaMin = newMins - newCalendar.get(12);
                newCalendar.add(12, deltaMin);
            }
            else if (newDay < gcDate.get(7))
            {
                // Earlier day wraps to the next week. Example: Wednesday (4) to Monday (2) adds
                // 7-(4-2) = 5 days.
                int deltaDay = 7 - (gcDate.get(7) - newDay);
                newCalendar.add(7, deltaDay);
                int deltaHrs = newHrs - newCalendar.get(11);
                newCalendar.add(11, deltaHrs);
                int deltaMin = newMins - newCalendar.get(12);
                newCalendar.add(12, deltaMin);
            }
            else if (newHrs > gcDate.get(11))
            {
                int deltaHrs = newHrs - newCalendar.get(11);
                newCalendar.add(11, deltaHrs);
                int deltaMin = newMins - newCalendar.get(12);
                newCalendar.add(12, deltaMin);
            }
            else if (newHrs < gcDate.get(11))
            {
                int deltaHrs = newHrs - newCalendar.get(11);
                // Same day but an earlier hour has already passed this week, so the date moves on
                // a full week.
                newCalendar.add(7, 7);
                newCalendar.add(11, deltaHrs);
                int deltaMin = newMins - newCalendar.get(12);
                newCalendar.add(12, deltaMin);
            }
            else if (newMins > gcDate.get(12))
            {
                int deltaMin = newMins - newCalendar.get(12);
                newCalendar.add(12, deltaMin);
            }
            else if (newMins < gcDate.get(12))
            {
                // Same day and hour but an earlier minute, so the date moves on a full week.
                newCalendar.add(7, 7);
                int deltaMin = newMins - newCalendar.get(12);
                newCalendar.add(12, deltaMin);
            }

            return newCalendar;
        }

        public static string convertGCalendarDateToString(java.util.GregorianCalendar gcDate)
        {
            string result = "Not Available";
            // A null or invalid date falls back to "Not Available".
            if (gcDate != null && JALUtil.isValidDate(gcDate.getTime().getTime()))
            {
                // Uses the SHORT date style and the MEDIUM time style, shown in the JVM default
                // time zone.
                java.text.DateFormat shortDateTime = java.text.DateFormat.getDateTimeInstance(3, 2);
                shortDateTime.setTimeZone(java.util.TimeZone.getDefault());
                result = shortDateTime.format(gcDate.getTime());
            }

            return result;
        }

        public static int getTrayDriveSlot(DriveInfo drive)
        {
            DrawerInfo di = getDrawerInfo(drive);
            LocationInfo locationInfo = drive.getLocationInfo();
            // Without a drawer the location position is already the tray slot. With a drawer it is
            // taken as the slot inside that drawer.
            int physicalLocation = locationInfo.getLocationPosition();
            if (di != null)
            {
                physicalLocation = calculateTrayDriveSlot(locationInfo.getTrayInfo(), di.getPhysicalLocation().getLocationPosition(), physicalLocation);
            }

            return physicalLocation;
        }

        public static java.lang.StringBuilder fetchFeatureStatus(FeatureView feature, StorageArrayInfo storageArrayInfo)
        {
            var feed = new java.lang.StringBuilder();
            appendStatusText(feature, feed);
            if (storageArrayInfo != null)
            {
                appendActivatedText(feature, feed, storageArrayInfo);
            }

            // The order of these calls sets the order of the text. Example: a usage of 3 with a
            // limit of 8 adds " (3 of 8 used)" after the status.
            appendComplianceText(feature, feed, "The feature is out of compliance.", false);
            appendUsedOfLimitText(feature, feed, " ({0} of {1} used)", false, false);
            appendTrialExpires(feature, feed);
            appendKeyRequiredText(feature, feed, "\\ - Feature Key required");
            return feed;
        }

        private static void appendTrialExpires(FeatureView feature, java.lang.StringBuilder feed)
        {
            // A positive enabled time is the only gate. The expiration time is read as epoch
            // milliseconds, and the trial-in-use flag chooses between "expires" and "expired".
            if (feature.getEnabledTime() > 0)
            {
                java.util.Date then = new java.util.Date(feature.getExpirationTime());
                string timeMessage = !feature.isTrialInUse() ? "\\ - Trial version expired {0,date,short}" : "\\ - Trial version expires {0,date,short}";
                feed.append(java.text.MessageFormat.format(timeMessage, new object[]{then}));
            }
        }

        public static void appendKeyRequiredText(Feature feature, java.lang.StringBuilder details, string text)
        {
            // Matches the "Disabled" branch of appendStatusText: neither enabled nor an unused
            // trial.
            if (!feature.isEnabled() && !feature.isUnusedTrial())
            {
                details.append(text);
            }
        }
    }
}
