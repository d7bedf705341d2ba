/*
 * Gathers diagnostic support data from a storage array's controllers into a SupportDataWriter and
 * reports each step to registered progress listeners. A collectSupportBundle overload discovers
 * the controller paths and opens one SYMbolClient per path. It registers the writer as an RPC
 * listener on every client, reads the management class version and array label, and uses that
 * version to choose between two runs. The legacy run walks the fixed ITEMS list through
 * collectOneItem; the subset run collects the basic items plus the items a ReadCSBContentConfig
 * lists for a CSBSubset. Item methods send commands through sendCommand and mostly read
 * m_LastBundle, which the object-bundle step fills, to know which objects to ask about. The subset
 * run also keeps a message sequence number in the array's management client records, and both runs
 * close the clients and call the writer's clientClosed at the end.
 */
using System;
using ikvm.runtime;
using System.Runtime.CompilerServices;

namespace devmgr.sdksupport
{
  /// <summary>
  /// collectSupportBundle replaces the controller paths, clients, writer and preferred client on
  /// every call, so an instance serves one collection at a time. The cached version, cached label
  /// and password fields keep their values between calls. Listeners are added and removed through
  /// addProgressListener and removeProgressListener and receive every update of a run.
  /// </summary>
  public class GatherSupportData : global::java.lang.Object
  {
      /// <summary>
      /// Holds the object bundle from the most recent collectObjectBundle call.
      /// doesHostInterfaceExists, isIBInterfaceAvailable, canCollectBasicSupportDataItem,
      /// getESMRefs, the build*Refs helpers, several collectors and StateCapture all read it. In
      /// both runs the object-bundle step therefore has to come before those steps.
      /// </summary>
      private global::devmgr.versioned.symbol.ObjectBundle m_LastBundle;
      /// <summary>
      /// Holds one client per entry of m_ControllerPaths, at the same index. Per-controller
      /// collectors pair m_Clients[i] with m_ControllerPaths[i], so both arrays must keep the same
      /// length and order.
      /// </summary>
      private global::devmgr.sdksupport.SYMbolClient[] m_Clients;
      /// <summary>
      /// Built from the first collectSupportBundle argument. It is registered as an RPC listener on
      /// every client and is also given the header fields and the locally built reserve and release
      /// transactions directly. setcontrollerRef and setTrayRef tell it which controller or tray
      /// the following commands concern.
      /// </summary>
      private global::devmgr.sdksupport.SupportDataWriter m_Writer;
      private global::devmgr.sdksupport.AccessibleControllerPath[] m_ControllerPaths;
      /// <summary>
      /// Client used for array-wide commands such as the object bundle, the event log and the ASUP
      /// record reads and writes. It starts as m_Clients[0], and getMgmtVersionAndSALabel replaces
      /// it when the first SAData query fails.
      /// </summary>
      private global::devmgr.sdksupport.SYMbolClient m_PreferredClient;
      /// <summary>
      /// Holds the listeners that hear about every progress step. The constructor creates the
      /// vector, so it is never null once construction finishes.
      /// </summary>
      [global::IKVM.Attributes.Signature("Ljava/util/Vector<Ldevmgr/sdksupport/GatherSupportProgressListener;>;")]
      private global::java.util.Vector m_ProgressListener;
      /// <summary>
      /// Holds the array identifier from the last collectSupportBundle call, passed unchanged with
      /// every listener callback.
      /// </summary>
      private global::devmgr.versioned.symbol.SAIdentifier m_Said;
      /// <summary>
      /// Sent along with commands whose usePassword flag is true. Only a non-null argument to the
      /// string overload of collectSupportBundle changes it; the constructor starts it as an empty
      /// string.
      /// </summary>
      private string m_ArrayPassword;
      /// <summary>
      /// Holds the reason text appended to failure progress messages, usually in the form ",
      /// Reason:...". sendCommand and several collectors overwrite it, so a failure message shows
      /// whichever reason was stored last.
      /// </summary>
      private string m_LastErrorString;
      /// <summary>
      /// This field and m_SALabel are filled by getMgmtVersionAndSALabel and never cleared. Once
      /// both are set, later collectSupportBundle calls on the same instance skip the SAData query.
      /// isManagementVersionGalenaOrLater parses the version text held here.
      /// </summary>
      private string m_MgmtClassVersion;
      private string m_SALabel;
      /// <summary>
      /// Running progress position from 0 toward 100. Each step announces the truncated (int) value
      /// and then adds a delta, so a step's completion message shows the position after that step.
      /// </summary>
      private double m_PercentCompleted;
      /// <summary>
      /// Step size for the subset run, set once per run by calculatePercentageDelta. The legacy run
      /// uses the static PERCENT_DELTA instead.
      /// </summary>
      private double m_PercentDelta;
      /// <summary>
      /// RET_ERR_XML and RET_OK hold -1 and 1, the same values the legacy overload returns as
      /// literals for a failed setup and a finished run.
      /// </summary>
      [global::IKVM.Attributes.ConstantValue(-1)]
      [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
      private int RET_ERR_XML;
      [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
      [global::IKVM.Attributes.ConstantValue(1)]
      private int RET_OK;
      /// <summary>
      /// DEFAULT_LOCK_KEY, DEFAULT_LOCK_TIME and DEFAULT_XID hold 1, 180 and 12345.
      /// reserveForSupportDataCollection and releaseSupportDataReservation write these same values
      /// as literals.
      /// </summary>
      [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
      [global::IKVM.Attributes.ConstantValue(1)]
      private int DEFAULT_LOCK_KEY;
      [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
      [global::IKVM.Attributes.ConstantValue(180)]
      private int DEFAULT_LOCK_TIME;
      [global::IKVM.Attributes.ConstantValue(12345)]
      [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
      private int DEFAULT_XID;
      /// <summary>
      /// Progress labels for the legacy run, indexed by the public item constants: ITEMS[i] labels
      /// item i. collectSupportBundle walks indexes 0 through ITEMS.Length - 1. A new legacy item
      /// therefore needs a label at its constant's index here and a matching case in
      /// collectOneItem.
      /// </summary>
      [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
      private static string[] ITEMS;
      /// <summary>
      /// Equals 100 divided by the number of legacy items. With 37 labels each step is about 2.7027
      /// percent. Item 2, for example, is announced at 5 and completes at 8 (2.7027 × 2 ≈ 5.4 and ×
      /// 3 ≈ 8.1, truncated).
      /// </summary>
      [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
      private static double PERCENT_DELTA;
      /// <summary>
      /// Equals ITEMS.Length, which is 37. The static constructor sets it after ITEMS so that the
      /// division for PERCENT_DELTA uses the final count.
      /// </summary>
      [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
      private static int NUMBER_OF_CALLS;
      /// <summary>
      /// Item numbers for the legacy run, 0 to 36 in collection order. Each equals the index of its
      /// label in ITEMS and the literal of the case that handles it in collectOneItem. RESERVE and
      /// RELEASE bracket all the other items.
      /// </summary>
      public const int RESERVE = 0;
      public const int OBJECT_BUNDLE = 1;
      public const int PRODUCT_CAPABILITY = 2;
      public const int SYSTEM_ATTRIBUTE_DEFAULTS = 3;
      public const int CTRL_TIME = 4;
      public const int HOT_SPARE_COVERAGE = 5;
      public const int UNLABELLED_HOST_PORT = 6;
      public const int DRIVE_CHANNEL_STATS = 7;
      public const int MAJOR_EVENT_LOG = 8;
      public const int READ_LINK_STATUS = 9;
      public const int RECOVERY_FAILURE_LIST = 10;
      public const int PERSISTENT_REGISTRATIONS = 11;
      public const int DRIVE_DIAGNOSTICS = 12;
      public const int BAD_BLOCKS = 13;
      public const int SAS_ERROR_STATISTICS = 14;
      public const int TRAY_LOG = 15;
      public const int ISCSI_SESSIONS = 16;
      public const int ISCSI_STATISTICS = 17;
      public const int CTRL_HOSTIF = 18;
      public const int REPOSITORY_UTILIZATION = 19;
      public const int NVSRAM = 20;
      public const int VOL_PERFORMANCE = 21;
      public const int SOC_STATISTICS = 22;
      public const int STATE_CAPTURE = 23;
      public const int ESM_STATE_CAPTURE = 24;
      public const int IB_STATISTICS = 25;
      public const int DQ_TRACE = 26;
      public const int DPL_CORE_DUMP_INFORMATION = 27;
      public const int PIT_GROUP_REPOSITORY_UTILIZATION = 28;
      public const int PIT_VIEW_REPOSITORY_UTILIZATION = 29;
      public const int THIN_VOLUME_UTILIZATION = 30;
      public const int IO_STATISTICS = 31;
      public const int FAILED_REPOSITORY_ANALYSIS = 32;
      public const int FLASH_CACHE_ANALYTICS = 33;
      public const int MIRROR_REPOSITORY_UTILIZATION = 34;
      public const int TRAY_STATE_CAPTURE = 35;
      public const int RELEASE = 36;
      /// <summary>
      /// Threshold for the number parsed from m_MgmtClassVersion: 1086 or more selects the subset
      /// run, anything lower selects the legacy run.
      /// </summary>
      private const int GALENA_MANAGEMENT_CLASS_VERSION = 1086;
      /// <summary>
      /// Written as the SDK version when VersionStamp.getVersion returns null.
      /// </summary>
      private const string VERSION_NOT_AVAILABLE = "Version Not Available";

      /// <summary>
      /// Sends the command text as an XDR string with command 84 on the given client, with the
      /// array password attached. The ReturnCodeWithOpaqueData result is not read here. The return
      /// value is sendCommand's, which is true whenever no RPC or I/O exception occurred.
      /// captureESMState and StateCapture send their text commands through this method.
      /// </summary>
      [Obsolete]
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool exeShellCommand(global::devmgr.sdksupport.SYMbolClient client, string command)
      {
         global::devmgr.versioned.symbol.ReturnCodeWithOpaqueData returnData = new global::devmgr.versioned.symbol.ReturnCodeWithOpaqueData();
         global::devmgr.versioned.jrpc.XDRstring commandString = new global::devmgr.versioned.jrpc.XDRstring();
         commandString.setValue(command);
         return this.sendCommand(client, 84, (global::devmgr.versioned.jrpc.XDRType) commandString, (global::devmgr.versioned.jrpc.XDRType) returnData, true);
      }

      /// <summary>
      /// Legacy run. str1 goes to the SupportDataWriter constructor, iaarr and sai drive controller
      /// discovery, and a non-null str2 replaces the stored password. Throws NoSuchArrayException
      /// when discovery finds no path. Returns 1 once the fixed item list has run, whatever the
      /// individual items reported. When the array's version is at or above
      /// GALENA_MANAGEMENT_CLASS_VERSION, it hands over to the CSBSubset overload with COMPLETE and
      /// returns that overload's result instead.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [global::IKVM.Attributes.Throws(new string[] {"java.io.IOException", "devmgr.sdksupport.NoSuchArrayException", "devmgr.sdksupport.InvalidParamException"})]
      public virtual int collectSupportBundle(string str1, global::java.net.InetAddress[] iaarr, global::devmgr.versioned.symbol.SAIdentifier sai, string str2)
      {
         // Only a non-null argument replaces the password, so passing null keeps whatever an
         // earlier call on this instance stored.
         if (str2 != null)
         {
            this.m_ArrayPassword = str2;
         }
         // Discovery returns the controller paths that reach the array named by sai. A null or
         // empty result means the array was not found, and the method throws before opening
         // anything.
         this.m_ControllerPaths = global::devmgr.sdksupport.SYMbolClient.discoverControllers(iaarr, sai);
         if (this.m_ControllerPaths == null || this.m_ControllerPaths.Length == 0)
         {
            throw new global::devmgr.sdksupport.NoSuchArrayException();
         }
         // One client is created and connected per discovered path, in path order, so index i of
         // m_Clients serves path i.
         this.m_Clients = new global::devmgr.sdksupport.SYMbolClient[this.m_ControllerPaths.Length];
         this.m_Said = sai;
         int index1 = 0;
         while (index1 < this.m_ControllerPaths.Length)
         {
            this.m_Clients[index1] = new global::devmgr.sdksupport.SYMbolClient();
            this.m_Clients[index1].connect(this.m_ControllerPaths[index1]);
            ++index1;
         }
         try
         {
            // A ParserConfigurationException from the writer constructor is printed and turned
            // into a return value of -1.
            this.m_Writer = new global::devmgr.sdksupport.SupportDataWriter(str1);
         }
         catch (global::javax.xml.parsers.ParserConfigurationException configurationException)
         {
            configurationException.printStackTrace();
            return -1;
         }
         // The first discovered controller is the default target for array-wide commands until
         // getMgmtVersionAndSALabel replaces it.
         this.m_PreferredClient = this.m_Clients[0];
         int index2 = 0;
         while (index2 < this.m_ControllerPaths.Length)
         {
            // Registering the writer on every client lets it see the commands' transactions. The
            // item methods below mostly discard their own result objects.
            this.m_Clients[index2].addRPCClientListener((global::devmgr.versioned.jrpc.RPCClientListener) this.m_Writer);
            ++index2;
         }
         // The SAData query runs only while either cached value is missing. If it fails on both
         // clients it tries, the clients are closed and -1 is returned before anything is written.
         if (this.m_MgmtClassVersion == null || this.m_SALabel == null)
         {
            if (!this.getMgmtVersionAndSALabel(this.m_PreferredClient))
            {
               this.closeClients();
               return -1;
            }
         }
         // The clients are closed first because the other overload rediscovers and reconnects. The
         // cached version and label keep that overload from querying again. Because both overloads
         // test the same cached version, the run does not bounce back here.
         if (this.isManagementVersionGalenaOrLater())
         {
            this.closeClients();
            return this.collectSupportBundle(str1, iaarr, sai, global::devmgr.shared.CSBSubset.COMPLETE);
         }
         // The legacy header holds only the management version and the SDK version. The subset run
         // also writes the world wide name, label, current time and subset type.
         this.m_Writer.writeMgmtVersion(this.m_MgmtClassVersion);
         string sdkVersion = global::devmgr.sdksupport.VersionStamp.getVersion();
         if (null == sdkVersion)
         {
            sdkVersion = VERSION_NOT_AVAILABLE;
         }
         this.m_Writer.writeSDKVersion(sdkVersion);
         this.m_PercentCompleted = 0.0f;
         int index3 = 0;
         // Walks all 37 items in index order. collectOneItem catches any java.lang.Exception an
         // item throws, so one failing item is reported and the loop continues. Item 1 fills
         // m_LastBundle, which later items such as 15, 24, 25 and 35 read.
         while (index3 < global::devmgr.sdksupport.GatherSupportData.ITEMS.Length)
         {
            // Item 25 (IB_STATISTICS) runs only when some controller in m_LastBundle has a host
            // interface of type 6. A skipped item does not advance the progress, so the other 36
            // items leave the position at about 36 × 2.7027 ≈ 97.3 instead of 100.
            if (index3 != IB_STATISTICS || this.doesHostInterfaceExists(6))
            {
               this.collectOneItem(index3);
            }
            ++index3;
         }
         int index4 = 0;
         // Clients are closed before the final two progress steps and before the writer's
         // clientClosed call.
         while (index4 < this.m_ControllerPaths.Length)
         {
            this.m_Clients[index4].close();
            ++index4;
         }
         // The last two steps use fixed percentages rather than the running position, which ends
         // near 97.3 or 100 depending on whether item 25 ran.
         this.updateProgress(99, "Writing file");
         this.m_Writer.clientClosed();
         this.updateProgress(100, "Support data collection done...");
         return 1;
      }

      /// <summary>
      /// Queries SAData with command 43 on the given client. If that call throws, it retries once,
      /// with a fresh SAData, on the client chooseAlternateSYMbolClient picks. That client becomes
      /// m_PreferredClient even if the retry also fails. On success it caches the management class
      /// name and the label, replacing a null or empty label with "Unnamed". Returns whether either
      /// attempt completed without an exception.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool getMgmtVersionAndSALabel(global::devmgr.sdksupport.SYMbolClient client)
      {
         global::devmgr.versioned.symbol.SAData saData = new global::devmgr.versioned.symbol.SAData();
         int success = this.sendCommand(client, 43, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) saData, false) ? 1 : 0;
         if (success == 0)
         {
            saData = new global::devmgr.versioned.symbol.SAData();
            this.m_PreferredClient = this.chooseAlternateSYMbolClient(client);
            success = this.sendCommand(this.m_PreferredClient, 43, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) saData, false) ? 1 : 0;
         }
         if (success != 0)
         {
            this.m_MgmtClassVersion = saData.getManagementClassName();
            this.m_SALabel = global::devmgr.versioned.symbol.UnicodeTranslator.getString(saData.getStorageArrayLabel().getValue());
            if (this.m_SALabel == null || this.m_SALabel.Length == 0)
            {
               this.m_SALabel = "Unnamed";
            }
         }
         return success != 0;
      }

      /// <summary>
      /// Lowercases m_MgmtClassVersion and takes the text that starts two characters after the
      /// first '.' and ends just before the first "api". It parses that text as an integer and
      /// compares it with 1086. For a value such as "devmgr.v1086api", the dot is at 6 and "api" at
      /// 12, so Substring(8, 4) yields "1086" and the result is true. If "api" is missing or lies
      /// before that start point, Substring throws. Non-numeric text makes Integer.valueOf throw
      /// NumberFormatException.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool isManagementVersionGalenaOrLater()
      {
         string str = this.m_MgmtClassVersion;
         str = str.ToLower();
         int dotIndex = str.IndexOf('.');
         int apiIndex = str.IndexOf("api");
         int index = dotIndex + 2;
         string s = str.Substring(index, apiIndex - index);
         int version = global::java.lang.Integer.valueOf(s).intValue();
         return version >= GALENA_MANAGEMENT_CLASS_VERSION;
      }

      /// <summary>
      /// Closes every client in m_Clients. Both overloads use it on their early exits, and the
      /// subset run uses it at its normal end; the legacy run closes its clients with its own loop.
      /// </summary>
      private void closeClients()
      {
         int index = 0;
         while (index < this.m_Clients.Length)
         {
            this.m_Clients[index].close();
            ++index;
         }
      }

      /// <summary>
      /// Subset run for arrays at or above GALENA_MANAGEMENT_CLASS_VERSION. It leaves the stored
      /// password unchanged. On an older array, a COMPLETE request goes to the legacy run and any
      /// other subset is refused. Otherwise it writes the header, records a reservation, collects
      /// the basic items and the configured subset items, records the release, and stores an
      /// incremented ASUP message sequence number on the array.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [global::IKVM.Attributes.Throws(new string[] {"java.io.IOException", "devmgr.sdksupport.NoSuchArrayException", "devmgr.sdksupport.InvalidParamException"})]
      public virtual int collectSupportBundle(string str, global::java.net.InetAddress[] iaarr, global::devmgr.versioned.symbol.SAIdentifier sai, global::devmgr.shared.CSBSubset csbs)
      {
         // Discovery, connection, writer setup and listener registration repeat the legacy
         // overload step for step. A call arriving from the legacy overload therefore rebuilds
         // everything that overload closed.
         this.m_ControllerPaths = global::devmgr.sdksupport.SYMbolClient.discoverControllers(iaarr, sai);
         if (this.m_ControllerPaths == null || this.m_ControllerPaths.Length == 0)
         {
            throw new global::devmgr.sdksupport.NoSuchArrayException();
         }
         this.m_Clients = new global::devmgr.sdksupport.SYMbolClient[this.m_ControllerPaths.Length];
         this.m_Said = sai;
         int index1 = 0;
         while (index1 < this.m_ControllerPaths.Length)
         {
            this.m_Clients[index1] = new global::devmgr.sdksupport.SYMbolClient();
            this.m_Clients[index1].connect(this.m_ControllerPaths[index1]);
            ++index1;
         }
         try
         {
            this.m_Writer = new global::devmgr.sdksupport.SupportDataWriter(str);
         }
         catch (global::javax.xml.parsers.ParserConfigurationException configurationException)
         {
            configurationException.printStackTrace();
            return -1;
         }
         this.m_PreferredClient = this.m_Clients[0];
         int index2 = 0;
         while (index2 < this.m_ControllerPaths.Length)
         {
            this.m_Clients[index2].addRPCClientListener((global::devmgr.versioned.jrpc.RPCClientListener) this.m_Writer);
            ++index2;
         }
         // Reuses a version and label cached by an earlier call. When this overload is reached
         // from the legacy one, both are already set and no second SAData query is sent.
         if (this.m_MgmtClassVersion == null || this.m_SALabel == null)
         {
            if (!this.getMgmtVersionAndSALabel(this.m_PreferredClient))
            {
               this.closeClients();
               return -1;
            }
         }
         // Below the threshold only COMPLETE is accepted: it goes to the legacy run, and any other
         // subset value closes the clients and throws InvalidParamException.
         if (!this.isManagementVersionGalenaOrLater())
         {
            if (csbs == global::devmgr.shared.CSBSubset.COMPLETE)
            {
               this.closeClients();
               // The three-argument overload passes an empty, non-null password string, so this
               // path also overwrites m_ArrayPassword.
               return this.collectSupportBundle(str, iaarr, sai);
            }
            this.closeClients();
            throw new global::devmgr.sdksupport.InvalidParamException();
         }
         else
         {
            // Before any item is collected, the header records the hex form of sai's world wide
            // name, the cached label, the SDK version or VERSION_NOT_AVAILABLE, the current time
            // and the requested subset.
            string str1 = global::devmgr.sdksupport.SDKUtils.toHexNoSpaces(sai.getWorldWideName());
            this.m_Writer.writeMgmtVersion(this.m_MgmtClassVersion);
            this.m_Writer.writeSAWorldWideName(str1);
            this.m_Writer.writeSALabel(this.m_SALabel);
            string str2 = global::devmgr.sdksupport.VersionStamp.getVersion();
            if (null == str2)
            {
               str2 = VERSION_NOT_AVAILABLE;
            }
            this.m_Writer.writeSDKVersion(str2);
            this.m_Writer.writeCurrentTime();
            this.m_Writer.writeCSBSubsetType(csbs);
            this.m_PercentCompleted = 0.0f;
            global::devmgr.sdksupport.ReadCSBContentConfig csbContentConfig;
            global::java.util.ArrayList arrayList;
            try
            {
               // Reading the configuration and selecting the subset's items happen inside the try.
               // An exception there also ends the run with -1 through the catch below.
               csbContentConfig = new global::devmgr.sdksupport.ReadCSBContentConfig();
               csbContentConfig.readCSBSubsetContentConfigFile();
               arrayList = csbContentConfig.getCSBSubsetItemInfo(csbs);
               // With no configured items for this subset, nothing is reserved, collected or
               // released and no sequence number is touched. The run still closes the clients and
               // the writer and returns 0 after writing the header.
               if (arrayList.size() > 0)
               {
                  // Sets m_PercentDelta from the number of basic constants plus gatherable subset
                  // items. For example, 14 basic constants and 6 gatherable items give 100 / 20 =
                  // 5.0 per step.
                  this.calculatePercentageDelta((global::java.util.List) arrayList);
                  string str3 = "Reserve Support Data";
                  string s1 = str3 + "- Collecting.";
                  // Reserve is announced at the current position and then advances it by one
                  // delta, like every later step.
                  this.updateProgress((int) this.m_PercentCompleted, s1);
                  this.m_PercentCompleted = this.m_PercentCompleted + this.m_PercentDelta;
                  bool flag = this.reserveForSupportDataCollection();
                  string s2;
                  if (flag)
                  {
                     s2 = str3 + "- Completed.";
                  }
                  else
                  {
                     s2 = str3 + "- failed. Reason: Internal Error.";
                  }
                  this.updateProgress((int) this.m_PercentCompleted, s2);
                  // The basic items run before any subset item. Among them, the object bundle
                  // fills m_LastBundle, which canCollectSupportDataItem's interface check and many
                  // subset collectors read.
                  this.collectBasicBundle();
                  // The ASUP descriptor gives the record slots for the sequence numbers. Fetching
                  // it may first write a default descriptor to the array when none exists.
                  global::devmgr.shared.ASUPRecordDescriptor asupRecordDescriptor = this.getAsupRecordDescriptor();
                  // The stored message sequence number is read before the items and written back
                  // incremented after the release. A stored 41 becomes 42, and an empty slot, read
                  // as 0, becomes 1.
                  long sequenceNumberFromArray = this.getSequenceNumberFromArray(asupRecordDescriptor.getASUPSequenceRecordSlot(), global::devmgr.shared.ASUPClientRecordType.ASUP_MESSAGE_SEQUENCE);
                  global::java.util.Iterator iterator = arrayList.iterator();
                  while (iterator.hasNext())
                  {
                     global::devmgr.sdksupport.CSBSubsetItemInfoImpl infoImpl = (global::devmgr.sdksupport.CSBSubsetItemInfoImpl) iterator.next();
                     // Skips, without advancing the progress, any item the configuration marks as
                     // not gatherable. It also skips an item mapped to 1 in subsetItemMap
                     // (IB_STATISTICS) when no type-6 host interface exists.
                     if (this.canCollectSupportDataItem(infoImpl))
                        this.collectOneItemForSubset(infoImpl);
                  }
                  string str4 = "Release Support Data";
                  string str5 = str4 + "- Collecting.";
                  this.updateProgress((int) this.m_PercentCompleted, str5);
                  this.m_PercentCompleted = this.m_PercentCompleted + this.m_PercentDelta;
                  // Release passes 1, the same lock key that reserveForSupportDataCollection
                  // records.
                  bool flag1 = this.releaseSupportDataReservation(1);
                  string str6;
                  if (flag1)
                  {
                     str6 = str4 + "- Completed.";
                  }
                  else
                  {
                     str6 = str4 + "- failed. Reason: Internal Error.";
                  }
                  this.updateProgress((int) this.m_PercentCompleted, str6);
                  // Runs only when nothing above threw, so a run that ends in the catch leaves the
                  // stored sequence number unchanged.
                  this.setSequenceNumberToArray(asupRecordDescriptor.getASUPSequenceRecordSlot(), sequenceNumberFromArray + 1L, global::devmgr.shared.ASUPClientRecordType.ASUP_MESSAGE_SEQUENCE);
               }
            }
            catch (global::System.Exception ex)
            {
               // A java.lang.Exception ends the run: the stack trace is printed, the clients and
               // the writer are closed, and -1 is returned. Any other Throwable, such as an Error,
               // is rethrown as it is.
               global::java.lang.Throwable throwable = global::ikvm.runtime.Util.mapException(ex);
               if (!(throwable is global::java.lang.Exception))
                  throw;
               throwable.printStackTrace();
               this.closeClients();
               this.m_Writer.clientClosed();
               return -1;
            }
            this.closeClients();
            this.updateProgress(99, "Writing file");
            this.m_Writer.clientClosed();
            this.updateProgress(100, "Support data collection done...");
            // The subset path reports success as 0, while the legacy path returns 1. Both report
            // -1 when the writer cannot be created or the version and label cannot be read.
            return 0;
         }
      }

      /// <summary>
      /// Reports whether any controller in m_LastBundle lists a host interface whose type value
      /// equals interfaceType. The break leaves only the inner loop, so the remaining controllers
      /// are still scanned, but the answer stays true once set. m_LastBundle must be non-null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool doesHostInterfaceExists(int interfaceType)
      {
         int exists = 0;
         global::devmgr.versioned.symbol.Controller[] controllers = this.m_LastBundle.getController();
         int length1 = controllers.Length;
         int index1 = 0;
         while (index1 < length1)
         {
            global::devmgr.versioned.symbol.IOInterfaceTypeData[] hostInterfaces = controllers[index1].getHostInterfaces();
            int length2 = hostInterfaces.Length;
            int index2 = 0;
            while (index2 < length2)
            {
                if (hostInterfaces[index2].getInterfaceType().getValue() == interfaceType)
                {
                   exists = 1;
                   break;
                }
                ++index2;
            }
            ++index1;
         }
         return exists != 0;
      }

      /// <summary>
      /// Runs legacy item number item, 0 to 36, between two progress messages. It announces
      /// "&lt;label&gt;  - Collecting." at the current position, adds PERCENT_DELTA, then reports
      /// "&lt;label&gt;  - Completed." or "&lt;label&gt; - Collection failed&lt;reason&gt;". A
      /// java.lang.Exception from the item is caught, its message stored as the reason, and the
      /// item counted as failed. Any other Throwable propagates to the caller.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void collectOneItem(int item)
      {
         int success = 0;
         string str1 = global::devmgr.sdksupport.GatherSupportData.ITEMS[item];
         string s;
         // Reserve (0) and Release (36) are announced with the bare label, without the Collecting
         // suffix.
         if (item == 0 || item == RELEASE)
         {
            s = str1;
         }
         else
         {
            s = str1 + "  - Collecting.";
         }
         this.updateProgress((int) this.m_PercentCompleted, s);
         this.m_PercentCompleted = this.m_PercentCompleted + global::devmgr.sdksupport.GatherSupportData.PERCENT_DELTA;
         try
         {
            // Cases use the literal values of the public item constants, one case for each item
            // number 0 to 36. Case 35 sits out of numeric order but still maps only
            // TRAY_STATE_CAPTURE.
            switch (item)
            {
               case 0:
                  success = this.reserveForSupportDataCollection() ? 1 : 0;
                  break;
               case 1:
                  success = this.collectObjectBundle() ? 1 : 0;
                  break;
               case 2:
                  success = this.collectProductCapability() ? 1 : 0;
                  break;
               case 3:
                  success = this.collectSystemAttributeDefaults() ? 1 : 0;
                  break;
               case 4:
                  success = this.collectControllerTime() ? 1 : 0;
                  break;
               case 5:
                  success = this.collectHotSpareCoverage() ? 1 : 0;
                  break;
               case 6:
                  success = this.collectUnlabeledHostPorts() ? 1 : 0;
                  break;
               case 7:
                  success = this.collectDriveChannelStatistics() ? 1 : 0;
                  break;
               case 8:
                  success = this.collectMajorEventLog() ? 1 : 0;
                  break;
               case 9:
                  success = this.collectReadLinkStatus() ? 1 : 0;
                  break;
               case 10:
                  success = this.collectRecoveryFailureList() ? 1 : 0;
                  break;
               case 11:
                  success = this.collectPRegistration() ? 1 : 0;
                  break;
               case 12:
                  success = this.collectDriveDiagnosticData() ? 1 : 0;
                  break;
               case 13:
                  success = this.collectUnreadableSectorDatabase() ? 1 : 0;
                  break;
               case 14:
                  success = this.collectSasErrorStatistics() ? 1 : 0;
                  break;
               case 15:
                  success = this.collectEnvCardLog() ? 1 : 0;
                  break;
               case 16:
                  success = this.collectIscsiSessions() ? 1 : 0;
                  break;
               case 17:
                  success = this.collectIscsiStatistics() ? 1 : 0;
                  break;
               case 18:
                  success = this.collectControllerHostInterfaces() ? 1 : 0;
                  break;
               case 19:
                  success = this.collectRepositoryUtilization() ? 1 : 0;
                  break;
               case 20:
                  success = this.collectControllerNVSRAM() ? 1 : 0;
                  break;
               case 21:
                  success = this.collectVolumePerformance() ? 1 : 0;
                  break;
               case 22:
                  success = this.collectSOCDiagnostics() ? 1 : 0;
                  break;
               // If debug information cannot be collected, the failure is reported and the item
               // falls back to a fresh StateCapture. From then on str1 holds the fallback's label,
               // so the final Completed or failed message names the state capture, not the debug
               // information.
               case 23:
                  success = this.collectControllerDebugInformation() ? 1 : 0;
                  if (success == 0)
                  {
                     string s1 = str1 + " - Collection failed" + this.m_LastErrorString;
                     this.updateProgress((int) this.m_PercentCompleted, s1);
                     str1 = "Controller State Capture";
                     string s2 = str1 + "  - Collecting.";
                     this.updateProgress((int) this.m_PercentCompleted, s2);
                     success = new global::devmgr.sdksupport.GatherSupportData.StateCapture(this).collectStateCapture() ? 1 : 0;
                  }
                  break;
               case 24:
                  success = this.captureESMState() ? 1 : 0;
                  break;
               case 25:
                  success = this.collectIBStatistics() ? 1 : 0;
                  break;
               case 26:
                  success = this.collectDQTraces() ? 1 : 0;
                  break;
               case 35:
                  success = this.gatherTrayStateCaptureData() ? 1 : 0;
                  break;
               case 27:
                  success = this.collectDPLCoreDumpInformation() ? 1 : 0;
                  break;
               case 28:
                  success = this.collectPiTGroupUtilization() ? 1 : 0;
                  break;
               case 29:
                  success = this.collectPiTViewUtilization() ? 1 : 0;
                  break;
               case 30:
                  success = this.collectThinVolumesUtilization() ? 1 : 0;
                  break;
               case 31:
                  success = this.collectIOStatistics() ? 1 : 0;
                  break;
               case 32:
                  success = this.gatherFailedRepositoryAnalysis() ? 1 : 0;
                  break;
               case 33:
                  success = this.collectFlashCacheAnalytics() ? 1 : 0;
                  break;
               case 34:
                  success = this.collectAsyncMirrorRepositoryUtilization() ? 1 : 0;
                  break;
               case 36:
                  success = this.releaseSupportDataReservation(1) ? 1 : 0;
                  break;
            }
         }
         catch (global::System.Exception ex)
         {
            // The exception's message becomes m_LastErrorString with the same ", Reason:" prefix
            // sendCommand uses. The item stays failed because success was never set.
            global::java.lang.Throwable throwable = global::ikvm.runtime.Util.mapException(ex);
            if (!(throwable is global::java.lang.Exception))
               throw;
            throwable.printStackTrace();
            this.m_LastErrorString = ", Reason:" + throwable.getMessage();
         }
         string s3;
         if (success != 0)
         {
            s3 = str1 + "  - Completed.";
         }
         else
         {
            s3 = str1 + " - Collection failed" + this.m_LastErrorString;
         }
         this.updateProgress((int) this.m_PercentCompleted, s3);
      }

      /// <summary>
      /// Calls updateProgress on each registered listener, in registration order, with m_Said, the
      /// percent and the message. A listener must not add or remove listeners from inside the
      /// callback, because the Vector's iterator fails fast on changes made during iteration.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void updateProgress(int percent, string message)
      {
         global::java.util.Iterator iterator = this.m_ProgressListener.iterator();
         while (iterator.hasNext())
         {
            global::devmgr.sdksupport.GatherSupportProgressListener supportProgressListener = (global::devmgr.sdksupport.GatherSupportProgressListener) iterator.next();
            supportProgressListener.updateProgress(this.m_Said, percent, message);
         }
      }

      /// <summary>
      /// Legacy entry without a password argument. It passes an empty string, which is not null and
      /// therefore replaces m_ArrayPassword.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [global::IKVM.Attributes.Throws(new string[] {"java.io.IOException", "devmgr.sdksupport.NoSuchArrayException", "devmgr.sdksupport.InvalidParamException"})]
      public virtual int collectSupportBundle(string str, global::java.net.InetAddress[] iaarr, global::devmgr.versioned.symbol.SAIdentifier sai)
      {
         return this.collectSupportBundle(str, iaarr, sai, "");
      }

      /// <summary>
      /// Counts every CSBBasicItems constant plus each listed item whose canGatherItem is true,
      /// then divides 100 by the total. Basic items that canCollectBasicSupportDataItem later skips
      /// still count, and so do items the interface check rejects. The reserve and release steps
      /// are not counted. Example: 14 constants and 6 gatherable items give 100 / 20 = 5.0. With a
      /// zero total, the double division yields infinity rather than throwing.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [global::IKVM.Attributes.Signature("(Ljava/util/List<Ldevmgr/sdksupport/CSBSubsetItemInfoImpl;>;)V")]
      internal virtual void calculatePercentageDelta(global::java.util.List items)
      {
         int length = global::devmgr.sdksupport.CSBBasicItems.values().Length;
         global::java.util.Iterator iterator = items.iterator();
         while (iterator.hasNext())
         {
             if (((global::devmgr.sdksupport.CSBSubsetItemInfoImpl) iterator.next()).canGatherItem())
                ++length;
         }
         this.m_PercentDelta = 100.0 / length;
      }

      /// <summary>
      /// Records a reservation without contacting the array. It encodes an RPC message header (xid
      /// 12345, message type 1), then a ReserveSupportDataReturned holding return code 1, lock key
      /// 1 and a remaining lock time of 180. It copies the encoded bytes into one array and hands
      /// them to the writer as the reply of transaction 579, with no client and no argument bytes.
      /// It returns true after the hand-off; an RPCError from encoding propagates to the caller.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [global::IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError"})]
      private bool reserveForSupportDataCollection()
      {
         global::devmgr.versioned.symbol.ReserveSupportDataReturned supportDataReturned = new global::devmgr.versioned.symbol.ReserveSupportDataReturned();
         global::devmgr.versioned.jrpc.RPCMsg rpcMsg = new global::devmgr.versioned.jrpc.RPCMsg();
         global::devmgr.versioned.jrpc.RPCOpaqueAuth rpcOpaqueAuth = new global::devmgr.versioned.jrpc.RPCOpaqueAuth();
         global::devmgr.versioned.jrpc.XDROutputStream xdrOutputStream1 = new global::devmgr.versioned.jrpc.XDROutputStream();
         global::devmgr.versioned.jrpc.RPCAcceptedStatus rpcAcceptedStatus = new global::devmgr.versioned.jrpc.RPCAcceptedStatus();
         global::devmgr.versioned.jrpc.RPCAcceptedReply rpcAcceptedReply = new global::devmgr.versioned.jrpc.RPCAcceptedReply();
         supportDataReturned.setReturnCode(new global::devmgr.versioned.symbol.ReturnCode(1));
         supportDataReturned.setSupportDataLockKey(1);
         supportDataReturned.setSupportDataLockTimeRemaining(180);
         rpcMsg.setXid(12345);
         rpcMsg.getBody().getMsgType().setValue(1);
         rpcAcceptedStatus.setValue(0);
         rpcOpaqueAuth.getType().setValue(0);
         rpcOpaqueAuth.setInfo(new byte[0]);
         rpcAcceptedReply.setVerifier(rpcOpaqueAuth);
         rpcAcceptedReply.getBody().getVersions().setLow(1);
         rpcAcceptedReply.getBody().getVersions().setHigh(1);
         rpcMsg.xdrEncode(xdrOutputStream1);
         supportDataReturned.xdrEncode(xdrOutputStream1);
         global::devmgr.versioned.jrpc.XDRMessageIOV message1 = xdrOutputStream1.getMessage();
         byte[] numArray1 = new byte[message1.getMessageSize()];
         message1.copyData(numArray1);
         this.m_Writer.transactionCompleted((global::devmgr.versioned.jrpc.RPCClient) null, 579, (byte[]) null, numArray1);
         return true;
      }

      /// <summary>
      /// Collects, in enum order, each CSBBasicItems constant that canCollectBasicSupportDataItem
      /// allows. Each one announces "&lt;name&gt;- Collecting.", advances by m_PercentDelta, then
      /// reports Completed or failed. Skipped constants send no message and do not move the
      /// progress. A constant missing from basicItemMap maps to 0 and is reported failed without
      /// any command. There is no catch here, so an exception from a collector reaches the subset
      /// overload's handler and ends the whole run with -1.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual void collectBasicBundle()
      {
         global::devmgr.sdksupport.CSBBasicItems[] csbBasicItemsArray = global::devmgr.sdksupport.CSBBasicItems.values();
         int length = csbBasicItemsArray.Length;
         int index = 0;
         while (index < length)
         {
            global::devmgr.sdksupport.CSBBasicItems csbBasicItems = csbBasicItemsArray[index];
            // For entries mapped 9 to 14 the check reads m_LastBundle, which only the entry mapped
            // 1 (object bundle) fills. That entry therefore has to be collected before those.
            if (!this.canCollectBasicSupportDataItem(csbBasicItems))
            {
               ++index;
            }
            else
            {
               string str1 = csbBasicItems.toString();
               string str2 = str1 + "- Collecting.";
               this.updateProgress((int) this.m_PercentCompleted, str2);
               this.m_PercentCompleted = this.m_PercentCompleted + this.m_PercentDelta;
               int success;
               // basicItemMap turns the enum constant into the case number. The cases call the
               // same collectors as the legacy items of the same name.
               switch (global::devmgr.sdksupport.GatherSupportData.SwitchMap.basicItemMap[csbBasicItems.ordinal()])
               {
                  case 1:
                     success = this.collectObjectBundle() ? 1 : 0;
                     break;
                  case 2:
                     success = this.collectProductCapability() ? 1 : 0;
                     break;
                  case 3:
                     success = this.collectSystemAttributeDefaults() ? 1 : 0;
                     break;
                  case 4:
                     success = this.collectControllerTime() ? 1 : 0;
                     break;
                  case 5:
                     success = this.collectHotSpareCoverage() ? 1 : 0;
                     break;
                  case 6:
                     success = this.collectUnlabeledHostPorts() ? 1 : 0;
                     break;
                  case 7:
                     success = this.collectDriveChannelStatistics() ? 1 : 0;
                     break;
                  case 8:
                     success = this.collectControllerHostInterfaces() ? 1 : 0;
                     break;
                  case 9:
                     success = this.collectRepositoryUtilization() ? 1 : 0;
                     break;
                  case 10:
                     success = this.collectPiTGroupUtilization() ? 1 : 0;
                     break;
                  case 11:
                     success = this.collectPiTViewUtilization() ? 1 : 0;
                     break;
                  case 12:
                     success = this.collectThinVolumesUtilization() ? 1 : 0;
                     break;
                  case 13:
                     success = this.collectFlashCacheAnalytics() ? 1 : 0;
                     break;
                  case 14:
                     success = this.collectAsyncMirrorRepositoryUtilization() ? 1 : 0;
                     break;
                  default:
                     success = 0;
                     break;
               }
               string str3;
               if (success != 0)
               {
                  str3 = str1 + "- Completed.";
               }
               else
               {
                  str3 = str1 + "- failed. Reason: " + this.m_LastErrorString;
               }
               this.updateProgress((int) this.m_PercentCompleted, str3);
               ++index;
            }
         }
      }

      /// <summary>
      /// Reads the ASUP descriptor record at slot 0 through readASUPMgmtClientRecords. When none
      /// comes back, it writes the instance from SAASUPRecordDescriptor.getInstance to the array
      /// and returns that instance; otherwise it returns the first record read. The subset run and
      /// collectPartialMajorEventLog take their sequence-record slot numbers from the result.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.shared.ASUPRecordDescriptor getAsupRecordDescriptor()
      {
         int firstSlot = 0;
         int lastSlot = 0;
         global::java.util.List list = this.readASUPMgmtClientRecords(firstSlot, lastSlot, global::devmgr.shared.ASUPClientRecordType.ASUP_RECORD_DESCRIPTOR);
         global::devmgr.sdksupport.SAASUPRecordDescriptor record;
         if (null == list || list.isEmpty())
         {
            this.writeASUPMgmtClientRecord((global::devmgr.shared.ASUPRecord) global::devmgr.sdksupport.SAASUPRecordDescriptor.getInstance());
            record = global::devmgr.sdksupport.SAASUPRecordDescriptor.getInstance();
         }
         else
            record = (global::devmgr.sdksupport.SAASUPRecordDescriptor) list.get(0);
         return (global::devmgr.shared.ASUPRecordDescriptor) record;
      }

      /// <summary>
      /// Reads the single record at slot and returns its sequence number. It returns 0 when nothing
      /// was read, which includes a failed read and the ASUP_UNKNOWN type.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private long getSequenceNumberFromArray(int slot, global::devmgr.shared.ASUPClientRecordType recordType)
      {
         global::java.util.List list = this.readASUPMgmtClientRecords(slot, slot, recordType);
         long sequenceNumber;
         if (null == list || list.isEmpty())
            sequenceNumber = 0L;
         else
            sequenceNumber = ((global::devmgr.sdksupport.SAASUPSequenceNumberRecord) list.get(0)).getSequenceNumber();
         return sequenceNumber;
      }

      /// <summary>
      /// Allows an item only when its configuration says it can be gathered. An item mapped to 1 in
      /// subsetItemMap (IB_STATISTICS) additionally needs isIBInterfaceAvailable to return true,
      /// which compares the result with the constant true held in flag. All other mapped or
      /// unmapped IDs pass on canGatherItem alone.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual bool canCollectSupportDataItem(global::devmgr.sdksupport.CSBSubsetItemInfoImpl itemInfo)
      {
         bool flag = true;
         int canCollect = 0;
         if (itemInfo.canGatherItem())
         {
            global::devmgr.shared.CSBSubsetItemID itemId = itemInfo.getItemID();
            if (global::devmgr.sdksupport.GatherSupportData.SwitchMap.subsetItemMap[itemId.ordinal()] == 1)
            {
               if (flag == this.isIBInterfaceAvailable())
               {
                  canCollect = 1;
               }
            }
            else
            {
               canCollect = 1;
            }
         }
         return canCollect != 0;
      }

      /// <summary>
      /// Runs one configured subset item. It announces "&lt;description&gt;- Collecting.", advances
      /// by m_PercentDelta, dispatches through subsetItemMap, and reports Completed or failed with
      /// m_LastErrorString. An ID missing from subsetItemMap maps to 0, matches no case and is
      /// reported failed. Like collectBasicBundle it has no catch, so an exception from a collector
      /// ends the whole run.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual void collectOneItemForSubset(global::devmgr.sdksupport.CSBSubsetItemInfoImpl itemInfo)
      {
         int success = 0;
         string str1 = itemInfo.getDescription();
         string str2 = str1 + "- Collecting.";
         this.updateProgress((int) this.m_PercentCompleted, str2);
         this.m_PercentCompleted = this.m_PercentCompleted + this.m_PercentDelta;
         switch (global::devmgr.sdksupport.GatherSupportData.SwitchMap.subsetItemMap[itemInfo.getItemID().ordinal()])
         {
            // Controller state capture first tries the chunked debug information. If that fails,
            // it reports the failure and falls back to a fresh StateCapture, after which str1
            // names the fallback in the final message.
            case 2:
               success = this.collectControllerDebugInformation() ? 1 : 0;
               if (success == 0)
               {
                  string str3 = str1 + "- failed. Reason: " + this.m_LastErrorString;
                  this.updateProgress((int) this.m_PercentCompleted, str3);
                  str1 = "Controller state capture";
                  string str5 = str1 + "- Collecting.";
                  this.updateProgress((int) this.m_PercentCompleted, str5);
                  success = new global::devmgr.sdksupport.GatherSupportData.StateCapture(this).collectStateCapture() ? 1 : 0;
               }
               break;
            case 3:
               success = this.captureESMState() ? 1 : 0;
               break;
            case 4:
               success = this.gatherFailedRepositoryAnalysis() ? 1 : 0;
               break;
            case 5:
               // The partial log starts from the MEL sequence number stored on the array, while
               // the full log below requests the array's whole extent.
               success = this.collectPartialMajorEventLog() ? 1 : 0;
               break;
            case 6:
               success = this.collectMajorEventLog() ? 1 : 0;
               break;
            case 7:
               success = this.collectControllerNVSRAM() ? 1 : 0;
               break;
            case 8:
               success = this.collectRecoveryFailureList() ? 1 : 0;
               break;
            case 9:
               success = this.collectDQTraces() ? 1 : 0;
               break;
            case 10:
               success = this.collectIOStatistics() ? 1 : 0;
               break;
            case 11:
               success = this.collectCumulativePerformanceStatistics() ? 1 : 0;
               break;
            case 12:
               success = this.collectUnreadableSectorDatabase() ? 1 : 0;
               break;
            case 13:
               success = this.collectDPLCoreDumpInformation() ? 1 : 0;
               break;
            case 14:
               success = this.collectReadLinkStatus() ? 1 : 0;
               break;
            case 15:
               success = this.collectSasErrorStatistics() ? 1 : 0;
               break;
            case 16:
               success = this.collectSOCDiagnostics() ? 1 : 0;
               break;
            case 17:
               success = this.collectIscsiStatistics() ? 1 : 0;
               break;
            case 18:
               success = this.collectIscsiSessions() ? 1 : 0;
               break;
            case 1:
               success = this.collectIBStatistics() ? 1 : 0;
               break;
            case 19:
               success = this.collectPRegistration() ? 1 : 0;
               break;
            case 20:
               success = this.collectDriveErrorMonitorLog() ? 1 : 0;
               break;
            case 21:
               success = this.collectEnclosureEventLog() ? 1 : 0;
               break;
            case 22:
               success = this.collectDrivePerformanceData() ? 1 : 0;
               break;
            case 23:
               success = this.collectIOCDumpLogs() ? 1 : 0;
               break;
            case 24:
               success = this.collectIOCDumpInfo() ? 1 : 0;
               break;
         }
         string str6;
         if (success != 0)
         {
            str6 = str1 + "- Completed.";
         }
         else
         {
            str6 = str1 + "- failed. Reason: " + this.m_LastErrorString;
         }
         this.updateProgress((int) this.m_PercentCompleted, str6);
      }

      /// <summary>
      /// Records a release without contacting the array. The reply bytes are the same RPC header
      /// used for the reservation followed by ReturnCode 1, and the argument bytes are i encoded as
      /// an XDR int. Both go to the writer as transaction 580 with no client. It returns true after
      /// the hand-off; an RPCError from encoding propagates to the caller.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [global::IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError"})]
      public virtual bool releaseSupportDataReservation(int i)
      {
         global::devmgr.versioned.jrpc.XDRint xdrInt = new global::devmgr.versioned.jrpc.XDRint();
         global::devmgr.versioned.jrpc.RPCMsg rpcMsg = new global::devmgr.versioned.jrpc.RPCMsg();
         global::devmgr.versioned.jrpc.RPCOpaqueAuth rpcOpaqueAuth = new global::devmgr.versioned.jrpc.RPCOpaqueAuth();
         global::devmgr.versioned.jrpc.XDROutputStream xdrOutputStream1 = new global::devmgr.versioned.jrpc.XDROutputStream();
         global::devmgr.versioned.jrpc.XDROutputStream xdrOutputStream2 = new global::devmgr.versioned.jrpc.XDROutputStream();
         global::devmgr.versioned.jrpc.RPCAcceptedStatus rpcAcceptedStatus = new global::devmgr.versioned.jrpc.RPCAcceptedStatus();
         global::devmgr.versioned.jrpc.RPCAcceptedReply rpcAcceptedReply = new global::devmgr.versioned.jrpc.RPCAcceptedReply();
         xdrInt.setValue(i);
         global::devmgr.versioned.symbol.ReturnCode returnCode = new global::devmgr.versioned.symbol.ReturnCode(1);
         rpcMsg.setXid(12345);
         rpcMsg.getBody().getMsgType().setValue(1);
         rpcAcceptedStatus.setValue(0);
         rpcOpaqueAuth.getType().setValue(0);
         rpcOpaqueAuth.setInfo(new byte[0]);
         rpcAcceptedReply.setVerifier(rpcOpaqueAuth);
         rpcAcceptedReply.getBody().getVersions().setLow(1);
         rpcAcceptedReply.getBody().getVersions().setHigh(1);
         rpcMsg.xdrEncode(xdrOutputStream1);
         returnCode.xdrEncode(xdrOutputStream1);
         global::devmgr.versioned.jrpc.XDRMessageIOV message1 = xdrOutputStream1.getMessage();
         byte[] numArray1 = new byte[message1.getMessageSize()];
         message1.copyData(numArray1);
         xdrInt.xdrEncode(xdrOutputStream2);
         global::devmgr.versioned.jrpc.XDRMessageIOV message2 = xdrOutputStream2.getMessage();
         byte[] numArray2 = new byte[message2.getMessageSize()];
         message2.copyData(numArray2);
         this.m_Writer.transactionCompleted((global::devmgr.versioned.jrpc.RPCClient) null, 580, numArray2, numArray1);
         return true;
      }

      /// <summary>
      /// Writes sequenceNumber into a new sequence record for slot and recordType.
      /// writeASUPMgmtClientRecord only traces failures, so the caller is not told whether the
      /// write took effect.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void setSequenceNumberToArray(int slot, long sequenceNumber, global::devmgr.shared.ASUPClientRecordType recordType)
      {
         global::devmgr.sdksupport.SAASUPSequenceNumberRecord asupSequenceNumberRecord = new global::devmgr.sdksupport.SAASUPSequenceNumberRecord(slot, recordType, sequenceNumber);
         this.writeASUPMgmtClientRecord((global::devmgr.shared.ASUPRecord) asupSequenceNumberRecord);
      }

      /// <summary>
      /// Same test as doesHostInterfaceExists(6), but it returns as soon as a match is found.
      /// m_LastBundle must be non-null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual bool isIBInterfaceAvailable()
      {
         global::devmgr.versioned.symbol.Controller[] controllers = this.m_LastBundle.getController();
         int length1 = controllers.Length;
         int index1 = 0;
         while (index1 < length1)
         {
            global::devmgr.versioned.symbol.IOInterfaceTypeData[] hostInterfaces = controllers[index1].getHostInterfaces();
            int length2 = hostInterfaces.Length;
            int index2 = 0;
            while (index2 < length2)
            {
                if (hostInterfaces[index2].getInterfaceType().getValue() == 6)
                   return true;
                ++index2;
            }
            ++index1;
         }
         return false;
      }

      /// <summary>
      /// Entries mapped 9 to 14 are allowed only when m_LastBundle holds at least one of the
      /// related objects (snapshot volumes, PiT groups, PiT views, thin volumes, flash caches or
      /// async mirror group members). Any other entry, including an unmapped one, is allowed. For
      /// example, an array with no PiT groups skips the entry mapped 10 entirely.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual bool canCollectBasicSupportDataItem(global::devmgr.sdksupport.CSBBasicItems item)
      {
         int canCollect = 0;
         int count = 0;
         switch (global::devmgr.sdksupport.GatherSupportData.SwitchMap.basicItemMap[item.ordinal()])
         {
            case 9:
               count = this.m_LastBundle.getHighLevelVolBundle().getSnapshotVol().Length;
               break;
            case 10:
               count = this.m_LastBundle.getHighLevelVolBundle().getPitGroup().Length;
               break;
            case 11:
               count = this.m_LastBundle.getHighLevelVolBundle().getPitView().Length;
               break;
            case 12:
               count = this.m_LastBundle.getHighLevelVolBundle().getThinVolume().Length;
               break;
            case 13:
               count = this.m_LastBundle.getFlashCacheBundle().getFlashCache().Length;
               break;
            case 14:
               count = this.m_LastBundle.getHighLevelVolBundle().getAsyncMirrorGroupMember().Length;
               break;
            default:
               canCollect = 1;
               break;
         }
         if (count > 0)
            canCollect = 1;
         return canCollect != 0;
      }

      /// <summary>
      /// Fetches the object bundle with command 40 and stores it in m_LastBundle even when the call
      /// failed. Later steps then see the unfilled object rather than null or the previous bundle.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectObjectBundle()
      {
         global::devmgr.versioned.symbol.ObjectBundle objectBundle = new global::devmgr.versioned.symbol.ObjectBundle();
         int success = this.sendCommand(this.m_PreferredClient, 40, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) objectBundle, false) ? 1 : 0;
         this.m_LastBundle = objectBundle;
         return success != 0;
      }

      /// <summary>
      /// Sends command 513 with no argument on the preferred client. The decoded
      /// ProductCapabilityList is not read further.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectProductCapability()
      {
         global::devmgr.versioned.symbol.ProductCapabilityList productCapabilityList = new global::devmgr.versioned.symbol.ProductCapabilityList();
         int success = this.sendCommand(this.m_PreferredClient, 513, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) productCapabilityList, false) ? 1 : 0;
         return success != 0;
      }

      /// <summary>
      /// Sends command 673 with no argument on the preferred client. The decoded defaults are not
      /// read further.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectSystemAttributeDefaults()
      {
         global::devmgr.versioned.symbol.SystemAttributeDefaultsReturned attributeDefaultsReturned = new global::devmgr.versioned.symbol.SystemAttributeDefaultsReturned();
         int success = this.sendCommand(this.m_PreferredClient, 673, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) attributeDefaultsReturned, false) ? 1 : 0;
         return success != 0;
      }

      /// <summary>
      /// Sends command 117 with no argument. Like the two collectors that follow, it returns
      /// sendCommand's result directly.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectControllerTime()
      {
         global::devmgr.versioned.symbol.ControllerTime controllerTime = new global::devmgr.versioned.symbol.ControllerTime();
         return this.sendCommand(this.m_PreferredClient, 117, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) controllerTime, false);
      }

      /// <summary>
      /// Sends command 141 with no argument on the preferred client.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectHotSpareCoverage()
      {
         global::devmgr.versioned.symbol.HotSpareCoverageList hotSpareCoverageList = new global::devmgr.versioned.symbol.HotSpareCoverageList();
         return this.sendCommand(this.m_PreferredClient, 141, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) hotSpareCoverageList, false);
      }

      /// <summary>
      /// Sends command 79 with no argument on the preferred client.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectUnlabeledHostPorts()
      {
         global::devmgr.versioned.symbol.UnlabeledHostPorts unlabeledHostPorts = new global::devmgr.versioned.symbol.UnlabeledHostPorts();
         return this.sendCommand(this.m_PreferredClient, 79, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) unlabeledHostPorts, false);
      }

