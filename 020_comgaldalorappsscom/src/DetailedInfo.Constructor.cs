/*
 * Turns a set of drives into per-tray blocks of styled text, maps a flash cache status cause to a
 * label, and sets up the object's starting state. The tray routine first filters drives and groups
 * them by tray key in an insertion-ordered map. It then walks that map and, through insert, writes
 * a tray label, the affected slots and, on request, service-action lines for each group. The
 * constructor sets the style names and argument arrays that later insert and format calls use, and
 * starts the failure id at -1.
 */
namespace com.galdalor.apps.scom
{
    using devmgr.versioned.symbol;
    using java.text;
    using java.util;
    
    
    public partial class DetailedInfo
   {
      /// <summary>
      /// The selector i picks the filter: 0 takes drives whose status value is 2 or 6, 1 takes
      /// drives whose PFA flag is true, and 2 takes status value 10. Any other i matches no drive,
      /// so nothing is inserted.
      /// </summary>
      private void insertDriveTrayInfo(DriveInfo[] driveInfoArray, int i, bool showServiceAction)
      {
         bool expectedPfa = true;
         int num = (showServiceAction) ? 1 : 0;
         // A LinkedHashMap keeps trays in the order their first matching drive appears in the
         // array, so the output follows array order rather than tray id order.
         LinkedHashMap linkedHashMap = new LinkedHashMap();
         DriveInfo[] driveInfoArray2 = driveInfoArray;
         int length = driveInfoArray.Length;
         int num2 = -1;
         DriveInfo driveInfo;
         DriveStatus driveStatus;
         LocationInfo locationInfo;
         TrayInfo trayInfo;
         string key;
         ArrayList arrayList;
         while (true)
         {
            num2++;
            if (num2 >= length)
            {
               break;
            }
            driveInfo = driveInfoArray2[num2];
            driveStatus = driveInfo.getStatus();
            if (((i == 0) && ((driveStatus.getValue() == 2) || (driveStatus.getValue() == 6))) || ((i == 1) && ((driveInfo.getPfa() == expectedPfa))) || ((i == 2) && (driveStatus.getValue() == 10)))
            {
               locationInfo = driveInfo.getLocationInfo();
               // Drives with no location or tray info are skipped without output, since they
               // cannot be keyed to a tray.
               if (locationInfo == null)
               {
                  continue;
               }
               trayInfo = locationInfo.getTrayInfo();
               if (trayInfo == null)
               {
                  continue;
               }
               // For Wembley-tray drives the key adds the drawer, so tray 3, drawer 1 gives "3:1"
               // and each drawer gets its own block. Other drives share one key per tray id.
               if (ProfileUtil.isDriveInWembleyTray(driveInfo))
               {
                  key = java.lang.String.valueOf(trayInfo.getTrayId()) + ":" + driveInfo.getDrawerLocation();
               }
               else
               {
                  key = java.lang.String.valueOf(trayInfo.getTrayId());
               }
               if (!linkedHashMap.containsKey(key))
               {
                  arrayList = new ArrayList();
                  arrayList.add(driveInfo);
                  linkedHashMap.put(key, arrayList);
               }
               else
               {
                  ((List)linkedHashMap.get(key)).add(driveInfo);
               }
            }
         }
         Iterator iterator = linkedHashMap.entrySet().iterator();
         while (true)
         {
            if (!iterator.hasNext())
            {
               break;
            }
            Map.Entry map_Entry = (Map.Entry)iterator.next();
            List list = (List)map_Entry.getValue();
            string str = "";
            if (list.size() > 0)
            {
               // The first drive in a group supplies the tray and drawer for the header. A group
               // can never be empty, because each list is created holding one drive.
               DriveInfo driveInfo2 = (DriveInfo)list.get(0);
               trayInfo = driveInfo2.getLocationInfo().getTrayInfo();
               insert("Tray label: ", this.m_Bold, 3, false);
               insert(this.buildTrayString(trayInfo), this.m_Normal, 0, false);
               if (ProfileUtil.isDriveInWembleyTray(driveInfo2))
               {
                  insert(", ", this.m_Normal, 0, false);
                  insert(MessageFormat.format("Drawer: {0}", new object[]{java.lang.String.valueOf(driveInfo2.getDrawerLocation())}), this.m_Normal, 0, true);
               }
               else
               {
                  insert("", this.m_Normal, 0, true);
               }
               Iterator iterator2 = list.iterator();
               while (iterator2.hasNext())
               {
                  object obj = iterator2.next();
                  string positionName = ((DriveInfo)obj).getPositionName();
                  // Slot names are joined in list order, so slots A, B and C give "A, B, C".
                  if (str.Length == 0)
                  {
                     str = positionName;
                  }
                  else
                  {
                     str = str + MessageFormat.format(", {0}", new object[]{positionName});
                  }
               }
               insert("Affected drive slots(s): ", this.m_Bold, 4, false);
               insert(str, this.m_Normal, 0, true);
               // Service-action status and LED state are looked up only for the first drive's ref,
               // and that result stands for the whole group.
               if (driveInfo2 != null && num != 0)
               {
                  this.insert("Service action (removal) allowed: ", this.m_Bold, 5, false);
                  this.insert(this.getDriveReadyToRemove(driveInfo2.getDriveRef()), this.m_Normal, 0, false, true);
                  this.insert("", this.m_Normal, 0, true);
                  this.insert("Service action LED on component: ", this.m_Bold, 5, false);
                  this.insert(this.getDriveRTRIndicator(driveInfo2.getDriveRef()), this.m_Normal, 0, true);
               }
            }
         }
      }
      
      /// <summary>
      /// Only cause values 4 and 2 get a specific label, and every other value yields "Unknown".
      /// The argument and its flash cache base must not be null.
      /// </summary>
      private string getFlashCacheStatusCause(FlashCacheInfo flashCacheInfo)
      {
         string text;
         if (flashCacheInfo.getFlashCacheBase().getStatusCause().getValue() == 4)
         {
            text = "Missing drive";
         }
         else if (flashCacheInfo.getFlashCacheBase().getStatusCause().getValue() == 2)
         {
            text = "Failed drive";
         }
         else
         {
            text = "Unknown";
         }
         return text;
      }
      
      public DetailedInfo()
      {
         // These arrays are allocated once with fixed sizes of one, two and three slots.
         m_OneArgument = new object[1];
         m_TwoArguments = new object[2];
         m_ThreeArguments = new object[3];
         m_Normal = "NormalStyle";
         m_Bold = "BoldStyle";
         m_StandardList = "";
         m_PrimaryList = "";
         m_SecondaryList = "";
         m_IsOnlyStandardVols = false;
         m_DetailedInfoString = "";
         m_SupportCRUErrorGrouped = false;
         m_FailedLeftSupportCRUErrors = null;
         m_FailedRightSupportCRUErrors = null;
         m_RemovedLeftSupportCRUErrors = null;
         m_RemovedRightSupportCRUErrors = null;
         m_RemovedTempSensors = null;
         m_Bundle = null;
         m_SystemName = null;
         // getFailureId returns -1 until this field is changed.
         m_FailureId = -1;
      }
      
      public virtual int getFailureId()
      {
         return this.m_FailureId;
      }
      
      public virtual string getSystemName()
      {
         return this.m_SystemName;
      }
   }
}
