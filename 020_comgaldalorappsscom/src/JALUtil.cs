/*
 * Static helpers turn storage-array data from the devmgr symbol model into display text and Java
 * values: position labels, tray and capability names, dates, hex strings, network addresses, and
 * the preferred feature state for partitions, remote mirroring and snapshots. Position labels come
 * from a resource bundle. getResourceString builds underscore-joined keys with wildcard fallbacks,
 * and getPositionName reads the matched value as a sequence name plus an optional maximum, then
 * indexes the label arrays held in m_Sequences. Feature-state lookups keep only the array's states
 * whose capability is in one of three lists, then sort them by that list's order. The static
 * constructor fills the three lists and the sequence map before any static member is used.
 * Failures are written to Trace and are mostly answered with "Unknown", an empty string or null
 * rather than an exception.
 */
using System;
using devmgr.trace;
using java.lang;
using java.net;
using java.text;
using java.util;

namespace com.galdalor.apps.scom
{
  public class JALUtil : object
  {
    /// <summary>
    /// Private so that no instance is created; every member of the class is static.
    /// </summary>
    private JALUtil()
    {
    }

    /// <summary>
    /// Reads the component's location position and passes it to the int overload, so a component's
    /// label follows the same resource and sequence rules. The component must have location info,
    /// since it is read without a null check.
    /// </summary>
    public static string getPositionName(ComponentWithLocation component,
      string baseResourceName, params string[] optionKeys)
    {
      return JALUtil.getPositionName(
        component.getLocationInfo().getLocationPosition(), baseResourceName, optionKeys);
    }

    /// <summary>
    /// Maps the state's numeric value to a fixed English label; 0 and any value outside 0 to 6 both
    /// give "Unknown".
    /// </summary>
    public static string getAsyncMirrorGroupMemberStateAsString(devmgr.versioned.symbol.AsyncMirrorGroupMemberState asyncMirrorGroupMemberState)
    {
      string mirrorGroupMemberStateAsString;
      switch (asyncMirrorGroupMemberState.getValue())
      {

        case 3:
          mirrorGroupMemberStateAsString = "Failed";
          break;
        case 4:
          mirrorGroupMemberStateAsString = "Incomplete";
          break;
        case 1:
          mirrorGroupMemberStateAsString = "Initial Sync";
          break;
        case 2:
          mirrorGroupMemberStateAsString = "Optimal";
          break;
        case 6:
          mirrorGroupMemberStateAsString = "Stopped";
          break;
        case 5:
          mirrorGroupMemberStateAsString = "Orphan";
          break;
        case 0:
          mirrorGroupMemberStateAsString = "Unknown";
          break;
        default:
          mirrorGroupMemberStateAsString = "Unknown";
          break;
      }
      return mirrorGroupMemberStateAsString;
    }

    /// <summary>
    /// Returns "Not Available" for values that isValidDate rejects, which are those below 1000.
    /// Otherwise it formats the date in the LONG style of the default locale, in GMT, so the text
    /// does not shift with the host's time zone.
    /// </summary>
    public static string getDateString(long longDate)
    {
      string str = "Not Available";
      if (JALUtil.isValidDate(longDate))
      {
        DateFormat java_dateFormat = DateFormat.getDateInstance(1);
        java_dateFormat.setTimeZone(java.util.TimeZone.getTimeZone("GMT"));
        DateFormat java_df = java_dateFormat;
        // Multiplying by 1000 gives the milliseconds that Date expects, so longDate is read as
        // seconds since the epoch; for example 86400 becomes 86,400,000 ms, one day after the
        // epoch.
        long millisPerSecond = CONVERT_FROM_MICROSECONDS;
        Date java_date = new Date(longDate * millisPerSecond);
        str = java_df.format(java_date);
      }
      return str;
    }

    /// <summary>
    /// Tests the kind of the component's direct location parent. When the parent's reference type
    /// value is 1, no component type is read and the answer is true only for testType 22. Otherwise
    /// testType is compared with the component type of the parent's typed reference.
    /// </summary>
    internal static bool isParentType(int testType, ComponentWithLocation component)
    {
      bool flag;
      if (component.getLocationInfo().getLocationParent().getRefType().getValue() == 1)
        flag = testType == 22;
      else
        flag = component.getLocationInfo().getLocationParent().getTypedReference().getComponentType().getValue() == testType;
      return flag;
    }

    /// <summary>
    /// Any value of 1000 or more counts as a date, so 0 and negatives make getDateString return
    /// "Not Available".
    /// </summary>
    public static bool isValidDate(long date)
    {
      return date >= 1000L;
    }

    /// <summary>
    /// Follows getParent links until one returns null and returns that last component, which is the
    /// input itself when it has no parent. The parent chain must end, since the loop has no depth
    /// limit.
    /// </summary>
    public static ComponentWithLocation getTopParentWithLocation(ComponentWithLocation component)
    {
      ComponentWithLocation componentWithLocation = component;
      while (true)
      {
        if (componentWithLocation.getParent() != null)
        {
          componentWithLocation = componentWithLocation.getParent();
        }
        else
        {
          break;
        }
      }
      return componentWithLocation;
    }