      /// <summary>
      /// Sends command 153 with no argument on the preferred client.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectDriveChannelStatistics()
      {
         global::devmgr.versioned.symbol.DriveChannelList driveChannelList = new global::devmgr.versioned.symbol.DriveChannelList();
         return this.sendCommand(this.m_PreferredClient, 153, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) driveChannelList, false);
      }

      /// <summary>
      /// Sends command 39 to each controller through its own client, with the writer's controller
      /// set first. success sticks at 0 after the first failure. Because the send is the left
      /// operand of the condition, it still runs for every controller after a failure.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectControllerHostInterfaces()
      {
         int success = 1;
         int index = 0;
         while (index < this.m_ControllerPaths.Length)
         {
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index].getControllerRef());
            global::devmgr.versioned.symbol.IOInterfaceTypeDataList ioInterfaceTypeDataList = new global::devmgr.versioned.symbol.IOInterfaceTypeDataList();
            success = !this.sendCommand(this.m_Clients[index], 39, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) ioInterfaceTypeDataList, false) || success == 0 ? 0 : 1;
            ++index;
         }
         return success != 0;
      }

      /// <summary>
      /// For each controller, sends command 100 on that controller's client with the snapshots that
      /// controller currently manages (from buildSnapshotRefs). A controller managing none sends an
      /// empty list. Failures stick as in collectControllerHostInterfaces.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectRepositoryUtilization()
      {
         int success = 1;
         int index = 0;
         while (index < this.m_ControllerPaths.Length)
         {
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index].getControllerRef());
            global::devmgr.versioned.symbol.SnapshotRefList snapshotRefList = new global::devmgr.versioned.symbol.SnapshotRefList();
            snapshotRefList.setSnapshotRef(this.buildSnapshotRefs(this.m_ControllerPaths[index].getControllerRef()));
            global::devmgr.versioned.symbol.RepositoryUtilizationList repositoryUtilizationList = new global::devmgr.versioned.symbol.RepositoryUtilizationList();
            success = !this.sendCommand(this.m_Clients[index], 100, (global::devmgr.versioned.jrpc.XDRType) snapshotRefList, (global::devmgr.versioned.jrpc.XDRType) repositoryUtilizationList, false) || success == 0 ? 0 : 1;
            ++index;
         }
         return success != 0;
      }

      /// <summary>
      /// Asks for repository utilization of each PiT group in m_LastBundle, one group per command
      /// 617 on the preferred client. With no bundle it returns true without sending anything. A
      /// null group array stores ", Reason:Not supported." and returns false. An empty array sends
      /// nothing and returns true.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectPiTGroupUtilization()
      {
         int success = 1;
         if (this.m_LastBundle != null)
         {
            global::devmgr.versioned.symbol.PITGroup[] pitGroup = this.m_LastBundle.getHighLevelVolBundle().getPitGroup();
            if (pitGroup != null)
            {
               global::devmgr.versioned.symbol.PITGroup[] pitGroupArray = pitGroup;
               int length = pitGroupArray.Length;
               int index = 0;
               while (index < length)
               {
                  global::devmgr.versioned.symbol.PITGroup pitGroup1 = pitGroupArray[index];
                  global::devmgr.versioned.symbol.PITGroupRefList pitGroupRefList = new global::devmgr.versioned.symbol.PITGroupRefList();
                  global::devmgr.versioned.symbol.PITGroupRepositoryUtilizationListReturned utilizationListReturned = new global::devmgr.versioned.symbol.PITGroupRepositoryUtilizationListReturned();
                  global::devmgr.versioned.symbol.PITGroupRef[] pitGroupRefArray = new global::devmgr.versioned.symbol.PITGroupRef[1];
                  pitGroupRefArray[0] = pitGroup1.getPitGroupRef();
                  pitGroupRefList.setPitGroupRef(pitGroupRefArray);
                  success = this.sendCommand(this.m_PreferredClient, 617, (global::devmgr.versioned.jrpc.XDRType) pitGroupRefList, (global::devmgr.versioned.jrpc.XDRType) utilizationListReturned, false) ? 1 : 0;
                  ++index;
               }
            }
            else
            {
               this.m_LastErrorString = ", Reason:Not supported.";
               success = 0;
            }
         }
         return success != 0;
      }

      /// <summary>
      /// Same pattern as collectPiTGroupUtilization, for PiT views with command 618: one view per
      /// request, true with no bundle or no views, and false with the Not supported reason when the
      /// array is null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectPiTViewUtilization()
      {
         int success = 1;
         if (this.m_LastBundle != null)
         {
            global::devmgr.versioned.symbol.PITView[] pitView = this.m_LastBundle.getHighLevelVolBundle().getPitView();
            if (pitView != null)
            {
               global::devmgr.versioned.symbol.PITView[] pitViewArray = pitView;
               int length = pitViewArray.Length;
               int index = 0;
               while (index < length)
               {
                  global::devmgr.versioned.symbol.PITView pitView1 = pitViewArray[index];
                  global::devmgr.versioned.symbol.PITViewRefList pitViewRefList = new global::devmgr.versioned.symbol.PITViewRefList();
                  global::devmgr.versioned.symbol.PITViewRepositoryUtilizationListReturned utilizationListReturned = new global::devmgr.versioned.symbol.PITViewRepositoryUtilizationListReturned();
                  global::devmgr.versioned.symbol.PITViewRef[] pitViewRefArray = new global::devmgr.versioned.symbol.PITViewRef[1];
                  pitViewRefArray[0] = pitView1.getViewRef();
                  pitViewRefList.setPitViewRef(pitViewRefArray);
                  success = this.sendCommand(this.m_PreferredClient, 618, (global::devmgr.versioned.jrpc.XDRType) pitViewRefList, (global::devmgr.versioned.jrpc.XDRType) utilizationListReturned, false) ? 1 : 0;
                  ++index;
               }
            }
            else
            {
               this.m_LastErrorString = ", Reason:Not supported.";
               success = 0;
            }
         }
         return success != 0;
      }

      /// <summary>
      /// Unlike the PiT collectors, it sends all thin volume references together in one command
      /// 667. An empty list returns true without a request. A null list gives the Not supported
      /// reason and false, and a missing bundle returns true.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectThinVolumesUtilization()
      {
         int success = 1;
         global::devmgr.versioned.symbol.ThinVolumeRefList thinVolumeRefList = new global::devmgr.versioned.symbol.ThinVolumeRefList();
         global::devmgr.versioned.symbol.ThinVolumeConsumedCapacityReturned capacityReturned = new global::devmgr.versioned.symbol.ThinVolumeConsumedCapacityReturned();
         if (this.m_LastBundle != null)
         {
            global::devmgr.versioned.symbol.ThinVolume[] thinVolume = this.m_LastBundle.getHighLevelVolBundle().getThinVolume();
            if (thinVolume != null)
            {
               if (thinVolume.Length <= 0)
                  return success != 0;
               global::devmgr.versioned.symbol.ThinVolumeRef[] thinVolumeRefArray = new global::devmgr.versioned.symbol.ThinVolumeRef[thinVolume.Length];
               int index = 0;
               while (index < thinVolume.Length)
               {
                  thinVolumeRefArray[index] = thinVolume[index].getVolumeRef();
                  ++index;
               }
               thinVolumeRefList.setThinRef(thinVolumeRefArray);
               success = this.sendCommand(this.m_PreferredClient, 667, (global::devmgr.versioned.jrpc.XDRType) thinVolumeRefList, (global::devmgr.versioned.jrpc.XDRType) capacityReturned, false) ? 1 : 0;
            }
            else
            {
               this.m_LastErrorString = ", Reason:Not supported.";
               success = 0;
            }
         }
         return success != 0;
      }

      /// <summary>
      /// Sends command 678, with the array password, once per flash cache. It reuses one
      /// FlashCacheRef, whose token is replaced before each request, and one result object. Empty,
      /// null and missing-bundle cases behave as in collectThinVolumesUtilization.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectFlashCacheAnalytics()
      {
         int success = 1;
         global::devmgr.versioned.symbol.FlashCacheRef flashCacheRef = new global::devmgr.versioned.symbol.FlashCacheRef();
         global::devmgr.versioned.symbol.FlashCacheAnalyticsReturned cacheAnalyticsReturned = new global::devmgr.versioned.symbol.FlashCacheAnalyticsReturned();
         if (this.m_LastBundle != null)
         {
            global::devmgr.versioned.symbol.FlashCache[] flashCache = this.m_LastBundle.getFlashCacheBundle().getFlashCache();
            if (flashCache != null)
            {
               if (flashCache.Length <= 0)
                  return success != 0;
               global::devmgr.versioned.symbol.FlashCache[] flashCacheArray = flashCache;
               int length = flashCacheArray.Length;
               int index = 0;
               while (index < length)
               {
                  global::devmgr.versioned.symbol.FlashCache flashCache1 = flashCacheArray[index];
                  flashCacheRef.setRefToken(flashCache1.getFlashCacheRef().getRefToken());
                  success = this.sendCommand(this.m_PreferredClient, 678, (global::devmgr.versioned.jrpc.XDRType) flashCacheRef, (global::devmgr.versioned.jrpc.XDRType) cacheAnalyticsReturned, true) ? 1 : 0;
                  ++index;
               }
            }
            else
            {
               this.m_LastErrorString = ", Reason:Not supported.";
               success = 0;
            }
         }
         return success != 0;
      }

      /// <summary>
      /// Sends command 651, with the array password, once per async mirror group member, each in a
      /// single-element reference list. It returns true with no bundle and false with the Not
      /// supported reason when the member array is null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual bool collectAsyncMirrorRepositoryUtilization()
      {
         int success = 1;
         if (this.m_LastBundle != null)
         {
            global::devmgr.versioned.symbol.AsyncMirrorGroupMember[] mirrorGroupMember = this.m_LastBundle.getHighLevelVolBundle().getAsyncMirrorGroupMember();
            if (mirrorGroupMember != null)
            {
               global::devmgr.versioned.symbol.AsyncMirrorGroupMember[] mirrorGroupMemberArray = mirrorGroupMember;
               int length = mirrorGroupMemberArray.Length;
               int index = 0;
               while (index < length)
               {
                  global::devmgr.versioned.symbol.AsyncMirrorGroupMember mirrorGroupMember1 = mirrorGroupMemberArray[index];
                  global::devmgr.versioned.symbol.AsyncMirrorGroupMemberRef[] mirrorGroupMemberRefArray = new global::devmgr.versioned.symbol.AsyncMirrorGroupMemberRef[1];
                  global::devmgr.versioned.symbol.AsyncMirrorGroupMemberRefList memberRefList = new global::devmgr.versioned.symbol.AsyncMirrorGroupMemberRefList();
                  global::devmgr.versioned.symbol.AsyncMirrorRepositoryUtilizationListReturned utilizationListReturned = new global::devmgr.versioned.symbol.AsyncMirrorRepositoryUtilizationListReturned();
                  mirrorGroupMemberRefArray[0] = mirrorGroupMember1.getMemberRef();
                  memberRefList.setMirrorRef(mirrorGroupMemberRefArray);
                  success = this.sendCommand(this.m_PreferredClient, 651, (global::devmgr.versioned.jrpc.XDRType) memberRefList, (global::devmgr.versioned.jrpc.XDRType) utilizationListReturned, true) ? 1 : 0;
                  ++index;
               }
            }
            else
            {
               this.m_LastErrorString = ", Reason:Not supported.";
               success = 0;
            }
         }
         return success != 0;
      }

      /// <summary>
      /// Fetches controller debug information in chunks from each controller through its own
      /// client. Chunk 0 is requested with no handle; a reply with return code 1 supplies the
      /// handle used for later chunks and the number of chunks. success drops to 0 and stays there
      /// when a request throws or returns an unhandled code; in that case, or when return code 454
      /// arrives, the controller is finished and the next one starts.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectControllerDebugInformation()
      {
         int success = 1;
         int index1 = 0;
         while (index1 < this.m_ControllerPaths.Length)
         {
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index1].getControllerRef());
            int chunk = 0;
            int numberOfChunks = 0;
            global::devmgr.versioned.symbol.DebugInfoHandle handle = null;
            int done = 0;
            // The loop runs until done or the chunk passes numberOfChunks. For example, with 3
            // chunks reported and a next-chunk value of 0 each time, chunks 0, 1, 2 and 3 are
            // requested and chunk 4 ends the loop.
            while (done == 0 && chunk <= numberOfChunks)
            {
               global::devmgr.versioned.symbol.DebugInfoReturned debugInfoReturned = new global::devmgr.versioned.symbol.DebugInfoReturned();
               int sent;
               if (chunk == 0)
               {
                  sent = this.getControllerDebugInformation(this.m_Clients[index1], this.m_ControllerPaths[index1].getControllerRef(), (global::devmgr.versioned.symbol.DebugInfoHandle) null, chunk, debugInfoReturned) ? 1 : 0;
                  if (sent != 0 && debugInfoReturned.getReturnCode().getValue() == 1)
                  {
                     global::devmgr.versioned.symbol.DebugInfo debugInfo = debugInfoReturned.getDebugInfo();
                     handle = debugInfo.getHandle();
                     numberOfChunks = debugInfo.getNumberOfChunks();
                  }
               }
               else
                  sent = this.getControllerDebugInformation(this.m_Clients[index1], this.m_ControllerPaths[index1].getControllerRef(), handle, chunk, debugInfoReturned) ? 1 : 0;
               if (sent != 0)
               {
                  // On return code 1, the next chunk is the one the reply names, or the following
                  // number when the reply says 0. Code 455 restarts at chunk 0, which fetches a
                  // new handle. Code 454 ends this controller without marking failure. Any other
                  // code stores "Internal Error" without the ", Reason:" prefix and fails the
                  // whole item.
                  if (debugInfoReturned.getReturnCode().getValue() == 1)
                  {
                     if (debugInfoReturned.getDebugInfo().getNextChunkToRetrieve() == 0)
                        ++chunk;
                     else
                        chunk = debugInfoReturned.getDebugInfo().getNextChunkToRetrieve();
                  }
                  else if (debugInfoReturned.getReturnCode().getValue() == 455)
                     chunk = 0;
                  else if (debugInfoReturned.getReturnCode().getValue() == 454)
                     done = 1;
                  else if (debugInfoReturned.getReturnCode().getValue() != 1)
                  {
                     success = 0;
                     done = 1;
                     this.m_LastErrorString = "Internal Error";
                  }
               }
               else
               {
                  success = 0;
                  done = 1;
               }
            }
            ++index1;
         }
         return success != 0;
      }

      /// <summary>
      /// For every controller, and for every ESM reference in m_LastBundle, sends a text command
      /// built as samShowHuskerData,"&lt;hex of the reference token&gt;" through exeShellCommand on
      /// that controller's client. Any failed send makes the result false, but all combinations are
      /// still tried. m_LastBundle must be non-null because getESMRefs reads it directly.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool captureESMState()
      {
         int success = 1;
         global::devmgr.versioned.symbol.ComponentRef[] esmRefs = this.getESMRefs();
         int index1 = 0;
         while (index1 < this.m_ControllerPaths.Length)
         {
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index1].getControllerRef());
            global::devmgr.versioned.symbol.ComponentRef[] componentRefArray = esmRefs;
            int length = componentRefArray.Length;
            int index2 = 0;
            while (index2 < length)
            {
               global::devmgr.versioned.symbol.ComponentRef componentRef = componentRefArray[index2];
               string str = global::devmgr.sdksupport.SDKUtils.toHexNoSpaces(componentRef.getRefToken());
               string command = "samShowHuskerData,\"" + str + "\"";
               if (!this.exeShellCommand(this.m_Clients[index1], command))
                  success = 0;
               ++index2;
            }
            ++index1;
         }
         return success != 0;
      }

      /// <summary>
      /// Sends command 680 with an analysis request whose action is 1 on the preferred client.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool gatherFailedRepositoryAnalysis()
      {
         global::devmgr.versioned.symbol.CoWRepositoryAnalysisResultsReturned repositoryAnalysisResultsReturned = new global::devmgr.versioned.symbol.CoWRepositoryAnalysisResultsReturned();
         global::devmgr.versioned.symbol.CoWRepositoryAnalysisRequest analysisRequest = new global::devmgr.versioned.symbol.CoWRepositoryAnalysisRequest();
         analysisRequest.setAction(new global::devmgr.versioned.symbol.CoWRepositoryAnalysisAction(1));
         int success = this.sendCommand(this.m_PreferredClient, 680, (global::devmgr.versioned.jrpc.XDRType) analysisRequest, (global::devmgr.versioned.jrpc.XDRType) repositoryAnalysisResultsReturned, false) ? 1 : 0;
         return success != 0;
      }

      /// <summary>
      /// Reads the current log extent with command 51 and, if that succeeds, requests entries from
      /// the stored MEL sequence number up to the current extent's end. The stored number is not
      /// updated here. A java.lang.Exception along the way is traced and printed and leaves success
      /// at whatever the extent query returned.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectPartialMajorEventLog()
      {
         int success = 0;
         try
         {
            global::devmgr.versioned.symbol.MelExtent currentExtent = new global::devmgr.versioned.symbol.MelExtent();
            global::devmgr.versioned.symbol.MelExtent partialExtent = new global::devmgr.versioned.symbol.MelExtent();
            success = this.sendCommand(this.m_PreferredClient, 51, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) currentExtent, false) ? 1 : 0;
            if (success != 0)
            {
               global::devmgr.shared.ASUPRecordDescriptor asupRecordDescriptor = this.getAsupRecordDescriptor();
               long fromArray = this.getSequenceNumberFromArray(asupRecordDescriptor.getMELSequenceRecordSlot(), global::devmgr.shared.ASUPClientRecordType.ASUP_MEL_SEQUENCE);
               // Example: a stored number of 1000 and a current ending of 1300 make
               // collectMelEntries request 1000 through 1299. A slot with no record reads as 0, so
               // the whole log from 0 is requested.
               partialExtent.setStartingSeqNum(fromArray);
               partialExtent.setEndingSeqNum(currentExtent.getEndingSeqNum());
               this.collectMelEntries(partialExtent);
            }
         }
         catch (global::System.Exception ex)
         {
            global::java.lang.Throwable throwable = global::ikvm.runtime.Util.mapException(ex);
            if (!(throwable is global::java.lang.Exception))
               throw;
            global::devmgr.trace.Trace.getComponent(66).println(global::java.util.logging.Level.SEVERE, "Unable to collect partial MEL records.", new object[0]);
            throwable.printStackTrace();
         }
         return success != 0;
      }

      /// <summary>
      /// Reads the log extent with command 51 and fetches its entries through collectMelEntries.
      /// The return value reflects only the extent query; the entry requests' outcomes are not
      /// checked.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectMajorEventLog()
      {
         global::devmgr.versioned.symbol.MelExtent melExtent = new global::devmgr.versioned.symbol.MelExtent();
         int success = this.sendCommand(this.m_PreferredClient, 51, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) melExtent, false) ? 1 : 0;
         this.collectMelEntries(melExtent);
         return success != 0;
      }

      /// <summary>
      /// Sends command 54 with region id -1 to each controller through its own client. Failures
      /// stick as in collectControllerHostInterfaces.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectControllerNVSRAM()
      {
         global::devmgr.versioned.symbol.NVSRAMRegionId regionId = new global::devmgr.versioned.symbol.NVSRAMRegionId(-1);
         int success = 1;
         int index = 0;
         while (index < this.m_ControllerPaths.Length)
         {
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index].getControllerRef());
            global::devmgr.versioned.symbol.NVSRAMRegionList nvsramRegionList = new global::devmgr.versioned.symbol.NVSRAMRegionList();
            success = !this.sendCommand(this.m_Clients[index], 54, (global::devmgr.versioned.jrpc.XDRType) regionId, (global::devmgr.versioned.jrpc.XDRType) nvsramRegionList, false) || success == 0 ? 0 : 1;
            ++index;
         }
         return success != 0;
      }

      /// <summary>
      /// Sends command 42 with no argument on the preferred client.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectRecoveryFailureList()
      {
         global::devmgr.versioned.symbol.FailureTypeList failureTypeList = new global::devmgr.versioned.symbol.FailureTypeList();
         return this.sendCommand(this.m_PreferredClient, 42, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) failureTypeList, false);
      }

      /// <summary>
      /// For each controller, starts a DQ trace retrieval and, if that succeeds, asks for chunks
      /// with sequence numbers 0, 1, 2 and so on until a reply marks the last chunk or carries a
      /// code other than 1. Each controller's start result replaces success, and a failed continue
      /// sets it to 0.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectDQTraces()
      {
         int success = 1;
         int index = 0;
         while (index < this.m_ControllerPaths.Length)
         {
            int sequenceNumber = 0;
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index].getControllerRef());
            success = this.startDQTraceRetrieval(this.m_ControllerPaths[index].getControllerRef(), index) ? 1 : 0;
            if (1 == success)
            {
               global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult = this.continueDQRetrieve(this.m_ControllerPaths[index].getControllerRef(), sequenceNumber, index);
               if (retrieveResult == null || retrieveResult.getReturnCode().getValue() != 1)
                  success = 0;
               while (!retrieveResult.getInfo().getLastChunk() && retrieveResult.getReturnCode().getValue() == 1)
               {
                  ++sequenceNumber;
                  retrieveResult = this.continueDQRetrieve(this.m_ControllerPaths[index].getControllerRef(), sequenceNumber, index);
                  if (retrieveResult == null || retrieveResult.getReturnCode().getValue() != 1)
                  {
                     success = 0;
                     break;
                  }
               }
            }
            ++index;
         }
         return success != 0;
      }

      /// <summary>
      /// For each controller, starts an IO statistics retrieval, which sets the clear flag, then
      /// requests chunks 0, 1, 2 and so on until the last chunk. A null reply or a return code
      /// other than 1 marks failure and stops that controller. Each controller's start result
      /// replaces success.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectIOStatistics()
      {
         int success = 1;
         int index = 0;
         while (index < this.m_ControllerPaths.Length)
         {
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index].getControllerRef());
            success = this.startIOStatisticsRetrieve(this.m_ControllerPaths[index].getControllerRef(), index) ? 1 : 0;
            if (1 == success)
            {
               int sequenceNumber = 0;
               while (true)
               {
                  global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult = this.continueIOStatisticsRetrieve(this.m_ControllerPaths[index].getControllerRef(), sequenceNumber, index);
                  if (retrieveResult == null || retrieveResult.getReturnCode().getValue() != 1)
                  {
                     success = 0;
                     break;
                  }
                  if (retrieveResult.getInfo().getLastChunk())
                     break;
                  ++sequenceNumber;
               }
            }
            ++index;
         }
         return success != 0;
      }

      /// <summary>
      /// Requests cumulative statistics in at most two commands: one for all drives whose data is
      /// not marked invalid (group type 0), then one for all standard and thin volumes (group type
      /// 3). The outcomes of those requests are not checked. Only a java.lang.Exception makes the
      /// item fail, with its message stored as the reason.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectCumulativePerformanceStatistics()
      {
         int success = 1;
         global::devmgr.versioned.symbol.Drive[] drive = this.m_LastBundle.getDrive();
         global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
         try
         {
            int length1 = drive.Length;
            for (int index = 0; index < length1; ++index)
            {
               global::devmgr.versioned.symbol.Drive validDrive = drive[index];
               if (!validDrive.getInvalidDriveData())
                  arrayList.add((object) validDrive);
            }
            drive = (global::devmgr.versioned.symbol.Drive[]) arrayList.toArray((object[]) new global::devmgr.versioned.symbol.Drive[arrayList.size()]);
            if (drive != null && drive.Length > 0)
            {
               global::devmgr.versioned.symbol.ObjectReference[] driveReferences = new global::devmgr.versioned.symbol.ObjectReference[drive.Length];
               for (int index = 0; index < drive.Length; ++index)
               {
                  global::devmgr.versioned.symbol.ObjectReference objectReference = new global::devmgr.versioned.symbol.ObjectReference();
                  objectReference.setSymbolRef(drive[index].getDriveRef());
                  objectReference.setRefType(new global::devmgr.versioned.symbol.ObjectReferenceType(0));
                  driveReferences[index] = objectReference;
               }
               this.getStatisticsBundle(driveReferences, 0);
            }
            global::devmgr.versioned.symbol.Volume[] volume = this.m_LastBundle.getVolume();
            global::devmgr.versioned.symbol.ThinVolume[] thinVolume = this.m_LastBundle.getHighLevelVolBundle().getThinVolume();
            if (volume != null && volume.Length > 0 || thinVolume != null && thinVolume.Length > 0)
            {
               int index = 0;
               // Standard volumes fill the array first and thin volumes follow. Three volumes and
               // two thin volumes give references 0 to 2 and 3 to 4.
               global::devmgr.versioned.symbol.ObjectReference[] volumeReferences = new global::devmgr.versioned.symbol.ObjectReference[volume.Length + thinVolume.Length];
               int length2 = volume.Length;
               for (int index1 = 0; index1 < length2; ++index1)
               {
                  global::devmgr.versioned.symbol.Volume standardVolume = volume[index1];
                  global::devmgr.versioned.symbol.ObjectReference objectReference = new global::devmgr.versioned.symbol.ObjectReference();
                  objectReference.setSymbolRef(standardVolume.getVolumeRef());
                  objectReference.setRefType(new global::devmgr.versioned.symbol.ObjectReferenceType(0));
                  volumeReferences[index++] = objectReference;
               }
               int length3 = thinVolume.Length;
               for (int index1 = 0; index1 < length3; ++index1)
               {
                  global::devmgr.versioned.symbol.ThinVolume thinVolume1 = thinVolume[index1];
                  global::devmgr.versioned.symbol.ObjectReference objectReference = new global::devmgr.versioned.symbol.ObjectReference();
                  objectReference.setSymbolRef(thinVolume1.getVolumeRef());
                  objectReference.setRefType(new global::devmgr.versioned.symbol.ObjectReferenceType(0));
                  volumeReferences[index++] = objectReference;
               }
               this.getStatisticsBundle(volumeReferences, 3);
            }
         }
         catch (global::System.Exception ex)
         {
            global::java.lang.Throwable throwable = global::ikvm.runtime.Util.mapException(ex);
            if (!(throwable is global::java.lang.Exception))
               throw;
            this.m_LastErrorString = ", Reason:" + throwable.getMessage();
            success = 0;
            throwable.printStackTrace();
         }
         return success != 0;
      }

      /// <summary>
      /// Sends command 143 with no argument on the preferred client.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectUnreadableSectorDatabase()
      {
         global::devmgr.versioned.symbol.UnreadableSectorTableInfo sectorTableInfo = new global::devmgr.versioned.symbol.UnreadableSectorTableInfo();
         return this.sendCommand(this.m_PreferredClient, 143, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) sectorTableInfo, false);
      }

      /// <summary>
      /// Sends command 634, with the array password, only when the bundle's DPL core dump tag is
      /// non-zero, passing the tag as an XDR int. A zero tag or a missing bundle returns true
      /// without a request.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectDPLCoreDumpInformation()
      {
         int success = 1;
         if (this.m_LastBundle != null)
         {
            int coreDumpTag = this.m_LastBundle.getSa().getDplCoreDumpData().getDplCoreDumpTag();
            if (coreDumpTag != 0)
            {
               global::devmgr.versioned.symbol.DPLCoreDumpInfoReturn coreDumpInfoReturn = new global::devmgr.versioned.symbol.DPLCoreDumpInfoReturn();
               global::devmgr.versioned.jrpc.XDRint xdrInt = new global::devmgr.versioned.jrpc.XDRint();
               xdrInt.setValue(coreDumpTag);
               success = this.sendCommand(this.m_PreferredClient, 634, (global::devmgr.versioned.jrpc.XDRType) xdrInt, (global::devmgr.versioned.jrpc.XDRType) coreDumpInfoReturn, true) ? 1 : 0;
            }
         }
         return success != 0;
      }

      /// <summary>
      /// Sends command 102 with an RLS command of 1 on the preferred client.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectReadLinkStatus()
      {
         global::devmgr.versioned.symbol.RLSResults rlsResults = new global::devmgr.versioned.symbol.RLSResults();
         global::devmgr.versioned.symbol.RLSCommandDescriptor commandDescriptor = new global::devmgr.versioned.symbol.RLSCommandDescriptor();
         commandDescriptor.setCommand(new global::devmgr.versioned.symbol.RLSCommand(1));
         return this.sendCommand(this.m_PreferredClient, 102, (global::devmgr.versioned.jrpc.XDRType) commandDescriptor, (global::devmgr.versioned.jrpc.XDRType) rlsResults, false);
      }

      /// <summary>
      /// Sends command 184 with no argument on the preferred client.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectSasErrorStatistics()
      {
         global::devmgr.versioned.symbol.SasStatisticsReturned statisticsReturned = new global::devmgr.versioned.symbol.SasStatisticsReturned();
         return this.sendCommand(this.m_PreferredClient, 184, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) statisticsReturned, false);
      }

      /// <summary>
      /// Sends command 173 with SOC command 1 to each controller through its own client, naming
      /// that controller as the local one. It then sends a single command 173 with SOC command 2 on
      /// the preferred client. Any failure sticks, but every request is still sent.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectSOCDiagnostics()
      {
         int success = 1;
         int index = 0;
         while (index < this.m_ControllerPaths.Length)
         {
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index].getControllerRef());
            global::devmgr.versioned.symbol.SocCommandDescriptor socCommandDescriptor = new global::devmgr.versioned.symbol.SocCommandDescriptor();
            global::devmgr.versioned.symbol.SocStatisticsReturned statisticsReturned = new global::devmgr.versioned.symbol.SocStatisticsReturned();
            socCommandDescriptor.setCommand(new global::devmgr.versioned.symbol.SocCommand(1));
            socCommandDescriptor.setLocalController(this.m_ControllerPaths[index].getControllerRef());
            success = !this.sendCommand(this.m_Clients[index], 173, (global::devmgr.versioned.jrpc.XDRType) socCommandDescriptor, (global::devmgr.versioned.jrpc.XDRType) statisticsReturned, false) || success == 0 ? 0 : 1;
            ++index;
         }
         global::devmgr.versioned.symbol.SocCommandDescriptor socCommandDescriptor1 = new global::devmgr.versioned.symbol.SocCommandDescriptor();
         global::devmgr.versioned.symbol.SocStatisticsReturned statisticsReturned1 = new global::devmgr.versioned.symbol.SocStatisticsReturned();
         socCommandDescriptor1.setCommand(new global::devmgr.versioned.symbol.SocCommand(2));
         success = !this.sendCommand(this.m_PreferredClient, 173, (global::devmgr.versioned.jrpc.XDRType) socCommandDescriptor1, (global::devmgr.versioned.jrpc.XDRType) statisticsReturned1, false) || success == 0 ? 0 : 1;
         return success != 0;
      }

      /// <summary>
      /// Sends command 199 twice on the preferred client, with report types 0 and 1, each time into
      /// a fresh result object. The second request is sent even when the first fails, and the
      /// result is true only if both complete.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectIscsiStatistics()
      {
         global::devmgr.versioned.symbol.IscsiStatisticsReturned statisticsReturned = new global::devmgr.versioned.symbol.IscsiStatisticsReturned();
         global::devmgr.versioned.symbol.IscsiStatisticsReportType statisticsReportType = new global::devmgr.versioned.symbol.IscsiStatisticsReportType(0);
         int success = this.sendCommand(this.m_PreferredClient, 199, (global::devmgr.versioned.jrpc.XDRType) statisticsReportType, (global::devmgr.versioned.jrpc.XDRType) statisticsReturned, false) ? 1 : 0;
         statisticsReturned = new global::devmgr.versioned.symbol.IscsiStatisticsReturned();
         statisticsReportType = new global::devmgr.versioned.symbol.IscsiStatisticsReportType(1);
         success = !this.sendCommand(this.m_PreferredClient, 199, (global::devmgr.versioned.jrpc.XDRType) statisticsReportType, (global::devmgr.versioned.jrpc.XDRType) statisticsReturned, false) || success == 0 ? 0 : 1;
         return success != 0;
      }

      /// <summary>
      /// Sends command 190 on the preferred client with a filter of type 0 and an empty, newly
      /// constructed ScsiNodeRef as the target.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectIscsiSessions()
      {
         global::devmgr.versioned.symbol.GetIscsiSessionsFilter iscsiSessionsFilter = new global::devmgr.versioned.symbol.GetIscsiSessionsFilter();
         global::devmgr.versioned.symbol.GetIscsiSessionsType iscsiSessionsType = new global::devmgr.versioned.symbol.GetIscsiSessionsType(0);
         iscsiSessionsFilter.setTargetRef(new global::devmgr.versioned.symbol.ScsiNodeRef());
         iscsiSessionsFilter.setType(iscsiSessionsType);
         global::devmgr.versioned.symbol.IscsiSessionsReturned iscsiSessionsReturned = new global::devmgr.versioned.symbol.IscsiSessionsReturned();
         return this.sendCommand(this.m_PreferredClient, 190, (global::devmgr.versioned.jrpc.XDRType) iscsiSessionsFilter, (global::devmgr.versioned.jrpc.XDRType) iscsiSessionsReturned, false);
      }

      /// <summary>
      /// Sends command 403 with no argument on the preferred client.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectIBStatistics()
      {
         global::devmgr.versioned.symbol.IbStatisticsReturned ibStatisticsReturned = new global::devmgr.versioned.symbol.IbStatisticsReturned();
         int success = this.sendCommand(this.m_PreferredClient, 403, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) ibStatisticsReturned, false) ? 1 : 0;
         return success != 0;
      }

      /// <summary>
      /// Sends command 165 with no argument on the preferred client.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectPRegistration()
      {
         global::devmgr.versioned.symbol.PRegistrationList pr = new global::devmgr.versioned.symbol.PRegistrationList();
         return this.sendCommand(this.m_PreferredClient, 165, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.jrpc.XDRvoid(), (global::devmgr.versioned.jrpc.XDRType) pr, false);
      }

      /// <summary>
      /// Same start-and-continue pattern as collectDQTraces, using transfer type 8. The start
      /// request asks for all log entries on all drives.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual bool collectDriveErrorMonitorLog()
      {
         int success = 1;
         int index = 0;
         while (index < this.m_ControllerPaths.Length)
         {
            int sequenceNumber = 0;
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index].getControllerRef());
            success = this.startDriveErrorMonitorLog(this.m_ControllerPaths[index].getControllerRef(), index) ? 1 : 0;
            if (1 == success)
            {
               global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult = this.continueDriveErrorMonitorLog(this.m_ControllerPaths[index].getControllerRef(), sequenceNumber, index);
               if (retrieveResult == null || retrieveResult.getReturnCode().getValue() != 1)
                  success = 0;
               while (!retrieveResult.getInfo().getLastChunk() && retrieveResult.getReturnCode().getValue() == 1)
               {
                  ++sequenceNumber;
                  retrieveResult = this.continueDriveErrorMonitorLog(this.m_ControllerPaths[index].getControllerRef(), sequenceNumber, index);
                  if (retrieveResult == null || retrieveResult.getReturnCode().getValue() != 1)
                  {
                     success = 0;
                     break;
                  }
               }
            }
            ++index;
         }
         return success != 0;
      }

      /// <summary>
      /// Returns false without a bundle. Otherwise it sends command 183 for each ESM in
      /// m_LastBundle and folds each reply's return code into success with &amp;=. One code other
      /// than 1 makes the result false while the remaining ESMs are still queried; sendCommand's
      /// own result is not consulted.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectEnclosureEventLog()
      {
         if (this.m_LastBundle == null)
            return false;
         int success = 1;
         global::devmgr.versioned.symbol.Esm[] esm = this.m_LastBundle.getComponentBundle().getEsm();
         int length = esm.Length;
         for (int index = 0; index < length; ++index)
         {
            global::devmgr.versioned.symbol.Esm esmItem = esm[index];
            global::devmgr.versioned.symbol.EnvCardLogDataReturned envCardLogDataReturned = new global::devmgr.versioned.symbol.EnvCardLogDataReturned();
            this.sendCommand(this.m_PreferredClient, 183, (global::devmgr.versioned.jrpc.XDRType) esmItem.getEsmRef(), (global::devmgr.versioned.jrpc.XDRType) envCardLogDataReturned, false);
            success &= envCardLogDataReturned.getReturnCode().getValue() == 1 ? 1 : 0;
         }
         return success != 0;
      }

      /// <summary>
      /// Same start-and-continue pattern as collectDQTraces, using transfer type 9 through
      /// startDrivePerformanceRetrieve and continueDrivePerformanceRetrieve.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectDrivePerformanceData()
      {
         int success = 1;
         int index = 0;
         while (index < this.m_ControllerPaths.Length)
         {
            int sequenceNumber = 0;
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index].getControllerRef());
            success = this.startDrivePerformanceRetrieve(this.m_ControllerPaths[index].getControllerRef(), index) ? 1 : 0;
            if (1 == success)
            {
               global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult = this.continueDrivePerformanceRetrieve(this.m_ControllerPaths[index].getControllerRef(), sequenceNumber, index);
               if (retrieveResult == null || retrieveResult.getReturnCode().getValue() != 1)
                  success = 0;
               while (!retrieveResult.getInfo().getLastChunk() && retrieveResult.getReturnCode().getValue() == 1)
               {
                  ++sequenceNumber;
                  retrieveResult = this.continueDrivePerformanceRetrieve(this.m_ControllerPaths[index].getControllerRef(), sequenceNumber, index);
                  if (retrieveResult == null || retrieveResult.getReturnCode().getValue() != 1)
                  {
                     success = 0;
                     break;
                  }
               }
            }
            ++index;
         }
         return success != 0;
      }

      /// <summary>
      /// Runs a raw data retrieval of transfer type 10 with IOC dump tag 0 on every client through
      /// collectRawData. The non-short-circuit &amp;= still tries every client after a failure.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectIOCDumpLogs()
      {
         global::devmgr.versioned.symbol.RawDataRetrieveStartDetails retrieveStartDetails = new global::devmgr.versioned.symbol.RawDataRetrieveStartDetails();
         retrieveStartDetails.getRawDataTransferType().setValue(10);
         retrieveStartDetails.getIocDump().setIocDumpTag(0);
         int success = 1;
         for (int index = 0; index < this.m_Clients.Length; ++index)
            success &= this.collectRawData(retrieveStartDetails, index) ? 1 : 0;
         return success != 0;
      }

      /// <summary>
      /// Sends command 712 with an XDR int of 0 to each controller through its own client, with the
      /// writer's controller set first. Failures fold in with &amp;= so every controller is asked.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectIOCDumpInfo()
      {
         global::devmgr.versioned.jrpc.XDRint xdrInt = new global::devmgr.versioned.jrpc.XDRint();
         xdrInt.setValue(0);
         int success = 1;
         for (int index = 0; index < this.m_ControllerPaths.Length; ++index)
         {
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index].getControllerRef());
            success &= this.sendCommand(this.m_Clients[index], 712, (global::devmgr.versioned.jrpc.XDRType) xdrInt, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.symbol.IOCDumpInfoReturn(), false) ? 1 : 0;
         }
         return success != 0;
      }

      /// <summary>
      /// Sends command 137 on the preferred client once per drive in m_LastBundle, each time with a
      /// new DriveRef holding that drive's token. With no bundle the array is empty and the result
      /// is true. Failures stick, and every drive is still asked.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectDriveDiagnosticData()
      {
         global::devmgr.versioned.symbol.DriveRef[] driveRefArray = this.buildDriveRefs();
         int success = 1;
         for (int index = 0; index < driveRefArray.Length; ++index)
         {
            global::devmgr.versioned.symbol.DriveRef driveRef = new global::devmgr.versioned.symbol.DriveRef();
            driveRef.setRefToken(driveRefArray[index].getRefToken());
            global::devmgr.versioned.symbol.DriveLogData driveLogData = new global::devmgr.versioned.symbol.DriveLogData();
            success = !this.sendCommand(this.m_PreferredClient, 137, (global::devmgr.versioned.jrpc.XDRType) driveRef, (global::devmgr.versioned.jrpc.XDRType) driveLogData, false) || success == 0 ? 0 : 1;
         }
         return success != 0;
      }

      /// <summary>
      /// Sends command 183 on the preferred client for each ESM reference in m_LastBundle. The
      /// result is true only if every send completes, and all ESMs are asked after a failure.
      /// m_LastBundle must be non-null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectEnvCardLog()
      {
         global::devmgr.versioned.symbol.ComponentRef[] esmRefs = this.getESMRefs();
         int success = 1;
         for (int index = 0; index < esmRefs.Length; ++index)
         {
            global::devmgr.versioned.symbol.ComponentRef esmRef = esmRefs[index];
            global::devmgr.versioned.symbol.EnvCardLogDataReturned envCardLogDataReturned = new global::devmgr.versioned.symbol.EnvCardLogDataReturned();
            success = !this.sendCommand(this.m_PreferredClient, 183, (global::devmgr.versioned.jrpc.XDRType) esmRef, (global::devmgr.versioned.jrpc.XDRType) envCardLogDataReturned, false) || success == 0 ? 0 : 1;
         }
         return success != 0;
      }

      /// <summary>
      /// For each controller, sends command 44 on that controller's client with the volumes and
      /// snapshots it currently manages, sorted by label (see buildVolumeRefs). Failures stick.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectVolumePerformance()
      {
         int success = 1;
         int index = 0;
         while (index < this.m_ControllerPaths.Length)
         {
            this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index].getControllerRef());
            global::devmgr.versioned.symbol.AbstractVolRefList abstractVolRefList = new global::devmgr.versioned.symbol.AbstractVolRefList();
            global::devmgr.versioned.symbol.VolumePerformanceList performanceList = new global::devmgr.versioned.symbol.VolumePerformanceList();
            abstractVolRefList.setAbstractVolRef(this.buildVolumeRefs(this.m_ControllerPaths[index].getControllerRef()));
            success = !this.sendCommand(this.m_Clients[index], 44, (global::devmgr.versioned.jrpc.XDRType) abstractVolRefList, (global::devmgr.versioned.jrpc.XDRType) performanceList, false) || success == 0 ? 0 : 1;
            ++index;
         }
         return success != 0;
      }

      /// <summary>
      /// Collects tray state capture data through each controller whose entry in m_LastBundle
      /// matches by ref token and has status 1; other controllers are skipped entirely. For each
      /// tray it starts a retrieval with transfer type 5, sets the writer's tray, and requests
      /// chunks 0, 1, 2 and so on until the last chunk or a failure. It clears the writer's tray
      /// after the controller is done.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool gatherTrayStateCaptureData()
      {
         int success = 1;
         global::devmgr.versioned.symbol.Tray[] tray = this.m_LastBundle.getTray();
         int index1 = 0;
         while (index1 < this.m_ControllerPaths.Length)
         {
            global::devmgr.versioned.symbol.Controller[] controller = this.m_LastBundle.getController();
            int controllerOptimal = 0;
            int index2 = 0;
            while (index2 < controller.Length)
            {
               if (global::java.util.Arrays.equals(controller[index2].getControllerRef().getRefToken(), this.m_ControllerPaths[index1].getControllerRef().getRefToken()) && controller[index2].getStatus().getValue() == 1)
               {
                  controllerOptimal = 1;
                  break;
               }
               ++index2;
            }
            if (controllerOptimal != 0)
            {
               this.m_Writer.setcontrollerRef(this.m_ControllerPaths[index1].getControllerRef());
               global::devmgr.versioned.symbol.Tray[] trayArray = tray;
               int length = trayArray.Length;
               int index3 = 0;
               while (index3 < length)
               {
                  global::devmgr.versioned.symbol.Tray tray1 = trayArray[index3];
                  int sequenceNumber = 0;
                  success = this.startTrayStateCaptureDataRetrieval(tray1, this.m_ControllerPaths[index1].getControllerRef(), index1) ? 1 : 0;
                  if (1 == success)
                  {
                     this.m_Writer.setTrayRef(tray1.getTrayRef());
                     global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult = this.continueTrayStateCaptureDataRetrieve(this.m_ControllerPaths[index1].getControllerRef(), sequenceNumber, index1);
                     if (retrieveResult == null || retrieveResult.getReturnCode().getValue() != 1)
                        success = 0;
                     while (success != 0 && !retrieveResult.getInfo().getLastChunk())
                     {
                        ++sequenceNumber;
                        retrieveResult = this.continueTrayStateCaptureDataRetrieve(this.m_ControllerPaths[index1].getControllerRef(), sequenceNumber, index1);
                        if (retrieveResult == null || retrieveResult.getReturnCode().getValue() != 1)
                        {
                           success = 0;
                           break;
                        }
                     }
                  }
                  ++index3;
               }
               this.m_Writer.setTrayRef((global::devmgr.versioned.symbol.TrayRef) null);
            }
            ++index1;
         }
         return success != 0;
      }

      /// <summary>
      /// Attaches m_ArrayPassword to the client only when usePassword is true, then issues the
      /// command, which fills result in place. RPCError and IOException pass through to
      /// sendCommand.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [global::IKVM.Attributes.Throws(new string[] {"devmgr.versioned.jrpc.RPCError", "java.io.IOException"})]
      private void issueCommand(global::devmgr.sdksupport.SYMbolClient client, int command, global::devmgr.versioned.jrpc.XDRType argument, global::devmgr.versioned.jrpc.XDRType result, bool usePassword)
      {
         if (usePassword)
         {
            client.setClientPassword(this.m_ArrayPassword);
         }
         client.issueCommand(command, argument, result);
      }

      /// <summary>
      /// Returns the client of the last controller path that the given client does not run on, or
      /// the given client when it runs on every path. With paths A and B and a client on A,
      /// m_Clients[1] is returned. With three paths and a client on A, the client for the third
      /// path is returned.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.sdksupport.SYMbolClient chooseAlternateSYMbolClient(global::devmgr.sdksupport.SYMbolClient client)
      {
         global::devmgr.sdksupport.SYMbolClient symbolClient = client;
         for (int index = 0; index < this.m_ControllerPaths.Length; ++index)
         {
            if (!client.runsOn(this.m_ControllerPaths[index]))
               symbolClient = this.m_Clients[index];
         }
         return symbolClient;
      }

      /// <summary>
      /// Issues one command and returns false only when an RPCError or IOException was thrown,
      /// storing its message as ", Reason:..." in m_LastErrorString. true does not mean the array's
      /// return code was 1; callers that care check the code themselves. After an IOException, or
      /// an RPCError whose message is TIMEOUT or CONNECTION_LOST, the client in use at that moment
      /// is reconnected.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool sendCommand(global::devmgr.sdksupport.SYMbolClient client, int command, global::devmgr.versioned.jrpc.XDRType argument, global::devmgr.versioned.jrpc.XDRType result, bool usePassword)
      {
         int success = 1;
         int returnCode = 1;
         try
         {
            this.issueCommand(client, command, argument, result, usePassword);
            // The return code is read only from results that are ReturnCodeType or ReturnCode. For
            // any other result type it stays 1, so the alternate-client retry never triggers for
            // them.
            if (result is global::devmgr.versioned.symbol.ReturnCodeType)
            {
               returnCode = ((global::devmgr.versioned.symbol.ReturnCodeType) result).getReturnCode().getValue();
            }
            else if (result is global::devmgr.versioned.symbol.ReturnCode)
            {
               returnCode = ((global::devmgr.versioned.symbol.ReturnCode) result).getValue();
            }
            // A return code of 13 repeats the same command once on chooseAlternateSYMbolClient's
            // pick, decoding into the same result object. The repeat's return code is not checked
            // here, and m_PreferredClient is left unchanged.
            if (returnCode == 13)
            {
               client = this.chooseAlternateSYMbolClient(client);
               if (client != null)
               {
                  this.issueCommand(client, command, argument, result, usePassword);
               }
            }
         }
         catch (global::devmgr.versioned.jrpc.RPCError rpcError)
         {
            this.m_LastErrorString = ", Reason:" + rpcError.getMessage();
            success = 0;
            if ("TIMEOUT".Equals(rpcError.getMessage()) || "CONNECTION_LOST".Equals(rpcError.getMessage()))
            {
               client.reConnect();
            }
         }
         catch (global::java.io.IOException ioException)
         {
            this.m_LastErrorString = ", Reason:" + ioException.getMessage();
            success = 0;
            client.reConnect();
         }
         return success != 0;
      }

      /// <summary>
      /// Returns the snapshot references from m_LastBundle whose current manager token equals
      /// controllerRef's token, in bundle order. Without a bundle it returns an empty array.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.versioned.symbol.SnapshotRef[] buildSnapshotRefs(global::devmgr.versioned.symbol.ControllerRef controllerRef)
      {
         global::java.util.Vector vector = new global::java.util.Vector();
         if (this.m_LastBundle != null)
         {
            global::devmgr.versioned.symbol.HLVolumeBundle hlVolumeBundle = this.m_LastBundle.getHighLevelVolBundle();
            global::devmgr.versioned.symbol.SnapshotVolume[] snapshotVolumeArray = hlVolumeBundle.getSnapshotVol();
            for (int index = 0; index < snapshotVolumeArray.Length; ++index)
            {
               global::devmgr.versioned.symbol.SnapshotVolume snapshotVolume = snapshotVolumeArray[index];
               if (global::java.util.Arrays.equals(snapshotVolume.getCurrentManager().getRefToken(), controllerRef.getRefToken()))
                  vector.add((object) snapshotVolume.getSnapshotRef());
            }
         }
         global::devmgr.versioned.symbol.SnapshotRef[] snapshotRefArray = new global::devmgr.versioned.symbol.SnapshotRef[vector.size()];
         vector.copyInto((object[]) snapshotRefArray);
         return snapshotRefArray;
      }

      /// <summary>
      /// Requests log entries from the starting sequence number through the ending number minus
      /// one, in batches of 64 with command 52. For example, 1000 to 1300 gives 1000–1063,
      /// 1064–1127, 1128–1191, 1192–1255 and 1256–1299. The same extent and entry-list objects are
      /// reused for every batch. Results are not checked, and an ending number at or below the
      /// start sends nothing.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void collectMelEntries(global::devmgr.versioned.symbol.MelExtent extent)
      {
         global::devmgr.versioned.symbol.MelExtent melExtent = new global::devmgr.versioned.symbol.MelExtent();
         global::devmgr.versioned.symbol.MelEntryList melEntryList = new global::devmgr.versioned.symbol.MelEntryList();
         long firstSequence = extent.getStartingSeqNum();
         long lastSequence = extent.getEndingSeqNum() - 1L;
         for (long index = firstSequence; index <= lastSequence; index += 64L)
         {
            melExtent.setStartingSeqNum(index);
            melExtent.setEndingSeqNum(index + 64L - 1L);
            if (melExtent.getEndingSeqNum() > lastSequence)
               melExtent.setEndingSeqNum(lastSequence);
            this.sendCommand(this.m_PreferredClient, 52, (global::devmgr.versioned.jrpc.XDRType) melExtent, (global::devmgr.versioned.jrpc.XDRType) melEntryList, false);
         }
      }

      /// <summary>
      /// Collects the volumes (other than RVM metadata volumes) and snapshot volumes that
      /// controllerRef currently manages, keyed by label in a TreeMap, so the result is sorted by
      /// label. Entries with the same label replace one another: two volumes both labelled "A"
      /// yield one reference, and a snapshot labelled "A" replaces the volume. Without a bundle the
      /// array is empty.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.versioned.symbol.AbstractVolRef[] buildVolumeRefs(global::devmgr.versioned.symbol.ControllerRef controllerRef)
      {
         global::java.util.TreeMap treeMap = new global::java.util.TreeMap();
         if (this.m_LastBundle != null)
         {
            global::devmgr.versioned.symbol.Volume[] volume1 = this.m_LastBundle.getVolume();
            int length = volume1.Length;
            for (int index = 0; index < length; ++index)
            {
               global::devmgr.versioned.symbol.Volume volume = volume1[index];
               if (!this.isRvmMetaDataVolume(volume) && global::java.util.Arrays.equals(volume.getCurrentManager().getRefToken(), controllerRef.getRefToken()))
                  treeMap.put((object) global::devmgr.versioned.symbol.UnicodeTranslator.getString(volume.getLabel().getValue()), (object) volume.getVolumeRef());
            }
            global::devmgr.versioned.symbol.SnapshotVolume[] snapshotVol = this.m_LastBundle.getHighLevelVolBundle().getSnapshotVol();
            int length1 = snapshotVol.Length;
            for (int index = 0; index < length1; ++index)
            {
               global::devmgr.versioned.symbol.SnapshotVolume snapshotVolume = snapshotVol[index];
               if (global::java.util.Arrays.equals(snapshotVolume.getCurrentManager().getRefToken(), controllerRef.getRefToken()))
                  treeMap.put((object) global::devmgr.versioned.symbol.UnicodeTranslator.getString(snapshotVolume.getLabel().getValue()), (object) snapshotVolume.getSnapshotRef());
            }
         }
         global::devmgr.versioned.symbol.AbstractVolRef[] abstractVolRefArray = new global::devmgr.versioned.symbol.AbstractVolRef[treeMap.size()];
         treeMap.values().toArray((object[]) abstractVolRefArray);
         return abstractVolRefArray;
      }

      /// <summary>
      /// True when some metadata volume in m_LastBundle names this volume, by token, as its
      /// associated volume. m_LastBundle must be non-null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool isRvmMetaDataVolume(global::devmgr.versioned.symbol.Volume volume)
      {
         int isMetadata = 0;
         global::devmgr.versioned.symbol.MetadataVolume[] metadataVol = this.m_LastBundle.getHighLevelVolBundle().getMetadataVol();
         int length = metadataVol.Length;
         for (int index = 0; index < length; ++index)
         {
            global::devmgr.versioned.symbol.MetadataVolume metadataVolume = metadataVol[index];
            if (global::java.util.Arrays.equals(metadataVolume.getAssociatedVolume().getRefToken(), volume.getVolumeRef().getRefToken()))
            {
               isMetadata = 1;
               break;
            }
         }
         return isMetadata != 0;
      }

      /// <summary>
      /// Returns every drive reference in m_LastBundle in bundle order, or an empty array when
      /// there is no bundle.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.versioned.symbol.DriveRef[] buildDriveRefs()
      {
         global::java.util.Vector vector = new global::java.util.Vector();
         if (this.m_LastBundle != null)
         {
            global::devmgr.versioned.symbol.Drive[] drive = this.m_LastBundle.getDrive();
            for (int index = 0; index < drive.Length; ++index)
            {
               global::devmgr.versioned.symbol.Drive driveItem = drive[index];
               vector.add((object) driveItem.getDriveRef());
            }
         }
         global::devmgr.versioned.symbol.DriveRef[] driveRefArray = new global::devmgr.versioned.symbol.DriveRef[vector.size()];
         if (vector.size() > 0)
            vector.copyInto((object[]) driveRefArray);
         return driveRefArray;
      }

      /// <summary>
      /// Returns every ESM reference from the bundle's component bundle in bundle order. Unlike
      /// buildDriveRefs, it does not check m_LastBundle for null.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.versioned.symbol.ComponentRef[] getESMRefs()
      {
         global::java.util.Vector vector = new global::java.util.Vector();
         global::devmgr.versioned.symbol.Esm[] esm = this.m_LastBundle.getComponentBundle().getEsm();
         for (int index = 0; index < esm.Length; ++index)
            vector.add((object) esm[index].getEsmRef());
         global::devmgr.versioned.symbol.ComponentRef[] componentRefArray = new global::devmgr.versioned.symbol.ComponentRef[vector.size()];
         if (vector.size() > 0)
            vector.copyInto((object[]) componentRefArray);
         return componentRefArray;
      }

      /// <summary>
      /// Starts a DQ trace retrieval on the given controller's client with command 549, transfer
      /// type 1, trace ID 0, and compression and flush both off. It succeeds only when the send
      /// completes and the reply's return code is 1.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool startDQTraceRetrieval(global::devmgr.versioned.symbol.ControllerRef controllerRef, int clientIndex)
      {
         int success = 1;
         global::devmgr.versioned.symbol.RawDataRetrieveStartResult retrieveStartResult = new global::devmgr.versioned.symbol.RawDataRetrieveStartResult();
         global::devmgr.versioned.symbol.RawDataRetrieveStartDesc retrieveStartDesc = new global::devmgr.versioned.symbol.RawDataRetrieveStartDesc();
         global::devmgr.versioned.symbol.DqRetrieveStartDetails retrieveStartDetails1 = new global::devmgr.versioned.symbol.DqRetrieveStartDetails();
         retrieveStartDetails1.setCompress(false);
         retrieveStartDetails1.setTraceID(new global::devmgr.versioned.symbol.DqTraceID(0));
         retrieveStartDetails1.setFlushCurrent(false);
         global::devmgr.versioned.symbol.RawDataRetrieveStartDetails retrieveStartDetails2 = new global::devmgr.versioned.symbol.RawDataRetrieveStartDetails();
         retrieveStartDetails2.setRawDataTransferType(new global::devmgr.versioned.symbol.RawDataTransferType(1));
         retrieveStartDetails2.setDq(retrieveStartDetails1);
         retrieveStartDesc.setControllerRef(controllerRef);
         retrieveStartDesc.setDetails(retrieveStartDetails2);
         success = !this.sendCommand(this.m_Clients[clientIndex], 549, (global::devmgr.versioned.jrpc.XDRType) retrieveStartDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveStartResult, false) || success == 0 ? 0 : 1;
         if (null == retrieveStartResult || retrieveStartResult.getReturnCode().getValue() != 1)
            success = 0;
         return success != 0;
      }

      /// <summary>
      /// Requests chunk sequenceNumber of the DQ retrieval with command 550 and transfer type 1. It
      /// always returns the reply object, even when the send failed, so callers judge success by
      /// its return code.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.versioned.symbol.RawDataRetrieveResult continueDQRetrieve(global::devmgr.versioned.symbol.ControllerRef controllerRef, int sequenceNumber, int clientIndex)
      {
         global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult = new global::devmgr.versioned.symbol.RawDataRetrieveResult();
         global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc retrieveContinueDesc = new global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc();
         retrieveContinueDesc.setControllerRef(controllerRef);
         retrieveContinueDesc.setSequenceNumber(sequenceNumber);
         retrieveContinueDesc.setType(new global::devmgr.versioned.symbol.RawDataTransferType(1));
         this.sendCommand(this.m_Clients[clientIndex], 550, (global::devmgr.versioned.jrpc.XDRType) retrieveContinueDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveResult, false);
         return retrieveResult;
      }

      /// <summary>
      /// Starts a tray state capture retrieval for one tray on the given controller's client with
      /// command 549 and transfer type 5. It succeeds only when the send completes with return code
      /// 1.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool startTrayStateCaptureDataRetrieval(global::devmgr.versioned.symbol.Tray tray, global::devmgr.versioned.symbol.ControllerRef controllerRef, int clientIndex)
      {
         global::devmgr.versioned.symbol.RawDataRetrieveStartResult retrieveStartResult = new global::devmgr.versioned.symbol.RawDataRetrieveStartResult();
         global::devmgr.versioned.symbol.RawDataRetrieveStartDesc retrieveStartDesc = new global::devmgr.versioned.symbol.RawDataRetrieveStartDesc();
         global::devmgr.versioned.symbol.EnclosureStateCaptureRetrieveStartDetails retrieveStartDetails1 = new global::devmgr.versioned.symbol.EnclosureStateCaptureRetrieveStartDetails();
         retrieveStartDetails1.setTrayRef(tray.getTrayRef());
         global::devmgr.versioned.symbol.RawDataRetrieveStartDetails retrieveStartDetails2 = new global::devmgr.versioned.symbol.RawDataRetrieveStartDetails();
         retrieveStartDetails2.setRawDataTransferType(new global::devmgr.versioned.symbol.RawDataTransferType(5));
         retrieveStartDetails2.setEnclosureStateCapture(retrieveStartDetails1);
         retrieveStartDesc.setControllerRef(controllerRef);
         retrieveStartDesc.setDetails(retrieveStartDetails2);
         int success = this.sendCommand(this.m_Clients[clientIndex], 549, (global::devmgr.versioned.jrpc.XDRType) retrieveStartDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveStartResult, false) ? 1 : 0;
         if (null == retrieveStartResult || retrieveStartResult.getReturnCode().getValue() != 1)
            success = 0;
         return success != 0;
      }

      /// <summary>
      /// Requests chunk sequenceNumber of the tray state capture with command 550 and transfer type
      /// 5, returning the reply whatever the send's outcome.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.versioned.symbol.RawDataRetrieveResult continueTrayStateCaptureDataRetrieve(global::devmgr.versioned.symbol.ControllerRef controllerRef, int sequenceNumber, int clientIndex)
      {
         global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult = new global::devmgr.versioned.symbol.RawDataRetrieveResult();
         global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc retrieveContinueDesc = new global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc();
         retrieveContinueDesc.setControllerRef(controllerRef);
         retrieveContinueDesc.setSequenceNumber(sequenceNumber);
         retrieveContinueDesc.setType(new global::devmgr.versioned.symbol.RawDataTransferType(5));
         this.sendCommand(this.m_Clients[clientIndex], 550, (global::devmgr.versioned.jrpc.XDRType) retrieveContinueDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveResult, false);
         return retrieveResult;
      }

      /// <summary>
      /// Starts an IO statistics retrieval with command 549 and transfer type 7, with the clear
      /// flag set in the request. It succeeds only when the send completes with return code 1.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool startIOStatisticsRetrieve(global::devmgr.versioned.symbol.ControllerRef controllerRef, int clientIndex)
      {
         global::devmgr.versioned.symbol.RawDataRetrieveStartDesc retrieveStartDesc = new global::devmgr.versioned.symbol.RawDataRetrieveStartDesc();
         global::devmgr.versioned.symbol.RawDataRetrieveStartResult retrieveStartResult = new global::devmgr.versioned.symbol.RawDataRetrieveStartResult();
         global::devmgr.versioned.symbol.RawDataRetrieveStartDetails retrieveStartDetails = new global::devmgr.versioned.symbol.RawDataRetrieveStartDetails();
         retrieveStartDetails.setRawDataTransferType(new global::devmgr.versioned.symbol.RawDataTransferType(7));
         retrieveStartDetails.getIoStatistics().setClear(true);
         retrieveStartDesc.setControllerRef(controllerRef);
         retrieveStartDesc.setDetails(retrieveStartDetails);
         int success = this.sendCommand(this.m_Clients[clientIndex], 549, (global::devmgr.versioned.jrpc.XDRType) retrieveStartDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveStartResult, false) ? 1 : 0;
         if (null == retrieveStartResult || retrieveStartResult.getReturnCode().getValue() != 1)
            success = 0;
         return success != 0;
      }

      /// <summary>
      /// Requests chunk sequenceNumber of the IO statistics retrieval with command 550 and transfer
      /// type 7, returning the reply whatever the send's outcome.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.versioned.symbol.RawDataRetrieveResult continueIOStatisticsRetrieve(global::devmgr.versioned.symbol.ControllerRef controllerRef, int sequenceNumber, int clientIndex)
      {
         global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult = new global::devmgr.versioned.symbol.RawDataRetrieveResult();
         global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc retrieveContinueDesc = new global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc();
         retrieveContinueDesc.setControllerRef(controllerRef);
         retrieveContinueDesc.setSequenceNumber(sequenceNumber);
         retrieveContinueDesc.setType(new global::devmgr.versioned.symbol.RawDataTransferType(7));
         this.sendCommand(this.m_Clients[clientIndex], 550, (global::devmgr.versioned.jrpc.XDRType) retrieveContinueDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveResult, false);
         return retrieveResult;
      }

      /// <summary>
      /// Requests one chunk of debug information with command 262. Without a handle, the extent
      /// carries a new one-byte handle value; later chunks pass the handle from the first reply.
      /// The reply is decoded into the caller's debugInfoReturned.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool getControllerDebugInformation(global::devmgr.sdksupport.SYMbolClient client, global::devmgr.versioned.symbol.ControllerRef controllerRef, global::devmgr.versioned.symbol.DebugInfoHandle handle, int chunkNumber, global::devmgr.versioned.symbol.DebugInfoReturned debugInfoReturned)
      {
         global::devmgr.versioned.symbol.DebugInfoExtent debugInfoExtent = new global::devmgr.versioned.symbol.DebugInfoExtent();
         debugInfoExtent.setController(controllerRef);
         if (handle == null)
         {
            debugInfoExtent.getHandle().setValue(new byte[1]);
         }
         else
         {
            debugInfoExtent.setHandle(handle);
         }
         debugInfoExtent.setChunkNumber(chunkNumber);
         return this.sendCommand(client, 262, (global::devmgr.versioned.jrpc.XDRType) debugInfoExtent, (global::devmgr.versioned.jrpc.XDRType) debugInfoReturned, false);
      }

      /// <summary>
      /// Starts a drive error monitor log retrieval with command 549 and transfer type 8, asking
      /// for all log entries on all drives. It succeeds only when the send completes with return
      /// code 1.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual bool startDriveErrorMonitorLog(global::devmgr.versioned.symbol.ControllerRef controllerRef, int clientIndex)
      {
         global::devmgr.versioned.symbol.RawDataRetrieveStartDesc retrieveStartDesc = new global::devmgr.versioned.symbol.RawDataRetrieveStartDesc();
         global::devmgr.versioned.symbol.RawDataRetrieveStartResult retrieveStartResult = new global::devmgr.versioned.symbol.RawDataRetrieveStartResult();
         global::devmgr.versioned.symbol.RawDataRetrieveStartDetails retrieveStartDetails = new global::devmgr.versioned.symbol.RawDataRetrieveStartDetails();
         retrieveStartDetails.setRawDataTransferType(new global::devmgr.versioned.symbol.RawDataTransferType(8));
         retrieveStartDetails.getFdiDemsLog().setAllLogEntries(true);
         retrieveStartDetails.getFdiDemsLog().setAllDrives(true);
         retrieveStartDesc.setControllerRef(controllerRef);
         retrieveStartDesc.setDetails(retrieveStartDetails);
         int success = this.sendCommand(this.m_Clients[clientIndex], 549, (global::devmgr.versioned.jrpc.XDRType) retrieveStartDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveStartResult, false) ? 1 : 0;
         if (null == retrieveStartResult || retrieveStartResult.getReturnCode().getValue() != 1)
            success = 0;
         return success != 0;
      }

      /// <summary>
      /// Requests chunk sequenceNumber of that retrieval with command 550 and transfer type 8,
      /// returning the reply whatever the send's outcome.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual global::devmgr.versioned.symbol.RawDataRetrieveResult continueDriveErrorMonitorLog(global::devmgr.versioned.symbol.ControllerRef controllerRef, int sequenceNumber, int clientIndex)
      {
         global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult = new global::devmgr.versioned.symbol.RawDataRetrieveResult();
         global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc retrieveContinueDesc = new global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc();
         retrieveContinueDesc.setControllerRef(controllerRef);
         retrieveContinueDesc.setSequenceNumber(sequenceNumber);
         retrieveContinueDesc.setType(new global::devmgr.versioned.symbol.RawDataTransferType(8));
         this.sendCommand(this.m_Clients[clientIndex], 550, (global::devmgr.versioned.jrpc.XDRType) retrieveContinueDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveResult, false);
         return retrieveResult;
      }

      /// <summary>
      /// Reads the management client records from slot i1 through i2 of record group 5 with command
      /// 161 on the preferred client. It decodes each record as asupcrt's record class and returns
      /// them in array order. The result is an empty list, never null, for ASUP_UNKNOWN, for a
      /// failed or non-1 read, and when no record decodes.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [global::IKVM.Attributes.Signature("(IILdevmgr/shared/ASUPClientRecordType;)Ljava/util/List<Ldevmgr/shared/ASUPRecord;>;")]
      public virtual global::java.util.List readASUPMgmtClientRecords(int i1, int i2, global::devmgr.shared.ASUPClientRecordType asupcrt)
      {
         global::devmgr.versioned.symbol.MgmtClientRecordReadResult recordReadResult = new global::devmgr.versioned.symbol.MgmtClientRecordReadResult();
         global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
         if (asupcrt == global::devmgr.shared.ASUPClientRecordType.ASUP_UNKNOWN)
         {
            global::devmgr.trace.Trace.getComponent(66).println(global::java.util.logging.Level.WARNING, "Unknown record type : Unable to read the records from the array.", new object[0]);
            return (global::java.util.List) arrayList;
         }
         else
         {
            global::devmgr.versioned.symbol.MgmtClientRecordReadDescriptor readDescriptor = new global::devmgr.versioned.symbol.MgmtClientRecordReadDescriptor();
            global::devmgr.versioned.symbol.MgmtClientRecordId clientRecordId1 = new global::devmgr.versioned.symbol.MgmtClientRecordId();
            clientRecordId1.setGroupId(new global::devmgr.versioned.symbol.MCR_GROUP_ID(5));
            clientRecordId1.setRecordNum(i1);
            global::devmgr.versioned.symbol.MgmtClientRecordId clientRecordId2 = new global::devmgr.versioned.symbol.MgmtClientRecordId();
            clientRecordId2.setGroupId(new global::devmgr.versioned.symbol.MCR_GROUP_ID(5));
            clientRecordId2.setRecordNum(i2);
            readDescriptor.setRangeBegin(clientRecordId1);
            readDescriptor.setRangeEnd(clientRecordId2);
            int success;
            // sendCommand already handles RPCError and IOException, so this catch deals with any
            // other java.lang.Exception. It traces a warning and returns the empty list.
            try
            {
               success = this.sendCommand(this.m_PreferredClient, 161, (global::devmgr.versioned.jrpc.XDRType) readDescriptor, (global::devmgr.versioned.jrpc.XDRType) recordReadResult, false) ? 1 : 0;
            }
            catch (global::System.Exception ex)
            {
               global::java.lang.Throwable throwable = global::ikvm.runtime.Util.mapException(ex);
               if (!(throwable is global::java.lang.Exception))
                  throw;
               global::devmgr.trace.Trace.getComponent(66).println(global::java.util.logging.Level.WARNING, "Unable to get the management client records for ASUP.", new object[0]);
               return (global::java.util.List) arrayList;
            }
            // Only a completed call whose reply carries return code 1 yields records. Each
            // record's bytes are decoded into a new object of the record type's class. A record
            // that fails to decode is traced and skipped, and one that decodes into an unexpected
            // class is dropped by getASUPRecord.
            if (success != 0 && recordReadResult.getRetCode().getValue() == 1)
            {
               global::devmgr.versioned.symbol.MgmtClientRecord[] records = recordReadResult.getRecords();
               if (records.Length == 0)
                  return (global::java.util.List) arrayList;
               for (int index = 0; index < records.Length; ++index)
               {
                  global::devmgr.versioned.symbol.MgmtClientRecord mgmtClientRecord1 = records[index];
                  byte[] content = mgmtClientRecord1.getContent();
                  global::devmgr.versioned.jrpc.XDRMessageIOV xdrMessageIov = new global::devmgr.versioned.jrpc.XDRMessageIOV();
                  xdrMessageIov.addFullBuffer(content);
                  global::devmgr.versioned.jrpc.XDRType record = this.getXDRRecord(asupcrt, (global::devmgr.shared.ASUPRecord) null);
                  try
                  {
                     record.xdrDecode(new global::devmgr.versioned.jrpc.XDRInputStream(xdrMessageIov));
                     global::devmgr.shared.ASUPRecord asupRecord = this.getASUPRecord(asupcrt, record);
                     if (null != asupRecord)
                        arrayList.add((object) asupRecord);
                  }
                  catch (global::devmgr.versioned.jrpc.RPCError rpcError)
                  {
                     global::devmgr.trace.Trace.getComponent(127).println(global::java.util.logging.Level.WARNING, "RPCError: Unable to decode the XDR message: " + rpcError.getMessage(), new object[0]);
                  }
               }
            }
         }
         return (global::java.util.List) arrayList;
      }

      /// <summary>
      /// Encodes the record as its SA record class and writes it to its own slot in record group 5
      /// with command 559 on the preferred client. ASUP_UNKNOWN and encoding errors are traced and
      /// nothing is written. The outcome of the write is never reported to the caller.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual void writeASUPMgmtClientRecord(global::devmgr.shared.ASUPRecord asupr)
      {
         if (asupr.getRecordType() == global::devmgr.shared.ASUPClientRecordType.ASUP_UNKNOWN)
         {
            global::devmgr.trace.Trace.getComponent(66).println(global::java.util.logging.Level.WARNING, "Unknown record type : Unable to write the record to the array.", new object[0]);
         }
         else
         {
            global::devmgr.versioned.symbol.MgmtClientRecordWriteDescriptor writeDescriptor = new global::devmgr.versioned.symbol.MgmtClientRecordWriteDescriptor();
            global::devmgr.versioned.symbol.MgmtClientRecord mgmtClientRecord = new global::devmgr.versioned.symbol.MgmtClientRecord();
            global::devmgr.versioned.symbol.MgmtClientRecordId clientRecordId = new global::devmgr.versioned.symbol.MgmtClientRecordId();
            clientRecordId.setGroupId(new global::devmgr.versioned.symbol.MCR_GROUP_ID(5));
            clientRecordId.setRecordNum(asupr.getSlotNumber());
            mgmtClientRecord.setId(clientRecordId);
            global::devmgr.versioned.jrpc.XDRType record = this.getXDRRecord(asupr.getRecordType(), asupr);
            global::devmgr.versioned.jrpc.XDROutputStream xdrOutputStream = new global::devmgr.versioned.jrpc.XDROutputStream();
            try
            {
               record.xdrEncode(xdrOutputStream);
            }
            catch (global::devmgr.versioned.jrpc.RPCError)
            {
               global::devmgr.trace.Trace.getComponent(66).println(global::java.util.logging.Level.WARNING, "RPCError: Unable to encode the XDR message.", new object[0]);
               return;
            }
            global::devmgr.versioned.jrpc.XDRMessageIOV message = xdrOutputStream.getMessage();
            byte[] content;
            // The contiguous buffer can be longer than the message, so only getMessageSize bytes
            // are copied. A 64-byte buffer holding a 20-byte message gives 20 bytes of content. An
            // empty message writes zero-length content.
            if (message.getMessageSize() > 0)
            {
               byte[] buffer = message.getContiguousBuffer();
               if (buffer.Length > message.getMessageSize())
               {
                  content = new byte[message.getMessageSize()];
                  global::java.lang.System.arraycopy((object) buffer, 0, (object) content, 0, message.getMessageSize());
               }
               else
                  content = buffer;
            }
            else
               content = new byte[0];
            mgmtClientRecord.setContent(content);
            global::devmgr.versioned.symbol.MgmtClientRecord[] mgmtClientRecordArray = new global::devmgr.versioned.symbol.MgmtClientRecord[1];
            mgmtClientRecordArray[0] = mgmtClientRecord;
            writeDescriptor.setRecords(mgmtClientRecordArray);
            try
            {
               this.sendCommand(this.m_PreferredClient, 559, (global::devmgr.versioned.jrpc.XDRType) writeDescriptor, (global::devmgr.versioned.jrpc.XDRType) new global::devmgr.versioned.symbol.ReturnCode(), false);
            }
            catch (global::System.Exception ex)
            {
               global::java.lang.Throwable throwable = global::ikvm.runtime.Util.mapException(ex);
               if (!(throwable is global::java.lang.Exception))
                  throw;
               global::devmgr.trace.Trace.getComponent(66).println(global::java.util.logging.Level.WARNING, "Unable to write the management client records for ASUP group.", new object[0]);
            }
         }
      }

      /// <summary>
      /// Picks the XDR object used to encode or decode a record of recordType. For the descriptor
      /// type (map value 1) and the two sequence types (2 and 3), a null record yields a new
      /// default object, an SA-class record is used as is, and a base-class record is wrapped in
      /// the SA class. Any other combination yields null. An object that is not an XDRType raises
      /// IncompatibleClassChangeError.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.versioned.jrpc.XDRType getXDRRecord(global::devmgr.shared.ASUPClientRecordType recordType, global::devmgr.shared.ASUPRecord record)
      {
         global::devmgr.shared.ASUPRecord asupRecord = (global::devmgr.shared.ASUPRecord) null;
         switch (global::devmgr.sdksupport.GatherSupportData.SwitchMap.recordTypeMap[recordType.ordinal()])
         {
            case 1:
               if (record == null)
                  asupRecord = (global::devmgr.shared.ASUPRecord) global::devmgr.sdksupport.SAASUPRecordDescriptor.getInstance();
               else if (record is global::devmgr.sdksupport.SAASUPRecordDescriptor)
                  asupRecord = record;
               else if (record is global::devmgr.shared.ASUPRecordDescriptor)
                  asupRecord = (global::devmgr.shared.ASUPRecord) new global::devmgr.sdksupport.SAASUPRecordDescriptor((global::devmgr.shared.ASUPRecordDescriptor) record);
               break;
            case 2:
            case 3:
               if (record == null)
                  asupRecord = (global::devmgr.shared.ASUPRecord) new global::devmgr.sdksupport.SAASUPSequenceNumberRecord();
               else if (record is global::devmgr.sdksupport.SAASUPSequenceNumberRecord)
                  asupRecord = record;
               else if (record is global::devmgr.shared.ASUPSequenceNumberRecord)
                  asupRecord = (global::devmgr.shared.ASUPRecord) new global::devmgr.sdksupport.SAASUPSequenceNumberRecord((global::devmgr.shared.ASUPSequenceNumberRecord) record);
               break;
         }
         object obj = (object) asupRecord;
         global::devmgr.versioned.jrpc.XDRType xdrType = obj as global::devmgr.versioned.jrpc.XDRType;
         if (!(obj is global::devmgr.versioned.jrpc.XDRType) && obj != null)
            throw new global::java.lang.IncompatibleClassChangeError();
         else
            return xdrType;
      }

      /// <summary>
      /// Returns the decoded object as an ASUPRecord only when it is the SA class expected for
      /// recordType, and null otherwise. readASUPMgmtClientRecords relies on this to drop
      /// unexpected records.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.shared.ASUPRecord getASUPRecord(global::devmgr.shared.ASUPClientRecordType recordType, global::devmgr.versioned.jrpc.XDRType xdrRecord)
      {
         global::devmgr.shared.ASUPRecord asupRecord = (global::devmgr.shared.ASUPRecord) null;
         switch (global::devmgr.sdksupport.GatherSupportData.SwitchMap.recordTypeMap[recordType.ordinal()])
         {
            case 1:
               if (xdrRecord is global::devmgr.sdksupport.SAASUPRecordDescriptor)
                  asupRecord = (global::devmgr.shared.ASUPRecord) xdrRecord;
               break;
            case 2:
            case 3:
               if (xdrRecord is global::devmgr.sdksupport.SAASUPSequenceNumberRecord)
                  asupRecord = (global::devmgr.shared.ASUPRecord) xdrRecord;
               break;
         }
         return asupRecord;
      }

      /// <summary>
      /// Sends command 674 on the preferred client for the given objects and counter group type.
      /// The outcome is not checked, so a failure here does not fail the calling item.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private void getStatisticsBundle(global::devmgr.versioned.symbol.ObjectReference[] objectReferences, int groupType)
      {
         global::devmgr.versioned.symbol.CumulativeStatisticsListDescriptor statisticsListDescriptor = new global::devmgr.versioned.symbol.CumulativeStatisticsListDescriptor();
         global::devmgr.versioned.symbol.CumulativeStatisticsBundleListReturned statisticsBundleListReturned = new global::devmgr.versioned.symbol.CumulativeStatisticsBundleListReturned();
         statisticsListDescriptor.setGroupType(new global::devmgr.versioned.symbol.CounterGroupType(groupType));
         statisticsListDescriptor.setObjectRef(objectReferences);
         this.sendCommand(this.m_PreferredClient, 674, (global::devmgr.versioned.jrpc.XDRType) statisticsListDescriptor, (global::devmgr.versioned.jrpc.XDRType) statisticsBundleListReturned, false);
      }

      /// <summary>
      /// Starts a drive performance retrieval with command 549, transfer type 9 and default history
      /// details. It succeeds only when the send completes with return code 1.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual bool startDrivePerformanceRetrieve(global::devmgr.versioned.symbol.ControllerRef controllerRef, int clientIndex)
      {
         global::devmgr.versioned.symbol.RawDataRetrieveStartDesc retrieveStartDesc = new global::devmgr.versioned.symbol.RawDataRetrieveStartDesc();
         global::devmgr.versioned.symbol.RawDataRetrieveStartResult retrieveStartResult = new global::devmgr.versioned.symbol.RawDataRetrieveStartResult();
         global::devmgr.versioned.symbol.RawDataRetrieveStartDetails retrieveStartDetails = new global::devmgr.versioned.symbol.RawDataRetrieveStartDetails();
         retrieveStartDetails.setRawDataTransferType(new global::devmgr.versioned.symbol.RawDataTransferType(9));
         retrieveStartDetails.setDrivePerformanceHistory(new global::devmgr.versioned.symbol.DrivePerformanceHistoryRetrieveStartDetails());
         retrieveStartDesc.setControllerRef(controllerRef);
         retrieveStartDesc.setDetails(retrieveStartDetails);
         int success = this.sendCommand(this.m_Clients[clientIndex], 549, (global::devmgr.versioned.jrpc.XDRType) retrieveStartDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveStartResult, false) ? 1 : 0;
         if (null == retrieveStartResult || retrieveStartResult.getReturnCode().getValue() != 1)
            success = 0;
         return success != 0;
      }

      /// <summary>
      /// Requests chunk sequenceNumber of that retrieval with command 550 and transfer type 9,
      /// returning the reply whatever the send's outcome.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual global::devmgr.versioned.symbol.RawDataRetrieveResult continueDrivePerformanceRetrieve(global::devmgr.versioned.symbol.ControllerRef controllerRef, int sequenceNumber, int clientIndex)
      {
         global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult = new global::devmgr.versioned.symbol.RawDataRetrieveResult();
         global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc retrieveContinueDesc = new global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc();
         retrieveContinueDesc.setControllerRef(controllerRef);
         retrieveContinueDesc.setSequenceNumber(sequenceNumber);
         retrieveContinueDesc.setType(new global::devmgr.versioned.symbol.RawDataTransferType(9));
         this.sendCommand(this.m_Clients[clientIndex], 550, (global::devmgr.versioned.jrpc.XDRType) retrieveContinueDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveResult, false);
         return retrieveResult;
      }

      /// <summary>
      /// Starts a raw data retrieval with the given details on one controller, then requests chunks
      /// 0, 1, 2 and so on with the same transfer type until a reply marks the last chunk. It
      /// returns false at the first reply whose code is not 1. The writer's controller is set after
      /// the start request and before the first chunk.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool collectRawData(global::devmgr.versioned.symbol.RawDataRetrieveStartDetails startDetails, int clientIndex)
      {
         if (!this.startRawDataRetrieval(startDetails, clientIndex))
            return false;
         int sequenceNumber = 0;
         this.m_Writer.setcontrollerRef(this.m_ControllerPaths[clientIndex].getControllerRef());
         global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult;
         do
         {
            retrieveResult = this.continueRawDataRetrieval(sequenceNumber, startDetails.getRawDataTransferType().getValue(), clientIndex);
            if (retrieveResult.getReturnCode().getValue() != 1)
               return false;
            ++sequenceNumber;
         }
         while (!retrieveResult.getInfo().getLastChunk());
         return true;
      }

      /// <summary>
      /// Starts a retrieval with command 549 on the given controller's client and judges success
      /// only by the reply's return code being 1.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private bool startRawDataRetrieval(global::devmgr.versioned.symbol.RawDataRetrieveStartDetails startDetails, int clientIndex)
      {
         global::devmgr.versioned.symbol.RawDataRetrieveStartDesc retrieveStartDesc = new global::devmgr.versioned.symbol.RawDataRetrieveStartDesc();
         retrieveStartDesc.setControllerRef(this.m_ControllerPaths[clientIndex].getControllerRef());
         retrieveStartDesc.setDetails(startDetails);
         global::devmgr.versioned.symbol.RawDataRetrieveStartResult retrieveStartResult = new global::devmgr.versioned.symbol.RawDataRetrieveStartResult();
         this.sendCommand(this.m_Clients[clientIndex], 549, (global::devmgr.versioned.jrpc.XDRType) retrieveStartDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveStartResult, false);
         return retrieveStartResult.getReturnCode().getValue() == 1;
      }

      /// <summary>
      /// Requests chunk sequenceNumber with command 550 for the given transfer type and returns the
      /// reply whatever the send's outcome.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private global::devmgr.versioned.symbol.RawDataRetrieveResult continueRawDataRetrieval(int sequenceNumber, int transferType, int clientIndex)
      {
         global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc retrieveContinueDesc = new global::devmgr.versioned.symbol.RawDataRetrieveContinueDesc();
         retrieveContinueDesc.setControllerRef(this.m_ControllerPaths[clientIndex].getControllerRef());
         retrieveContinueDesc.setSequenceNumber(sequenceNumber);
         retrieveContinueDesc.getType().setValue(transferType);
         global::devmgr.versioned.symbol.RawDataRetrieveResult retrieveResult = new global::devmgr.versioned.symbol.RawDataRetrieveResult();
         this.sendCommand(this.m_Clients[clientIndex], 550, (global::devmgr.versioned.jrpc.XDRType) retrieveContinueDesc, (global::devmgr.versioned.jrpc.XDRType) retrieveResult, false);
         return retrieveResult;
      }

      /// <summary>
      /// Starts every reference field empty, with a blank password and reason, and creates the
      /// listener vector. Listeners can be added before the first collectSupportBundle call.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public GatherSupportData()
      {
         this.m_ControllerPaths = (global::devmgr.sdksupport.AccessibleControllerPath[]) null;
         this.m_Clients = (global::devmgr.sdksupport.SYMbolClient[]) null;
         this.m_PreferredClient = (global::devmgr.sdksupport.SYMbolClient) null;
         this.m_Writer = (global::devmgr.sdksupport.SupportDataWriter) null;
         this.m_ProgressListener = (global::java.util.Vector) null;
         this.m_Said = (global::devmgr.versioned.symbol.SAIdentifier) null;
         this.m_LastBundle = (global::devmgr.versioned.symbol.ObjectBundle) null;
         this.m_ArrayPassword = "";
         this.m_LastErrorString = "";
         this.m_MgmtClassVersion = (string) null;
         this.m_SALabel = (string) null;
         this.m_PercentCompleted = 0.0;
         this.m_PercentDelta = 0.0;
         this.RET_ERR_XML = -1;
         this.RET_OK = 1;
         this.DEFAULT_LOCK_KEY = 1;
         this.DEFAULT_LOCK_TIME = 180;
         this.DEFAULT_XID = 12345;
         this.m_ProgressListener = new global::java.util.Vector();
      }

      /// <summary>
      /// Adds a listener; the same listener added twice is called twice for each step.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual void addProgressListener(global::devmgr.sdksupport.GatherSupportProgressListener gspl)
      {
         this.m_ProgressListener.add((object) gspl);
      }

      /// <summary>
      /// Removes one occurrence of the listener, if present.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual void removeProgressListener(global::devmgr.sdksupport.GatherSupportProgressListener gspl)
      {
         this.m_ProgressListener.remove((object) gspl);
      }

      /// <summary>
      /// Builds ITEMS, then derives NUMBER_OF_CALLS (37) and PERCENT_DELTA (about 2.7027) from its
      /// length, so ITEMS must be assigned first.
      /// </summary>
      static GatherSupportData()
      {
         global::devmgr.sdksupport.GatherSupportData.ITEMS = new string[]
         {
            "Reserve",
            "Object Bundle",
            "Product Capability",
            "System Attribute Defaults",
            "Controller Time",
            "Hot Spare coverage list",
            "Unlabelled host ports",
            "Drive channel statistics",
            "Major event log",
            "Read link status data",
            "Recovery Failure List",
            "Persistent registrations",
            "Drive diagnostics",
            "Unreadable sectors database",
            "Sas error statistics",
            "Tray log",
            "Iscsi sessions",
            "Iscsi statistics",
            "Controller Host Interfaces",
            "Repository utilization",
            "NVSRAM data",
            "Volume performance",
            "Soc Statistics",
            "Controller Debug Information",
            "ESM State Capture",
            "IB Statistics",
            "DQ Trace",
            "DPL Core Dump Information",
            "PiT Group Repository Utilization",
            "PiT View Repository Utilization",
            "Thin Volumes Utilization",
            "IO Statistics",
            "Failed Repository Analysis",
            "Flash Cache Analytics",
            "Asynchronous Mirror Repository Utilization",
            "Tray State Capture",
            "Release"
         };
         global::devmgr.sdksupport.GatherSupportData.NUMBER_OF_CALLS = global::devmgr.sdksupport.GatherSupportData.ITEMS.Length;
         global::devmgr.sdksupport.GatherSupportData.PERCENT_DELTA = 100.0 / global::devmgr.sdksupport.GatherSupportData.NUMBER_OF_CALLS;
      }

      /// <summary>
      /// Maps enum ordinals to the case numbers used by the switches in getXDRRecord,
      /// getASUPRecord, collectBasicBundle, canCollectBasicSupportDataItem,
      /// canCollectSupportDataItem and collectOneItemForSubset. Constants with no entry keep slot
      /// value 0, which matches none of those cases except a default branch.
      /// </summary>
      internal sealed class SwitchMap : global::java.lang.Object
      {
         /// <summary>
         /// subsetItemMap gives CSBSubsetItemID values 1 to 24, basicItemMap gives CSBBasicItems
         /// values 1 to 14, and recordTypeMap gives ASUPClientRecordType values 1 to 3.
         /// </summary>
         internal static int[] subsetItemMap;
         internal static int[] basicItemMap;
         internal static int[] recordTypeMap;

         static SwitchMap()
         {
            // Each entry is set in its own try, so a NoSuchFieldError for one constant leaves only
            // that slot at 0 and the rest of the table is still filled.
            recordTypeMap = new int[global::devmgr.shared.ASUPClientRecordType.values().Length];
            try { recordTypeMap[global::devmgr.shared.ASUPClientRecordType.ASUP_RECORD_DESCRIPTOR.ordinal()] = 1; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { recordTypeMap[global::devmgr.shared.ASUPClientRecordType.ASUP_MEL_SEQUENCE.ordinal()] = 2; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { recordTypeMap[global::devmgr.shared.ASUPClientRecordType.ASUP_MESSAGE_SEQUENCE.ordinal()] = 3; }
            catch (global::java.lang.NoSuchFieldError) { }

            basicItemMap = new int[global::devmgr.sdksupport.CSBBasicItems.values().Length];
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_OBJECT_BUNDLE.ordinal()] = 1; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_PRODUCT_CAPABILITY.ordinal()] = 2; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_SYSTEM_ATTRIBUTE_DEFAULTS.ordinal()] = 3; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_CTRL_TIME.ordinal()] = 4; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_HOT_SPARE_COVERAGE.ordinal()] = 5; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_UNLABELLED_HOST_PORT.ordinal()] = 6; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_DRIVE_CHANNEL_STATS.ordinal()] = 7; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_CTRL_HOSTIF.ordinal()] = 8; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_REPOSITORY_UTILIZATION.ordinal()] = 9; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_PIT_GROUP_REPOSITORY_UTILIZATION.ordinal()] = 10; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_PIT_VIEW_REPOSITORY_UTILIZATION.ordinal()] = 11; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_THIN_VOLUME_UTILIZATION.ordinal()] = 12; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_FLASH_CACHE_ANALYTICS.ordinal()] = 13; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { basicItemMap[global::devmgr.sdksupport.CSBBasicItems.BASIC_CSB_MIRROR_REPOSITORY_UTILIZATION.ordinal()] = 14; }
            catch (global::java.lang.NoSuchFieldError) { }

            subsetItemMap = new int[global::devmgr.shared.CSBSubsetItemID.values().Length];
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.IB_STATISTICS.ordinal()] = 1; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.CONTROLLER_STATE_CAPTURE.ordinal()] = 2; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.ESM_STATE_CAPTURE.ordinal()] = 3; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.FAILED_REPOSITORY_ANALYSIS.ordinal()] = 4; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.MAJOR_EVENT_LOG_PARTIAL.ordinal()] = 5; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.MAJOR_EVENT_LOG.ordinal()] = 6; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.NVSRAM_DATA.ordinal()] = 7; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.RECOVERY_GURU_PROCEDURES.ordinal()] = 8; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.DQ_TRACE.ordinal()] = 9; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.IO_PATH_STATISTICS.ordinal()] = 10; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.CUMULATIVE_PERF_STATISTICS.ordinal()] = 11; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.UNREADABLE_SECTORS.ordinal()] = 12; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.DPL_CORE_DUMP_INFO.ordinal()] = 13; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.READ_LINK_STATUS.ordinal()] = 14; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.SAS_PHY_ERROR_LOGS.ordinal()] = 15; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.SOC_STATISTICS.ordinal()] = 16; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.ISCSI_STATISTICS.ordinal()] = 17; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.ISCSI_SESSIONS_CONNECTIONS.ordinal()] = 18; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.PERSISTENT_REGISTRATIONS.ordinal()] = 19; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.DEMS_LOGS.ordinal()] = 20; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.ENCLOSURE_EVENT_LOG.ordinal()] = 21; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.DRIVE_PERFORMANCE_LOGS.ordinal()] = 22; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.IOC_DUMP_LOGS.ordinal()] = 23; }
            catch (global::java.lang.NoSuchFieldError) { }
            try { subsetItemMap[global::devmgr.shared.CSBSubsetItemID.IOC_DUMP_INFO.ordinal()] = 24; }
            catch (global::java.lang.NoSuchFieldError) { }
         }

         private SwitchMap()
         {
         }
      }

      /// <summary>
      /// Fallback that runs a fixed list of text commands, plus per-volume commands, on every
      /// controller through the outer instance's exeShellCommand. Callers create a new instance
      /// each time, so the list is built from the current m_LastBundle.
      /// </summary>
      [global::IKVM.Attributes.SourceFile((string) null)]
      [global::IKVM.Attributes.InnerClass((string) null, global::IKVM.Attributes.Modifiers.Private)]
      internal sealed class StateCapture : global::java.lang.Object
      {
         /// <summary>
         /// Outer instance whose paths, clients, writer and object bundle this class reads.
         /// </summary>
         internal GatherSupportData m_Outer;
         [global::IKVM.Attributes.Signature("Ljava/util/Vector<Ljava/lang/String;>;")]
         internal global::java.util.Vector m_CmdList;
         [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
         private string[] CMD_LIST_1;
         [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
         private string[] CMD_LIST_2;
         [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
         private string[] SAS_CMD_LIST;

         [MethodImpl(MethodImplOptions.NoInlining)]
         internal StateCapture(GatherSupportData outer)
         {
            this.m_Outer = outer;
            this.m_CmdList = new global::java.util.Vector();
            // CMD_LIST_1 is sent first, CMD_LIST_2 after the per-volume commands, and SAS_CMD_LIST
            // last, and only when lookForSASInterface finds a type-4 drive interface.
            this.CMD_LIST_1 = new string[5]
            {
               "moduleList,1",
               "arrayPrintSummary",
               "ARRAY_PRINT_SUMMARY_DESCRIPTION",
               "cfgUnitList",
               "CFG_UNIT_LIST_DESCRIPTION"
            };
            this.CMD_LIST_2 = new string[21]
            {
               "ghsList",
               "printBatteryAge",
               "cfgPhyList",
               "spmShowMaps",
               "spmShow",
               "getObjectGraph_MT,1",
               "getObjectGraph_MT,4",
               "getObjectGraph_MT,8",
               "ccmStateAnalyze,8",
               "dqflush",
               "ionShow,99",
               "showEnclosures",
               "showEnclosuresPage81",
               "fcDump",
               "fcAll",
               "hddDump",
               "netCfgShow",
               "dqprint,\"tail=5000\"",
               "dqlist",
               "socShow",
               "showSdStatus"
            };
            this.SAS_CMD_LIST = new string[13]
            {
               "fbiShow",
               "sasShowChannels",
               "sasShowDevices",
               "sasShowCmdBuffers,0",
               "sasShowCmdBuffers,1",
               "sasShowHosts",
               "sasShowEnclosures",
               "ssmDisableDebugLocking",
               "ssmShowTree,2",
               "ssmShowTree,3",
               "ssmShowEncl,100",
               "ssmDumpEncl,100",
               "discreteLineTableShow"
            };
         }

         /// <summary>
         /// Builds the command list if it is empty, then sends every command, in list order, to
         /// each controller in path order, with the writer's controller set first. The result
         /// reflects the send of the last command to the last controller.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
         public bool collectStateCapture()
         {
            int success = 0;
            if (this.m_CmdList.size() == 0)
               this.buildCmdList();
            for (int index = 0; index < this.m_Outer.m_ControllerPaths.Length; ++index)
            {
               this.m_Outer.m_Writer.setcontrollerRef(this.m_Outer.m_ControllerPaths[index].getControllerRef());
               global::java.util.Enumeration enumeration = this.m_CmdList.elements();
               while (enumeration.hasMoreElements())
               {
                  string command = (string) enumeration.nextElement();
                  success = this.m_Outer.exeShellCommand(this.m_Outer.m_Clients[index], command) ? 1 : 0;
               }
            }
            return success != 0;
         }

         /// <summary>
         /// Builds the list in this order: the 5 CMD_LIST_1 entries, "vdShow,&lt;handle&gt;" for
         /// each volume, "cfgUnit,&lt;handle&gt;" for each volume, the 21 CMD_LIST_2 entries, and
         /// the 13 SAS entries when a SAS interface is found. Three volumes and no SAS interface
         /// give 5 + 3 + 3 + 21 = 32 commands, or 45 with the SAS entries.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
         private void buildCmdList()
         {
            int length = this.CMD_LIST_1.Length;
            object[] arguments = new object[1];
            // A new vector with initial capacity CMD_LIST_1.Length and growth step 1 replaces the
            // empty one created in the constructor.
            this.m_CmdList = new global::java.util.Vector(length, 1);
            for (int index = 0; index < length; ++index)
               this.m_CmdList.addElement((object) this.CMD_LIST_1[index]);
            global::devmgr.versioned.symbol.Volume[] volume = this.m_Outer.m_LastBundle.getVolume();
            int length1 = volume.Length;
            for (int index = 0; index < length1; ++index)
            {
               arguments[0] = (object) global::java.lang.Integer.toString(volume[index].getVolumeHandle());
               this.m_CmdList.addElement((object) ("vdShow," + arguments[0]));
            }
            global::devmgr.versioned.symbol.Volume[] volumeArray = this.m_Outer.m_LastBundle.getVolume();
            int length2 = volumeArray.Length;
            for (int index = 0; index < length2; ++index)
            {
               arguments[0] = (object) global::java.lang.Integer.toString(volumeArray[index].getVolumeHandle());
               this.m_CmdList.addElement((object) ("cfgUnit," + arguments[0]));
            }
            length = this.CMD_LIST_2.Length;
            for (int index = 0; index < length; ++index)
               this.m_CmdList.addElement((object) this.CMD_LIST_2[index]);
            int hasSasInterface = this.lookForSASInterface() ? 1 : 0;
            if (hasSasInterface == 0)
               return;
            length = this.SAS_CMD_LIST.Length;
            for (int index = 0; index < length; ++index)
               this.m_CmdList.addElement((object) this.SAS_CMD_LIST[index]);
         }

         /// <summary>
         /// Looks only at the drive interfaces of the first controller in m_LastBundle and reports
         /// true at the first interface whose type value is 4.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
         private bool lookForSASInterface()
         {
            global::devmgr.versioned.symbol.Controller[] controller = this.m_Outer.m_LastBundle.getController();
            global::devmgr.versioned.symbol.IOInterfaceTypeData[] driveInterfaces = controller[0].getDriveInterfaces();
            for (int index = 0; index < driveInterfaces.Length; ++index)
            {
               if (driveInterfaces[index].getInterfaceType().getValue() == 4)
                  return true;
            }
            return false;
         }
      }
   }
}
