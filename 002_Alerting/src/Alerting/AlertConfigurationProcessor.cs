using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alerting.Entity;
using StorageTypeLibrary.Units;
using Utilities.Database;
using Logger;

namespace Alerting.Alerting
{
  /// <summary>
  /// used to process non-optimal alerts.
  /// </summary>
  public abstract class AlertConfigurationProcessor
  {
    #region Statics/Constants
    protected static Logger.ILogger Logger = GeneralEventLogger.getDefaultLogger();

    /// <summary>
    /// Slack so an alert due within the next 10 seconds is sent on this pass rather than waiting a
    /// full interval.
    /// </summary>
    private static readonly TimeSpan WIGGLE_TIME = new TimeSpan(0, 0, 10);
    #endregion Statics/Constants


    #region Member Variables
    private List<AlertData> _AllKnownAlerts;
    private Dictionary<WWN, AlertsData> _CurrentStatusMap;
    #endregion Member Variables

    #region Constructors

    protected AlertConfigurationProcessor(NonOptimalAlertConfiguration alertConfig)
    {
      AlertConfiguration = alertConfig;
    }

    #endregion Constructors

    #region Properties
    /// <summary>
    /// The Alert Configuration we are processing
    /// </summary>
    protected NonOptimalAlertConfiguration AlertConfiguration { get; private set; }

    /// <summary>
    /// Seeded once from the configuration's initial active alerts, keeping only items this
    /// processor handles, grouped by object WWN.
    /// </summary>
    protected Dictionary<WWN, AlertsData> KnownAlerts
    {
      get {
        if (_CurrentStatusMap == null) {
          _CurrentStatusMap = new Dictionary<WWN, AlertsData>();
          foreach (var item in AlertConfiguration.InitialActiveAlerts) {
            if (IsAlertItem(item)) {
              if (!_CurrentStatusMap.ContainsKey(item.ObjectWWN)) {
                _CurrentStatusMap[item.ObjectWWN] = new AlertsData();
              }
              _CurrentStatusMap[item.ObjectWWN].Add(new AlertData(item, null));
            }
          }
        }
        return _CurrentStatusMap;
      }
    }

    /// <summary>
    /// Flattened snapshot taken on first read; items added to KnownAlerts after that are not
    /// included.
    /// </summary>
    private List<AlertData> AllKnownAlerts
    {
      get {
        if (_AllKnownAlerts == null) {
          _AllKnownAlerts = new List<AlertData>();
          foreach (var alertsData in KnownAlerts.Values) {
            _AllKnownAlerts.AddRange(alertsData.Alerts);
          }
        }
        return _AllKnownAlerts;
      }
    }
    #endregion Properties


    /// <summary>
    /// build the notifications to send 
    /// </summary>
    public List<StandardAlertNotification> Process(SqlConnection sqlConnection)
    {
      try
      {
        // A failure while searching is logged and the stored alerts are still processed.
        LookForAlerts();
      }
      catch(Exception ex)
      {
        Logger.Error(ex, "While looking for alerts, an error occurred: {0}", ex.Message);
      }
      var items = new List<StandardAlertNotification>();
      // Changed and cleared alerts run before new ones; the update pass then skips anything
      // processed, cleared or changed.
      items.AddRange(ProcessChangedStatusAlerts(sqlConnection));
      items.AddRange(ProcessClearedAlerts(sqlConnection));
      items.AddRange(ProcessNewAlerts(sqlConnection));
      items.AddRange(ProcessUpdateOnExistingAlerts(sqlConnection));
      return items;
    }

    /// <summary>
    /// look at a result set and see if there are things to be alerted on
    /// </summary>
    protected abstract void LookForAlerts();
    /// <summary>
    /// create an AlertNotification object when the status of an alert changes.
    /// </summary>
    /// <param name="newItem">the current alert item (contains the previous alert as well)</param>
    /// <returns>A notification; null if none</returns>
    protected abstract StandardAlertNotification CreateChangedNotification( AlertData newItem );

    /// <summary>
    /// create an AlertNotification object when a new alertable event occurs
    /// </summary>
    /// <param name="newItem">the current alert item</param>
    /// <returns>A notification; null if none</returns>
    protected abstract StandardAlertNotification CreateNewNotification( AlertData newItem );
    /// <summary>
    /// create an AlertNotification object when an already generated alert gets updated
    /// </summary>
    /// <param name="alertItem"></param>
    /// <returns>A notification; null if none</returns>
    protected abstract StandardAlertNotification CreateUpdateNotification( AlertData alertItem );
    /// <summary>
    /// is the item supplied of the correct type for this AlertConfiguration?
    /// Used when some types of alerts share a common base type. 
    /// </summary>
    /// <param name="item">the item to compare</param>
    /// <returns>true if its a match; false otherwise</returns>
    protected abstract bool IsAlertItem( AlertHistoryItem item );