    /// <summary>
    /// Maps capability codes 1 to 35 to display text; any other code keeps the default "Capability
    /// unknown". The same codes fill the ordered capability lists in the static constructor, where
    /// 9, 27 and 21 are the three highest pool limits.
    /// </summary>
    public static string getCapabilityDisplayString(int capabilityCode)
    {
      string str = "Capability unknown";
      switch (capabilityCode)
      {
        case 1:
          str = "Shared volume capability";
          break;
        case 2:
          str = "Up to 4 pools capability";
          break;
        case 3:
          str = "Mixed RAID level capability";
          break;
        case 4:
          str = "Auto code sync";
          break;
        case 5:
          str = "Auto LUN transfer";
          break;
        case 6:
          str = "Sub LUNs allowed";
          break;
        case 7:
          str = "Up to 8 pools capability";
          break;
        case 8:
          str = "Up to 2 pools capability";
          break;
        case 9:
          str = "Maximum pools allowed capability";
          break;
        case 10:
          str = "Up to 64 pools capability";
          break;
        case 11:
          str = "Up to 16 pools capability";
          break;
        case 12:
          str = "Snapshot capability";
          break;
        case 13:
          str = "Remote mirroring capability";
          break;
        case 14:
          str = "Volume copy capability";
          break;
        case 15:
          str = "Staged firmware download capabilty";
          break;
        case 16:
          str = "Mixed drive type capability";
          break;
        case 17:
          str = "Gold Key capability";
          break;
        case 18:
          str = "Drive tray expansion capability";
          break;
        case 19:
          str = "Bundle migration capability";
          break;
        case 20:
          str = "Up to 128 pools capability";
          break;
        case 21:
          str = "Up to 256 pools capability";
          break;
        case 22:
          str = "RAID 6 capability";
          break;
        case 23:
          str = "Performance tier capability";
          break;
        case 24:
          str = "Up to 32 pools capability";
          break;
        case 25:
          str = "Up to 96 pools capability";
          break;
        case 26:
          str = "Up to 192 pools capability";
          break;
        case 27:
          str = "Up to 512 pools capability";
          break;
        case 28:
          str = "Up to 16 remote mirrors";
          break;
        case 29:
          str = "Up to 32 remote mirrors";
          break;
        case 30:
          str = "Up to 64 remote mirrors";
          break;
        case 31:
          str = "Up to 128 remote mirrors";
          break;
        case 32:
          str = "Up to 4 snapshots per volume";
          break;
        case 33:
          str = "Up to 8 snapshots per volume";
          break;
        case 34:
          str = "Up to 16 snapshots per volume";
          break;
        case 35:
          str = "Up to 2 snapshots per volume";
          break;
      }
      return str;
    }

    /// <summary>
    /// Resolves a 1-based position to a label. The resource value found for baseName and optionKeys
    /// has the form "SEQUENCE_NAME" or "SEQUENCE_NAME,max": max caps the position, and the name
    /// selects a label array in m_Sequences. Each failure is traced and answered with "Unknown",
    /// except a max that is not a number, which is traced and then ignored.
    /// </summary>
    public static string getPositionName(int position, string baseName, params string[] optionKeys)
    {
      // Positions are 1-based, so zero and negatives are rejected before any resource lookup.
      if (position <= 0)
      {
        StringBuilder stringBuilder = new StringBuilder().append("Position (").append(position).append(") is out of sequence bounds. Base name = ");
        StringBuilder stringBuilder1 = stringBuilder.append(baseName).append(", Option keys = ");
        string str = Arrays.toString((object[]) optionKeys);
        string message = stringBuilder1.append(str).toString();
        Trace.println(79, message);
        return "Unknown";
      }

      // Wildcards are on, so the exact key is tried first and then its wildcard variants, in the
      // mask order that getResourceString uses.
      string underscoreString = JALUtil.getResourceString(true, baseName, optionKeys);
      var emptyString = "";
      // C# string == compares contents, so this catches the "" that getResourceString returns when
      // no candidate key resolved to text.
      if (underscoreString == emptyString)
      {
        // The message is built only when tracing is enabled, unlike the other failure paths in
        // this method.
        if (Trace.isTracing(79))
        {
          StringBuilder stringBuilder = new StringBuilder().append("Sequence property for, ").append(baseName).append(", was not found. Position = ").append(position).append(", Option keys = ");
          var array = (object[]) optionKeys;
          var str = Arrays.toString(array);
          var message = stringBuilder.append(str).toString();
          Trace.println(79, message);
        }
        return "Unknown";
      }

      // Element 0 is the sequence name. Element 1, when present, is the highest position allowed;
      // for example "SEQUENCE_NUMBERS,16" rejects position 17.
      var strArray = java.lang.String.instancehelper_split(underscoreString, ",");
      if (strArray.Length > 1)
      {
        try
        {
          if (position > Integer.parseInt(strArray[1]))
          {
            StringBuilder stringBuilder = new StringBuilder().append("Position (").append(position).append(") is out of sequence bounds, ").append(strArray[1]).append(". Base name = ");
            StringBuilder stringBuilder1 = stringBuilder.append(baseName).append(", Option keys = ");
            string str = Arrays.toString((object[]) optionKeys);
            string message = stringBuilder1.append(str).toString();
            Trace.println(79, message);
            return "Unknown";
          }
        }
        catch (NumberFormatException)
        {
          // A maximum that does not parse is only traced, and execution carries on as if no
          // maximum were given.
          StringBuilder stringBuilder = new StringBuilder().append("Sequence maximum, ").append(strArray[1]).append(", was not a number. Base name = ");
          StringBuilder stringBuilder1 = stringBuilder.append(baseName).append(", Position = ").append(position).append(", Option keys = ");
          string str = Arrays.toString((object[]) optionKeys);
          string message = stringBuilder1.append(str).toString();
          Trace.println(79, message);
        }
      }

      // The sequence name must match a key that readSequenceProperties put in m_Sequences, such as
      // SEQUENCE_LEFT_RIGHT.
      string[] strArray1 = (string[]) JALUtil.m_Sequences.get((object) strArray[0]);
      if (strArray1 == null)
      {
        StringBuilder stringBuilder = new StringBuilder().append("No sequence exists for name, ").append(underscoreString).append(". Base name = ");
        StringBuilder stringBuilder1 = stringBuilder.append(baseName).append(", Position = ").append(position).append(", Option keys = ");
        string str = Arrays.toString((object[]) optionKeys);
        string message = stringBuilder1.append(str).toString();
        Trace.println(79, message);
        return "Unknown";
      }

      // Converts the 1-based position to a 0-based array index.
      var lengthOfSequencePositions = position - 1;

      // Check out of maximum bounds
      if (lengthOfSequencePositions >= (strArray1.Length - 1))
      {
        // Index of the last label. When that label is "...", the array repeats its other labels.
        // Otherwise the last label is a real one and is still returned for the exact last
        // position.
        var lastRepeatingSequenceKey = strArray1.Length - 1;

        // Reaches into beyond sequence bounds and processes as repeating sequence
        if (strArray1[lastRepeatingSequenceKey].Equals(REPEATING_SEQUENCE_KEY))
        {
          // Wraps over the labels before "...". With SEQUENCE_LEFT_RIGHT {Left, Right, ...},
          // position 3 gives index 2 % 2 = 0, "Left", and position 4 gives 3 % 2 = 1, "Right".
          lengthOfSequencePositions = lengthOfSequencePositions % lastRepeatingSequenceKey;
        }
        else if (lengthOfSequencePositions > (strArray1.Length - 1))
        {
          // Only indexes past the last label reach here. With SEQUENCE_ESM {A (Left), B (Right)},
          // position 2 gives index 1 and returns "B (Right)", while position 3 gives index 2 and
          // lands here.
          StringBuilder stringBuilder = new StringBuilder().append("Position (").append(lengthOfSequencePositions).append(") is out of sequence bounds (1 - ").append(strArray1.Length).append(
            ").  Base name = ");
          StringBuilder stringBuilder1 = stringBuilder.append(baseName).append(", Option keys = ");
          string str = Arrays.toString((object[]) optionKeys);
          string message = stringBuilder1.append(str).toString();
          Trace.println(79, message);
          return "Unknown";
        }
      }
      // Also reached for indexes below the last one; for example, position 1 of any sequence
      // returns element 0.
      return strArray1[lengthOfSequencePositions];
    }

