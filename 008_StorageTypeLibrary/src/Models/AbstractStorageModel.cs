using Storage.Terms.Properties;
using StorageTypeLibrary.Resources;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Utility;
using R_Strings = StorageTypeLibrary.Resources.Strings;
using R_Terms = Storage.Terms.Properties.Resources;

namespace StorageTypeLibrary.Models
{
    /// <remarks>
    /// WPF REQUIREMENTS                                     DESCRIPTIONS FOR PROGRAMMERS & USERS CONFLICT
    /// (displayed in TreeView)                      (i.e. for docmentation, error messages, reports & logs)
    /// 
    /// 1) Display present values (No Raw Codes)     1) Must provide raw translatable status code indicator
    /// 
    /// 2) Fewest characters possible in display     2) Clearest long action descriptions are best
    ///    horizontal view.  Suggests using
    ///    shorter curt value names or some way
    ///    to drill into property with more detail.
    ///    Best case single words.
    /// 
    /// 3) Tango or other compatible WPF theming     3) Don't care
    ///    for control categorization
    ///    
    /// 4) TreeView can't have any expandable cells   4) Sometimes hard for newbies to understand
    ///    with that property's value too
    ///    
    ///    
    /// 5) PropertyDescriptors return property        Use concatenation of text to construct
    ///    values as objects (not Strings)            technical understandable strings for logs
    ///    
    /// 
    /// --hard to read things below--
    /// 
    /// 6) Doesn't display True Or False meaningfully 6) Don't want values displayed like this
    ///    (show up as a checkbox with no label)        Checkbox eliminated because next to the box
    ///    or in a created web formatted layout;          you need the best understandable label
    ///    just display the True or False words       
    ///
    /// </remarks>
    public abstract class AbstractStorageModel<T> where T : IStorageObject
    {
        #region TREE VIEW_PROPERTY_CATEGORIES

        /// <summary>
        /// These are resource keys, not display text; StorageCategory resolves them to localized
        /// category names, so renaming one breaks every property that uses it.
        /// </summary>
        protected const string CAT_IDENTIFICATION_KEY = "CATEGORY_IDENTIFICATION";
        protected const string CAT_CONDITION_KEY = "CATEGORY_CONDITION";
        protected const string CAT_CHARACTERISTIC_KEY = "CATEGORY_CHARACTERISTIC";
        protected const string CAT_STATUS_KEY = "CATEGORY_STATUS";

        #endregion TREE VIEW_PROPERTY_CATEGORIES

        #region DATE TIME STRINGS
        /// <summary>
        /// Read once from resources when the type initializes, so a culture change afterwards does
        /// not alter these formats.
        /// </summary>
        protected static readonly String DATE_ONLY_FORMAT = R_Strings.DATE_ONLY_FORMAT;
        protected static readonly String DATE_TIME_FORMAT = R_Strings.DATE_TIME_FORMAT;
        #endregion DATE TIME STRINGS

        #region BACKING OBJECTS

        private T coreObj;

        #endregion BACKING OBJECTS

        /// <summary>
        /// Constructor - assign values to class from core object argument.
        /// </summary>
        /// <param name="coreObj">The backing (core) object for populating this class.</param>
        protected AbstractStorageModel(T coreObj)
        {
            // Stored as given with no null check; every formatting helper that dereferences the
            // core object assumes the caller passed a real one.
            this.coreObj = coreObj;
        }

        /// <summary>
        /// Hidden from the property grid so only the formatted display properties show up.
        /// </summary>
        [Browsable(false)]
        public T CoreObject { get { return coreObj; } }

        #region CONVENIENCE CONVERSIONS TO STRING

        /// <summary>
        /// If String null or empty String replace with message.
        /// </summary>
        /// <param name="checkString">String to check for emptiness or null.</param>
        /// <returns>checkString if non-empty else the not available message.</returns>
        protected string NonEmptyString(string checkString)
        {
            return NonEmptyString(checkString, R_Terms.VAL_NOT_AVAILABLE);
        }

        /// <summary>
        /// If String null or empty String replace with message.
        /// </summary>
        /// <param name="checkString">String to check for emptiness or null.</param>
        /// <param name="whenEmptyString">String to return when emptiness or null.</param>
        /// <returns>checkString if non-empty else the whenEmptyString.</returns>
        protected string NonEmptyString(string checkString, string whenEmptyString)
        {
            // Whitespace-only input counts as empty, and a non-empty result comes back trimmed, so
            // "  A1 " displays as "A1".
            String trimmedString;
            if (checkString == null)
                return whenEmptyString;
            trimmedString = checkString.Trim();
            if (trimmedString.Length > 0)
                return trimmedString;
            return whenEmptyString;
        }