    /// <summary>
    /// Add a normalized AlertItem to our internal mapping
    /// </summary>
    /// <param name="objectWWN"></param>
    /// <param name="itemData"></param>
    protected void AddAlertDataItem( WWN objectWWN, AlertData itemData )
    {
      AlertsData items = null;
      if (KnownAlerts.ContainsKey(objectWWN)) {
        items = KnownAlerts[objectWWN];
      }
      else {
        items = new AlertsData();
        KnownAlerts[objectWWN] = items;
      }
      items.Add(itemData);
    }

    /// <summary>
    /// build for events that have changed status
    /// </summary>
    /// <param name="sqlConnection"></param>
    /// <returns></returns>
    protected List<StandardAlertNotification> ProcessChangedStatusAlerts( SqlConnection sqlConnection )
    {
      List<AlertData> processingList = AllKnownAlerts.FindAll(alert => alert.ChangedStatus);
      var items = new List<StandardAlertNotification>();

      //  go through all alerts whose status changed, update them and build a notification for each.
      foreach (var alertItem in processingList) {
        AlertHistoryItem alert = alertItem.Alert;
        alertItem.Alert.DoUpdate(sqlConnection);
        items.Add(CreateChangedNotification(alertItem));

      }
      return items;
    }

    protected List<StandardAlertNotification> ProcessClearedAlerts( SqlConnection sqlConnection )
    {
      // Cleared alerts get an end time and are saved when history is kept, otherwise deleted; no
      // notification is produced.
      List<AlertData> processingList = AllKnownAlerts.FindAll(alertItem => alertItem.NeedsCleared);
      var items = new List<StandardAlertNotification>();

      //  go through all cleared alerts and get what we need from them.
      foreach (var alertItem in processingList) {
        AlertHistoryItem alert = alertItem.Alert;
        if( AlertConfiguration.SaveAlertHistory )
        {
          alert.UpdateAlertEnd(DateTime.Now);
          alert.DoUpdate(sqlConnection);
        }else{
          alert.DoDelete(sqlConnection);
        }
      }
      return items;
    }
    /// <summary>
    /// build for any new events
    /// </summary>
    /// <param name="sqlConnection"></param>
    /// <returns></returns>
    protected List<StandardAlertNotification> ProcessNewAlerts( SqlConnection sqlConnection )
    {
      List<AlertData> processingList =
        AllKnownAlerts.FindAll(alert => alert.Alert.DatabaseStatus == DatabaseItemStatus.NEW);
      var items = new List<StandardAlertNotification>();
      foreach (var alert in processingList) {
        AlertHistoryItem alertHistoryItem = alert.Alert;
        // Send time is stamped before the notification is built and the row created, so the stored
        // row holds it.
        alertHistoryItem.UpdateLastSent( DateTime.Now );
        items.Add(CreateNewNotification(alert));

        alertHistoryItem.DoCreate(sqlConnection);
        // Marks the item so the ongoing-alert pass does not send it again in the same run.
        alert.Processed = true;
      }
      return items;
    }

    /// <summary>
    /// build for events that are continuing. This means time based events.
    /// </summary>
    protected List<StandardAlertNotification> ProcessUpdateOnExistingAlerts( SqlConnection sqlConnection )
    {
      // get ones that just need to be updated
      var time = DateTime.Now;
      var notifications = new List<StandardAlertNotification>();
      foreach (var alert in AllKnownAlerts) {
        if (alert.Processed || alert.NeedsCleared || alert.ChangedStatus) {
          continue;
        }
        AlertHistoryItem alertHistoryItem = alert.Alert;
        // Example: last sent 10:00, interval 1 hour, now 10:59:55 gives 11:00 < 11:00:05, so it is
        // sent.
        DateTime nextAlertTime = alertHistoryItem.LastSent.Add(AlertConfiguration.TimeBetweenAlerts);
        var deliver = nextAlertTime < time + WIGGLE_TIME;
        Logger.Debug(deliver ? "Next delivery time is {0} for {1}. Alert WILL be delivered" : "Next delivery time is {0} for {1}. Alert WILL NOT be delivered",
                     nextAlertTime, alertHistoryItem.ObjectIdentifier.ToString());
        if (deliver)
        {
          alertHistoryItem.UpdateLastSent( DateTime.Now );
          alertHistoryItem.DoUpdate(sqlConnection);
          notifications.Add(CreateUpdateNotification(alert));
        }
      }
      return notifications;
    }
  }
}