    /// <summary>
    /// Climbs from the component through getParent until it meets a TrayInfo, then names the tray
    /// by its type value. Both a chain with no TrayInfo and a type value with no case here, such as
    /// 14 or anything above 16, end in the trace and "Unknown".
    /// </summary>
    public static string getTrayTypeAsString(ComponentWithLocation component)
    {
      ComponentWithLocation trayInfo = component;

      while (trayInfo != null && !(trayInfo is TrayInfo))
      {
        trayInfo = trayInfo.getParent();
      }

      if (trayInfo is TrayInfo)
      {
        // The TrayInfo found is cast to the symbol Tray type to read its type, so it must also be
        // a Tray or the cast throws InvalidCastException.
        switch (((devmgr.versioned.symbol.Tray) (object) trayInfo).getType().getValue())
        {
          case 1:
            return "SYM1000";
          case 2:
            return "SYM2000";
          case 3:
            return "SYM2772";
          case 4:
            return "PCIRAID";
          case 5:
            return "GENERIC";
          case 6:
            return "SYM2200";
          case 7:
            return "SYM1200";
          case 8:
            return "SYM2882";
          case 9:
            return "SYM1500";
          case 10:
            return "FC4600";
          case 11:
            return "SS3600";
          case 12:
            return "MD1000";
          case 13:
            return "MD3000";
          case 15:
            return "XBB2";
          case 16:
            return "FC6900";
        }
      }

      string errorMessage = new StringBuilder().append("Could not find the tray for component, ").append((object) component).append(".")
                                               .toString();
      Trace.println(79, errorMessage);
      return "Unknown";
    }

    /// <summary>
    /// Maps a component's slot to 20 or 21, the values of LOCATION_LEFT_COMPONENT and
    /// LOCATION_RIGHT_COMPONENT. It returns -1 when no mapping applies, including for a null
    /// trayInfo.
    /// </summary>
    public static int getSupportCRUComponentSlot(TrayInfo trayInfo, int slot, devmgr.versioned.symbol.ComponentType component)
    {
      int supportCruSlot = -1;

      if (trayInfo != null)
      {
        int trayType = trayInfo.getType().getValue();
        int componentType = component.getValue();

        // Component type 1 in tray types 13 and 15 has four slots: slots 1 and 2 give 20, slots 3
        // and 4 give 21. Any other slot returns -1 at once, without reaching the general mapping
        // below.
        if (componentType == 1 && (trayType == 13 || trayType == 15))
        {
          switch (slot)
          {

            case 1:
            case 2:
              supportCruSlot = 20;
              return supportCruSlot;

            case 3:
            case 4:
              supportCruSlot = 21;
              return supportCruSlot;

            default:
              return supportCruSlot;

          }

        }

        // Every other case maps one to one: slot 1 gives 20, slot 2 gives 21, and anything else
        // keeps -1.
        switch (slot)
        {

          case 1:
            supportCruSlot = 20;
            break;
          case 2:
            supportCruSlot = 21;
            break;

        }
      }

      return supportCruSlot;
    }