        protected string LocationToString(ILocation location)
        {
            if (location == null)
                return R_Terms.VAL_NOT_AVAILABLE;
            // A drawer adds a middle slot level: tray, drawer slot, then component slot; Tray is
            // dereferenced without a null check in both branches.
            if (location.Drawer != null)
                return String.Format(
                    R_Strings.COMP_LOCATION_IN_DRAWER,
                    location.Tray.ID,
                    location.Drawer.Location.SlotNumber,
                    location.SlotNumber);
            return String.Format(
                    R_Strings.COMP_LOCATION,
                    location.Tray.ID,
                    location.SlotNumber);
        }

        protected string HardwareIntfcToString(HardwareInterface hwIntfc)
        {
            if (hwIntfc == null)
                return R_Terms.VAL_NOT_AVAILABLE;
            return String.Format(
                    R_Strings.COMP_HW_INTFC,
                    hwIntfc.InterfaceName,
                    hwIntfc.FullName);
        }

        protected string MediaTypeToString(MediaType mediaType)
        {
            if (mediaType == null)
                return R_Terms.VAL_NOT_AVAILABLE;
            return String.Format(
                    R_Strings.COMP_MEDIATYPE,
                    mediaType.ShortName,
                    mediaType.FullName);
        }

        protected string RaidLevelToString(RAIDLevel raidLevel)
        {
            if (raidLevel == null)
                return R_Terms.VAL_NOT_AVAILABLE;
            // Strips the enum name up to and including the first "D", so an enum named "RAID5"
            // becomes "5"; names not starting with "RAID" pass through unchanged.
            string raidTypeString = raidLevel.RAIDType.ToString();
            int raidTypeLength = raidTypeString.Length;
            if (raidTypeString.StartsWith("RAID")) {
                int dIdx = raidTypeString.IndexOf("D") + 1;
                // Guards against a name ending in "D" itself, where Substring would return an
                // empty string.
                if (dIdx < raidTypeLength) {
                    raidTypeString = raidTypeString.Substring(dIdx);
                    // Disk pools have no classic RAID level, so the remainder is replaced by a
                    // fixed label; this text is not localized.
                    if (raidTypeString.Contains("DISKPOOL")) {
                        raidTypeString = "N/A - DISK POOL";
                    }
                }
            }
            return raidTypeString;
        }

        /// <summary>
        /// Returns the same words as BoolToString, despite the Yes/No name.
        /// </summary>
        protected String BoolToYesNo(bool val)
        {
            return val ? R_Terms.WORD_TRUE_CAPITAL : R_Terms.WORD_FALSE_CAPITAL;
        }

        protected String BoolToEnDisabled(bool val)
        {
            return val ? R_Terms.WORD_ENABLED_CAPITAL : R_Terms.WORD_DISABLED_CAPITAL;
        }

        protected String BoolToString(bool val)
        {
            return val ? R_Terms.WORD_TRUE_CAPITAL : R_Terms.WORD_FALSE_CAPITAL;
        }

        #endregion CONVENIENCE CONVERSIONS TO STRING

        #region CONVENIENCE CONVERSIONS TO LIST

        /// <summary>
        /// List a List into a String of comma separated elements.
        /// Converts the Enumeration to only distinct values.
        /// sample output:
        /// "[ElementString], [ElementString]".
        /// </summary>
        /// <typeparam name="Q">The base type of the List.</typeparam>
        /// <param name="fullList">A full populated List of any object type.</param>
        /// <param name="accessor">Accessor to guarentee something in the
        /// list will display (since Q is a generic type).</param>
        /// <returns>String to display in PropertyDescriptor</returns>
        protected String UniqueArrayContents<Q>(IList<Q> fullList, Func<Q, String> accessor)
        {
            // List.Contains keeps first-seen order and is linear, so this is quadratic in the
            // number of items; fine for drive counts.
            List<String> distinctList = new List<String>();
            String item;
            foreach (Q element in fullList) {
                item = accessor(element);
                if (distinctList.Contains(item) == false) {
                    distinctList.Add(item);
                }
            }
            // An empty list yields an empty string here, unlike ArrayContents, which returns the
            // no-items text.
            return String.Join(Strings.VAL_ITEM_STATE_INDIVIDUAL_SEPARATOR, distinctList.ToArray());
        }