    /// <summary>
    /// True only for tray types 9, 10 and 15. info must not be null, since its type is read at
    /// once.
    /// </summary>
    internal static bool isWithinSupportCanister(TrayInfo info)
    {
      int trayType = info.getType().getValue();
      if (trayType != 9 && trayType != 10)
      {
        if (trayType != 15)
          return false;
      }
      return true;
    }

    /// <summary>
    /// Picks one feature state for a capability list: the first state, in list order, that is
    /// enabled or not compliant; if there is none, the first state in list order. Returns null when
    /// the array has no state for any capability in the list.
    /// </summary>
    private static devmgr.versioned.symbol.FeatureState getFeatureStateFor(List capOrderList, StorageArrayInfo saInfo)
    {
      var sortedFeatureStatesFor = JALUtil.getSortedFeatureStatesFor(capOrderList, saInfo);
      devmgr.versioned.symbol.FeatureState featureState = null;
      if (sortedFeatureStatesFor != null && sortedFeatureStatesFor.Length > 0)
      {
        for (var index = 0; index < sortedFeatureStatesFor.Length; ++index)
        {
          featureState = sortedFeatureStatesFor[index];
          if (featureState.getIsEnabled() || !featureState.getIsCompliant())
          {
            return featureState;
          }
        }
        // No state was enabled or non-compliant, so the highest-ranked state is returned.
        featureState = sortedFeatureStatesFor[0];
      }
      return featureState;
    }

    /// <summary>
    /// Keeps only the array's feature states whose capability code appears in orderList, and sorts
    /// them by that code's index in the list. Returns null, not an empty array, when nothing
    /// matches, so callers must check for null.
    /// </summary>
    private static devmgr.versioned.symbol.FeatureState[] getSortedFeatureStatesFor(List orderList, StorageArrayInfo saInfo)
    {
      devmgr.versioned.symbol.FeatureState[] featureStateArray1 = (devmgr.versioned.symbol.FeatureState[]) null;
      devmgr.versioned.symbol.FeatureState[] featureState = saInfo.getFeatureState();
      ArrayList arrayList = new ArrayList();
      for (int index = 0; index < featureState.Length; ++index)
      {
        int capability = featureState[index].getCapability().getValue();
        // indexOf compares with equals, so a new Integer with the same value matches the boxed
        // entries added in the static constructor.
        if (orderList.indexOf(new Integer(capability)) != -1)
        {
          arrayList.add((object) featureState[index]);
        }
      }

      if (arrayList.size() > 0)
      {
        // Sorting by list index means that, for m_OrderedRVMCapabilities {31, 30, 29, 28}, a state
        // with code 31 (128 remote mirrors) comes ahead of one with code 28 (16 remote mirrors).
        Collections.sort((List) arrayList, (Comparator) new JALUtil.FeatureStateComparator(orderList));
        featureStateArray1 = new devmgr.versioned.symbol.FeatureState[arrayList.size()];
        // toArray fills the presized array, so the result's element type stays FeatureState.
        arrayList.toArray((object[]) featureStateArray1);
      }

      return featureStateArray1;
    }

    /// <summary>
    /// Converts raw address bytes to an Inet4Address. InetAddress.getByAddress throws
    /// UnknownHostException for a byte count it does not accept. Null is then returned, with a
    /// trace line only when tracing is enabled.
    /// </summary>
    public static Inet4Address getJavaIPv4Address(byte[] address)
    {
      Inet4Address inet4Address = null;
      try
      {
        inet4Address = (Inet4Address) InetAddress.getByAddress(address);
      }
      catch (UnknownHostException ex)
      {
        if (Trace.isTracing(79))
        {
          Trace.println(79, new StringBuilder().append("Could not convert byte array to Java Inet4Address: ").append(
            Throwable.instancehelper_toString(ex)).toString());
        }
      }
      return inet4Address;
    }

    /// <summary>
    /// Does the same for Inet6Address; a length that getByAddress rejects also yields null.
    /// </summary>
    public static Inet6Address getJavaIPv6Address(byte[] address)
    {
      Inet6Address inet6Address = (Inet6Address) null;
      try
      {
        inet6Address = (Inet6Address) InetAddress.getByAddress(address);
      }
      catch (UnknownHostException ex)
      {
        if (Trace.isTracing(79))
        {
          Trace.println(79, new StringBuilder().append("Could not convert byte array to Java Inet6Address: ").append(
            Throwable.instancehelper_toString(ex)).toString());
        }
      }
      return inet6Address;
    }

    /// <summary>
    /// Looks up, in SequenceStrings, baseName followed by "_" and each option key in order, and
    /// returns the first non-empty text, else "". In the mask,
    /// bit (lastKeyIndex - keyIndex) replaces that key with "*", so the first key maps to the
    /// highest bit. For example, keys {"A","B"} with mask 1 give "base_A_*", and with mask 2 give
    /// "base_*_B".
    /// </summary>
    public static string getResourceString(bool useWildcards, string baseName, params string[] optionKeys)
    {
      var empty = "";
      // With wildcards on, each of the 2^n masks over n option keys is tried; with them off, only
      // mask 0, the exact key, is tried. For 3 keys that gives 8 candidates.
      int length = useWildcards ? 1 << optionKeys.Length : 1;
      if (useWildcards && optionKeys.Length > 31)
      {
        StringBuilder stringBuilder = new StringBuilder().append("getResourceString - optionKeys.length must be <= to 31 (actual = ").append(optionKeys.Length).append(
          ".  The max value has overflowed and will not try all the combinations of wildcards.");
        string str = stringBuilder.toString();
        Trace.println(79, str);
      }
      // No keys, or a single null key, collapses to the single candidate baseName_*.
      if (useWildcards && (optionKeys.Length == 0 || optionKeys.Length == 1 && optionKeys[0] == null))
      {
        optionKeys = new string[1]
                       {
                         "*"
                       };
        length = 1;
      }
      // With wildcards off and no option keys, the only candidate is baseName alone, with no
      // underscore.
      int lastKeyIndex = optionKeys.Length - 1;
      // The loop ends as soon as a key resolves to a non-empty string, and mask 0 always uses
      // every option key unchanged.
      for (int maskValue = 0; maskValue < length && empty.Length <= 0; ++maskValue)
      {
        // Builds baseName, then for each key an underscore and either the key or "*". With keys
        // {"A","B","C"} and mask 5 (binary 101), A and C are replaced, giving base_*_B_*.
        StringBuffer stringBuffer = new StringBuffer(baseName);
        string key;
        int keyIndex = 0;
        while (keyIndex < optionKeys.Length)
        {
          stringBuffer.append('_');
          stringBuffer.append((1 << (lastKeyIndex - keyIndex) & maskValue) != 0 ? "*" : optionKeys[keyIndex]);
          ++keyIndex;
        }
        key = stringBuffer.toString();
        try
        {
          // The bundle is fetched again for each candidate key. A missing key or a missing bundle
          // throws MissingResourceException, which counts as not found. A key whose text is empty
          // also lets the loop try the next mask.
          empty = ResourceBundle.getBundle(SEQUENCE_STRINGS).getString(key);
        }
        catch (MissingResourceException)
        {
          empty = "";
        }
      }
      return empty;
    }

    /// <summary>
    /// Writes each byte as two uppercase hex digits, padding values below 16 with a leading 0, with
    /// an optional "0x" in front. For {10, 255} with addPrefix true the result is "0x0AFF"; an
    /// empty array gives "" or "0x".
    /// </summary>
    public static string byteToString(byte[] bytes, bool addPrefix)
    {
      StringBuffer stringBuffer = new StringBuffer("");
      if (addPrefix)
        stringBuffer.append("0x");
      for (int index = 0; index < bytes.Length; ++index)
      {
        var fromByte = Integer.toHexString(bytes[index]);
        if (fromByte.Length < 2)
          stringBuffer.append("0");
        stringBuffer.append(fromByte.ToUpper());
      }
      return stringBuffer.toString();
    }

    /// <summary>
    /// Fills m_Sequences with the label arrays that getPositionName indexes, replacing any earlier
    /// map. An array ending in "..." repeats its other labels for positions past them. The others,
    /// such as SEQUENCE_ESM or SEQUENCE_UPPERCASE_LETTERS, end at their last label.
    /// </summary>
    private static void readSequenceProperties()
    {
      JALUtil.m_Sequences = new HashMap();
      JALUtil.m_Sequences.put("SEQUENCE_NONE", (object) new string[2]
                                                       {
                                                         " ",
                                                         "..."
                                                       }
        );
      JALUtil.m_Sequences.put("SEQUENCE_LEFT_RIGHT", (object) new string[3]
                                                             {
                                                               "Left",
                                                               "Right",
                                                               "..."
                                                             }
        );
      JALUtil.m_Sequences.put("SEQUENCE_LEFT_LEFT_RIGHT_RIGHT", (object) new string[4]
                                                                        {
                                                                          "Left",
                                                                          "Left",
                                                                          "Right",
                                                                          "Right"
                                                                        }
        );
      JALUtil.m_Sequences.put("SEQUENCE_LEFT_RIGHT_FAR", (object) new string[4]
                                                                 {
                                                                   "Far Left",
                                                                   "Left",
                                                                   "Right",
                                                                   "Far Right"
                                                                 }
        );
      JALUtil.m_Sequences.put("SEQUENCE_UPPERCASE_LETTERS", (object) new string[15]
                                                                     {
                                                                       "A",
                                                                       "B",
                                                                       "C",
                                                                       "D",
                                                                       "E",
                                                                       "F",
                                                                       "G",
                                                                       "H",
                                                                       "I",
                                                                       "J",
                                                                       "K",
                                                                       "L",
                                                                       "M",
                                                                       "N",
                                                                       "O"
                                                                     }
        );
      JALUtil.m_Sequences.put("SEQUENCE_OUT_IN", (object) new string[3]
                                                         {
                                                           "Out",
                                                           "In",
                                                           "..."
                                                         }
        );
      JALUtil.m_Sequences.put("SEQUENCE_IN_OUT", (object) new string[3]
                                                         {
                                                           "In",
                                                           "Out",
                                                           "..."
                                                         }
        );
      JALUtil.m_Sequences.put("SEQUENCE_EXPANSION", (object) new string[2]
                                                             {
                                                               "Expansion",
                                                               "..."
                                                             }
        );
      JALUtil.m_Sequences.put("SEQUENCE_ESM", (object) new string[2]
                                                      {
                                                        "A (Left)",
                                                        "B (Right)"
                                                      }
        );
      JALUtil.m_Sequences.put("SEQUENCE_ESM_VERTICAL", (object) new string[2]
                                                               {
                                                                 "A (Top)",
                                                                 "B (Bottom)"
                                                               }
        );
      JALUtil.m_Sequences.put("SEQUENCE_TOP_BOTTOM", (object) new string[3]
                                                             {
                                                               "Top",
                                                               "Bottom",
                                                               "..."
                                                             }
        );
      // Each number's label sits at the index one below the number, matching 1-based positions.
      string[] strArray = new string[31];
      // Stores "1" to "31", so SEQUENCE_NUMBERS has 31 labels and no "..." entry; position 31
      // returns "31" and position 32 gets "Unknown".
      for (int number = 1; number < 32; ++number)
      {
        var fromInteger = Integer.toString(number);
        strArray[number - 1] = fromInteger;
      }
      JALUtil.m_Sequences.put("SEQUENCE_NUMBERS", (object) strArray);
    }