        /// <summary>
        /// List a List into a String of comma separated elements.
        /// sample output:
        /// "[ElementString], [ElementString]".
        /// </summary>
        /// <typeparam name="Q">The base type of the List.</typeparam>
        /// <param name="fullList">A full populated List of any object type.</param>
        /// <param name="accessor">Accessor to guarentee something in the
        /// list will display (since Q is a generic type).</param>
        /// <returns> String to display as PropertyDescriptior </returns>
        protected String ArrayContents<Q>(IList<Q> fullList, Func<Q, String> accessor)
        {
            if (fullList.Count == 0)
                return R_Terms.VAL_NO_ITEMS;
            return String.Join(Strings.VAL_ITEM_STATE_GROUP_SEPARATOR, fullList.Select(p => accessor(p)).ToArray());
        }

        /// <summary>
        /// String conversion of List or groups of strings in the lists
        /// If all are the same don't specify each, just specify one value
        /// Otherwise for each unique group add the count and 
        /// the items in the group
        /// </summary>
        /// <typeparam name="Q">Type of list</typeparam>
        /// <param name="fullList">The List</param>
        /// <param name="accessor">How to get the StateString</param>
        /// <param name="genericName">A name for what is in the list? What do they represent</param>
        /// <returns>String representation of List</returns>
        protected String ArrayContentsByGroup<Q>(IList<Q> fullList, Func<Q, String> accessor, String genericName)
        {
            // Elements are rendered with ToString, so Q needs a meaningful override for readable
            // output.
            return ArrayContentsByGroup(fullList, accessor, (Q element) => element.ToString(), genericName);
        }

        /// <summary>
        /// String conversion of List or groups of strings in the lists
        /// If all are the same don't specify each, just specify one value
        /// Otherwise for each unique group add the count and 
        /// the items in the group
        /// </summary>
        /// <typeparam name="Q">Type of list</typeparam>
        /// <param name="fullList">The List</param>
        /// <param name="stateAccessor">How to get the StateString</param>
        /// <param name="elementToString">The way to convert the object to a string</param>
        /// <param name="genericName">A name for what is in the list? What do they represent</param>
        /// <returns>String representation of List</returns>
        protected String ArrayContentsByGroup<Q>(IList<Q> fullList, Func<Q, String> stateAccessor, Func<Q, String> elementToString, String genericName)
        {
            // The all-same and single-item texts go as they are: the grouping overload does not use
            // them, and VAL_SINGLE_ITEM_STATE has more placeholders than genericName would fill.
            return ArrayContentsByGroup(fullList, stateAccessor, elementToString, genericName, 
                Strings.VAL_ALL_ITEMS_SAME_STATE,
                Strings.VAL_SINGLE_ITEM_STATE);
        }

        /// <summary>
        /// Using the long newer Linq format. It's a beast.  It maps, reduces, filters, etc.
        /// </summary>
        /// <typeparam name="Q">The base type of the List. Is not tied to StateString.</typeparam>
        /// <param name="fullList">A full populated List of any object type.</param>
        /// <param name="stateAccessor">A unique job of this method: when programmer does not
        /// know whether the object type is StateString they can't override ToString()
        /// to convert.  This generic method instead allows them to specific how to get a
        /// 'groupable string' which is 'StateString'.  It then lets them specifiy a element
        /// as a string with 'elementToString'</param>
        /// <param name="elementToString">Now that you can convert any list element to StateString,
        /// the function wants to know once grouped how do you want to convert the element to
        /// something that then gets joined with string.join.</param>
        /// <param name="genericName">genericName is used twice: if the list is all one group
        /// then genericName explains what the groups of these items are ("Healthy"). Otherwise,
        /// if the list is groups of those things then genericName is used in string format of
        /// each group. for example "Battery (Missing, Faulty, Removed)".</param>
        protected string ArrayContentsByGroupFancy<Q>(IList<Q> fullList, Func<Q, String> stateAccessor, 
            Func<Q, String> elementToString, String genericName, String whenAllSameFormat, String whenOnlyOneFormat)
        {
            IOrderedEnumerable<IGrouping<String, String>> grouped;
            List<String> groupedList;
            String groupedString;
            string result;

            if (fullList.Count == 0) {
                result = R_Terms.VAL_NO_ITEMS;
            }
            else if (fullList.Count == 1) {
                // A single item shows only its state, not the element text.
                result = String.Format(whenOnlyOneFormat, stateAccessor(fullList[0]));
            }
            else {
                grouped = fullList
                    .GroupBy(item => stateAccessor(item), item => elementToString(item))
                    .OrderBy(newGroup =>newGroup.Key);
                // ToList re-runs the grouping and the accessors; the loop below enumerates it
                // again, so accessors must be side-effect free and cheap.
                if (grouped.ToList().Count == 1) {
                    // When all items share one state, only that state is shown, e.g. four healthy
                    // batteries print once rather than listing each.
                    result = String.Format(whenAllSameFormat, stateAccessor(fullList[0]));
                }
                else {
                    groupedList = new List<string>();
                    foreach (IGrouping<string, string> item in grouped) {
                        groupedString = String.Format(
                            Strings.VAL_ITEM_STATE_GROUPING,
                            genericName,
                            String.Join(Strings.VAL_ITEM_STATE_INDIVIDUAL_SEPARATOR, item.ToArray()),
                            item.Key);
                        groupedList.Add(groupedString);
                    }
                    result = String.Join(Strings.VAL_ITEM_STATE_GROUP_SEPARATOR, groupedList.ToArray());
                }
            }
            return result;
        }