    /// <summary>
    /// True only for a non-null string with at least one character.
    /// </summary>
    public static bool isValidString(string @string)
    {
      return @string != null && @string.Length > 0;
    }

    /// <summary>
    /// True when the object is a VolumeInterface of volume type 0 without volume role 7. Any
    /// exception, whether from a failed cast or from calling methods on a null object, gives false.
    /// </summary>
    public static bool isVolumeInfo(object @object)
    {
      try
      {
        VolumeInterface volume = (VolumeInterface) @object;
        return volume.getVolumeType() == 0 && !volume.hasVolumeRole(7);
      }
      catch (System.Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// The counterpart of isVolumeInfo: a VolumeInterface of volume type 0 with volume role 7 gives
    /// true, and any exception gives false.
    /// </summary>
    public static bool isGhostVolumeInfo(object @object)
    {
      try
      {
        VolumeInterface volume = (VolumeInterface) @object;
        return volume.getVolumeType() == 0 && volume.hasVolumeRole(7);
      }
      catch (System.Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Uses the partition capability list, so the pick follows its order from maximum pools down to
    /// 2 pools.
    /// </summary>
    [Obsolete]
    public static devmgr.versioned.symbol.FeatureState getPartitioningFeatureState(StorageArrayInfo saInfo)
    {
      return JALUtil.getFeatureStateFor(JALUtil.m_OrderedPartitionCapabilities, saInfo);
    }

    /// <summary>
    /// Same pick over the remote mirroring codes 31, 30, 29 and 28.
    /// </summary>
    public static devmgr.versioned.symbol.FeatureState getRVMFeatureState(StorageArrayInfo saInfo)
    {
      return JALUtil.getFeatureStateFor(JALUtil.m_OrderedRVMCapabilities, saInfo);
    }

    /// <summary>
    /// Same pick over the snapshot capability codes, in the order set by the static constructor.
    /// </summary>
    public static devmgr.versioned.symbol.FeatureState getSnapshotFeatureState(StorageArrayInfo saInfo)
    {
      return JALUtil.getFeatureStateFor(JALUtil.m_OrderedSnapshotCapabilities, saInfo);
    }

    /// <summary>
    /// Returns every matching partition state in list order, or null when none match; the two
    /// methods below do the same for their lists.
    /// </summary>
    public static devmgr.versioned.symbol.FeatureState[] getPartitionFeatureStates(StorageArrayInfo saInfo)
    {
      return JALUtil.getSortedFeatureStatesFor(JALUtil.m_OrderedPartitionCapabilities, saInfo);
    }

    public static devmgr.versioned.symbol.FeatureState[] getRVMFeatureStates(StorageArrayInfo saInfo)
    {
      return JALUtil.getSortedFeatureStatesFor(JALUtil.m_OrderedRVMCapabilities, saInfo);
    }

    public static devmgr.versioned.symbol.FeatureState[] getSnapshotFeatureStates(StorageArrayInfo saInfo)
    {
      return JALUtil.getSortedFeatureStatesFor(JALUtil.m_OrderedSnapshotCapabilities, saInfo);
    }

    /// <summary>
    /// True only when the CRU type value is 2 and the attribute data reports a ready-to-remove
    /// indicator; for any other CRU type the second check is skipped.
    /// </summary>
    public static bool hasRtrLED(devmgr.versioned.symbol.RTRAttributes rtrData)
    {
      return rtrData.getCruType().getValue() == 2 && rtrData.getRtrAttributeData().getHasReadyToRemoveIndicator();
    }

    [Obsolete]
    public static bool areByteArraysEqual(byte[] array1, byte[] array2)
    {
      // Arrays.equals treats two null arrays as equal and one null array as unequal; otherwise it
      // compares the lengths and then each byte.
      return Arrays.equals(array1, array2);
    }

    public static Inet4Address getJavaIPv4Address(devmgr.versioned.symbol.IpV4Address address)
    {
      return JALUtil.getJavaIPv4Address(address.getValue());
    }

    public static Inet6Address getJavaIPv6Address(devmgr.versioned.symbol.IpV6Address address)
    {
      return JALUtil.getJavaIPv6Address(address.getValue());
    }

    /// <summary>
    /// Copies the raw bytes of the Java address into a new symbol address, the reverse of
    /// getJavaIPv4Address.
    /// </summary>
    public static devmgr.versioned.symbol.IpV4Address getSYMbolIPv4Address(Inet4Address address)
    {
      devmgr.versioned.symbol.IpV4Address ipV4Address = new devmgr.versioned.symbol.IpV4Address();
      ipV4Address.setValue(address.getAddress());
      return ipV4Address;
    }

    public static devmgr.versioned.symbol.IpV6Address getSYMbolIPv6Address(Inet6Address address)
    {
      devmgr.versioned.symbol.IpV6Address ipV6Address = new devmgr.versioned.symbol.IpV6Address();
      ipV6Address.setValue(address.getAddress());
      return ipV6Address;
    }

    /// <summary>
    /// Reads the first host interface of the first controller; both arrays must be non-empty, or
    /// indexing throws.
    /// </summary>
    public static devmgr.versioned.symbol.IOInterfaceType getFirstHostInterfaceType(StorageArrayInfo storageArrayInfo)
    {
      return storageArrayInfo.getControllerInfos()[0].getHostInterfaces()[0].getInterfaceType();
    }

    /// <summary>
    /// Reads the attributes array as id and value pairs: ids at even indexes, each followed by its
    /// value. For {5, 100, 7, 200} and id 7 the result is 200, and an id that is not found gives
    /// null. Only even indexes are compared, so a value equal to the id never matches.
    /// </summary>
    public static Integer findArrayAttribute(devmgr.versioned.symbol.SAData saData, int saAttributeID)
    {
      int[] arrayAttributes = saData.getArrayAttributes();
      for (int index = 0; index < arrayAttributes.Length; index += 2)
      {
        if (arrayAttributes[index] == saAttributeID)
        {
          // Covers a matching id in the last slot of an odd-length array. That case is traced with
          // its stack, and the loop then ends and returns null.
          try
          {
            return Integer.valueOf(arrayAttributes[index + 1]);
          }
          catch (System.IndexOutOfRangeException ex)
          {
            Trace.println(79, new StringBuilder().append("JALUtil#findArrayAttribute: IndexOutOfBoundsException occurred while matching array attribute, ").append(saAttributeID).append(".").toString());
            Trace.printStackTrace(79, ex);
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Picks the text by interface type. Value 5 decodes the iSCSI node name bytes as UTF-8, value
    /// 2 gives the remote node WWN as hex without a prefix, and any other type gives an empty
    /// string.
    /// </summary>
    public static string getNodeNameAsString(devmgr.versioned.symbol.ScsiNodeName scsiNodeName)
    {
      int interfaceType = scsiNodeName.getIoInterfaceType().getValue();
      string nodeName;
      if (interfaceType == 5)
        nodeName = java.lang.String.newhelper(scsiNodeName.getIscsiNodeName().getValue(), "UTF-8");
      else if (interfaceType == 2)
        nodeName = JALUtil.byteToString(scsiNodeName.getRemoteNodeWWN(), false);
      else
        nodeName = "";
      return nodeName;
    }

    /// <summary>
    /// Runs before any static member is used. It fills the three capability lists in priority order
    /// and then the sequence map, so getPositionName and the feature-state lookups see populated
    /// data. The partition list runs 9, 27, 21, 26, 20, 25, 10, 24, 11, 7, 2, 8; in
    /// getCapabilityDisplayString terms that is maximum pools, then 512, 256, 192, 128, 96, 64, 32,
    /// 16, 8, 4 and 2 pools.
    /// </summary>
    static JALUtil()
    {
      JALUtil.m_OrderedPartitionCapabilities = new ArrayList();
      JALUtil.m_OrderedRVMCapabilities = new ArrayList();
      JALUtil.m_OrderedSnapshotCapabilities = new ArrayList();
      List ordered1 = JALUtil.m_OrderedPartitionCapabilities;
      var integer1 = new Integer(9);
      ordered1.add((object) integer1);
      List ordered2 = JALUtil.m_OrderedPartitionCapabilities;
      var integer2 = new Integer(27);
      ordered2.add((object) integer2);
      List ordered3 = JALUtil.m_OrderedPartitionCapabilities;
      var integer3 = new Integer(21);
      ordered3.add((object) integer3);
      List ordered4 = JALUtil.m_OrderedPartitionCapabilities;
      var integer4 = new Integer(26);
      ordered4.add((object) integer4);
      List ordered5 = JALUtil.m_OrderedPartitionCapabilities;
      var integer5 = new Integer(20);
      ordered5.add((object) integer5);
      List ordered6 = JALUtil.m_OrderedPartitionCapabilities;
      var integer6 = new Integer(25);
      ordered6.add((object) integer6);
      List ordered7 = JALUtil.m_OrderedPartitionCapabilities;
      var integer7 = new Integer(10);
      ordered7.add((object) integer7);
      List ordered8 = JALUtil.m_OrderedPartitionCapabilities;
      var integer8 = new Integer(24);
      ordered8.add((object) integer8);
      List ordered9 = JALUtil.m_OrderedPartitionCapabilities;
      var integer9 = new Integer(11);
      ordered9.add((object) integer9);
      List ordered10 = JALUtil.m_OrderedPartitionCapabilities;
      Integer integer10 = new Integer(7);
      ordered10.add((object) integer10);
      List ordered11 = JALUtil.m_OrderedPartitionCapabilities;
      Integer integer11 = new Integer(2);
      ordered11.add((object) integer11);
      List ordered12 = JALUtil.m_OrderedPartitionCapabilities;
      Integer integer12 = new Integer(8);
      ordered12.add((object) integer12);
      // Remote mirroring codes, largest first: 128, 64, 32 and then 16 mirrors.
      List ordered13 = JALUtil.m_OrderedRVMCapabilities;
      Integer integer13 = new Integer(31);
      ordered13.add((object) integer13);
      List ordered14 = JALUtil.m_OrderedRVMCapabilities;
      Integer integer14 = new Integer(30);
      ordered14.add((object) integer14);
      List ordered15 = JALUtil.m_OrderedRVMCapabilities;
      Integer integer15 = new Integer(29);
      ordered15.add((object) integer15);
      List ordered16 = JALUtil.m_OrderedRVMCapabilities;
      Integer integer16 = new Integer(28);
      ordered16.add((object) integer16);
      // Snapshot codes 34, 33, 32, 35, which are 16, 8, 4 and then 2 snapshots per volume.
      List ordered17 = JALUtil.m_OrderedSnapshotCapabilities;
      Integer integer17 = new Integer(34);
      ordered17.add((object) integer17);
      List ordered18 = JALUtil.m_OrderedSnapshotCapabilities;
      Integer integer18 = new Integer(33);
      ordered18.add((object) integer18);
      List ordered19 = JALUtil.m_OrderedSnapshotCapabilities;
      Integer integer19 = new Integer(32);
      ordered19.add((object) integer19);
      List ordered20 = JALUtil.m_OrderedSnapshotCapabilities;
      Integer integer20 = new Integer(35);
      ordered20.add((object) integer20);
      // Must run here, because getPositionName reads m_Sequences with no null check.
      JALUtil.readSequenceProperties();
    }

    public const int TWO_PARTITIONS = 2;
    public const int FOUR_PARTITIONS = 4;
    public const int EIGHT_PARTITIONS = 8;
    public const int SIXTEEN_PARTITIONS = 16;
    public const int SIXTY_FOUR_PARTITIONS = 64;
    /// <summary>
    /// Slot values that getSupportCRUComponentSlot returns.
    /// </summary>
    public const int LOCATION_LEFT_COMPONENT = 20;
    public const int LOCATION_RIGHT_COMPONENT = 21;
    public const string WILDCARD = "*";
    private const char SEPARATOR = '_';
    private const string NUMBERS_SEQUENCE_TAG = "NUMBERS";
    private const string SEQUENCE_PREFIX = "SEQUENCE_";
    /// <summary>
    /// Base name of the resource bundle that getResourceString reads; ResourceBundle resolves
    /// locale-specific variants of it.
    /// </summary>
    private const string SEQUENCE_STRINGS
      = "com/galdalor/apps/scom/SequenceStrings";
    /// <summary>
    /// Final label that makes getPositionName treat a sequence as repeating.
    /// </summary>
    private const string REPEATING_SEQUENCE_KEY = "...";
    private const string RANGE_TAG = "\\.\\.\\.";
    /// <summary>
    /// Factor that getDateString multiplies its input by before building a Date.
    /// </summary>
    private const int CONVERT_FROM_MICROSECONDS = 1000;
    private const string COMMA = ",";
    private const string COMMA_SPACE = ", ";
    private static List m_OrderedPartitionCapabilities;
    private static List m_OrderedRVMCapabilities;
    private static List m_OrderedSnapshotCapabilities;
    /// <summary>
    /// Maps each sequence name to its label array. Filled by readSequenceProperties; the values are
    /// string[] stored as objects and cast back on read.
    /// </summary>
    private static Map m_Sequences;

    /// <summary>
    /// Orders feature states by the index of their capability code in the list given at
    /// construction. A code not in the list gets index -1 and sorts first.
    /// getSortedFeatureStatesFor keeps only listed codes before sorting, so that case does not
    /// arise there.
    /// </summary>
    [Obsolete]
    internal sealed class FeatureStateComparator : object, 
      Comparator
    {
      private List m_CapabilityOrderList;

      public FeatureStateComparator(List capabilityOrderList)
      {
        this.m_CapabilityOrderList = capabilityOrderList;
      }

      /// <summary>
      /// Returns -1, 0 or 1 by comparing the two list indexes; both arguments must be FeatureState,
      /// or the cast throws.
      /// </summary>
      public int compare(object one, object two)
      {
        var m_CapabilityOrderList1 = this.m_CapabilityOrderList;
        var integer1 = new Integer(((devmgr.versioned.symbol.FeatureState) one).getCapability().getValue());
        int index1 = m_CapabilityOrderList1.indexOf(integer1);
        var m_CapabilityOrderList2 = this.m_CapabilityOrderList;
        Integer integer2 = new Integer(((devmgr.versioned.symbol.FeatureState) two).getCapability().getValue());
        int index2 = m_CapabilityOrderList2.indexOf(integer2);
        if (index1 < index2)
          return -1;
        return index1 > index2 ? 1 : 0;
      }

      /// <summary>
      /// Uses java.lang.Object equality, which is reference identity, so two comparators over the
      /// same list are not equal.
      /// </summary>
      bool Comparator.equals(object equals0)
      {
        return java.lang.Object.instancehelper_equals((object) this, equals0);
      }
    }
  }
}