        /// <summary>
        /// Using the long newer Linq format. It's a beast.  It maps, reduces, filters, etc.
        /// </summary>
        /// <typeparam name="Q">The base type of the List. Is not tied to StateString.</typeparam>
        /// <param name="fullList">A full populated List of any object type.</param>
        /// <param name="stateAccessor">A unique job of this method: when programmer does not
        /// know whether the object type is StateString they can't override ToString()
        /// to convert.  This generic method instead allows them to specific how to get a
        /// 'groupable string' which is 'StateString'.  It then lets them specifiy a element
        /// as a string with 'elementToString'</param>
        /// <param name="elementToString">Now that you can convert any list element to StateString,
        /// the function wants to know once grouped how do you want to convert the element to
        /// something that then gets joined with string.join.</param>
        /// <param name="genericName">genericName is used twice: if the list is all one group
        /// then genericName explains what the groups of these items are ("Healthy"). Otherwise,
        /// if the list is groups of those things then genericName is used in string format of
        /// each group. for example "Battery (Missing, Faulty, Removed)".</param>
        protected String ArrayContentsByGroup<Q>(IList<Q> fullList, Func<Q, String> stateAccessor,
            Func<Q, String> elementToString, String genericName, String whenAllSameFormat, String whenOnlyOneFormat)
        {
            IEnumerable<IGrouping<String, String>> grouped;
            List<String> groupedList, sortedElements;
            String groupedString;
            string result;

            if (fullList.Count == 0) {
                result = R_Terms.VAL_NO_ITEMS;
            }
            else {
                // Unlike the Fancy variant, every list including one item goes through grouping;
                // whenAllSameFormat and whenOnlyOneFormat are accepted but not used here.
                grouped = fullList
                    .GroupBy(item => stateAccessor(item), item => elementToString(item))
                    .Select(newGroup => newGroup);
                groupedList = new List<String>();
                foreach (var item in grouped) {
                    sortedElements = item.ToList<string>();
                    // Elements sort within a group and then whole group strings sort, so output is
                    // stable regardless of input order.
                    sortedElements.Sort();
                    groupedString = String.Format(
                        Strings.VAL_ITEM_STATE_GROUPING,
                        genericName,
                        String.Join(Strings.VAL_ITEM_STATE_INDIVIDUAL_SEPARATOR, sortedElements.ToArray()),
                        item.Key);
                    groupedList.Add(groupedString);
                }
                // Sorts the formatted strings, so groups order by genericName prefix then element
                // text, not strictly by state key.
                groupedList.Sort();
                result = String.Join(Strings.VAL_ITEM_STATE_GROUP_SEPARATOR, groupedList.ToArray());
            }
            return result;
        }


        #endregion CONVENIENCE CONVERSIONS TO LIST

        #region CONVENIENCE VALIDATE DATE
        protected String ValidDate(DateTime datetime, String format)
        {
            // A date at the epoch start is treated as "never set" and shown as not available
            // instead of a 1970 timestamp.
            if (GeneralUtilities.isAtEpochStart(datetime))
                return R_Terms.VAL_NOT_AVAILABLE;
            return datetime.ToString(format);
        }
        #endregion CONVENIENCE VALIDATE DATE
    }
}
