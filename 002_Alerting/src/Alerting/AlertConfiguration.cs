/*
 * Describes one SQL Server Agent alert setup as three linked pieces: a user-defined message, an
 * alert bound to that message's ID, and a default operator who is notified by email. Subclasses
 * supply the message, title, operator, type manager, resend interval and specific text, and the
 * base class derives the message ID, server, database and full alert text from them.
 * CreateOnServer builds the pieces in dependency order, and RemoveFromServer drops them. Equality
 * and hashing go only by message ID.
 */
using System;
using Alerting.Alerting.DataSource;
using Logger;

namespace Alerting.Alerting
{
  public abstract class AlertConfiguration
  {

    #region Statics/Constants

    public const int BASE_MESSAGE_ID = 77701; // message id for this new user defined message
    public const string DEFAULT_LANGUAGE = "us_english";
    private const int USER_DEFINED_MESSAGE_SEVERITY = 9;
    public static readonly string GALDALOR_MESSAGE_PREFIX = "Storage Explorer Alert";
    protected static Logger.ILogger Logger = GeneralEventLogger.getDefaultLogger();


    #endregion Statics/Constants


    #region Member Variables

    private ServerAlert _Alert;

    #endregion Member Variables

    #region Properties

    public ServerAlert Alert
    {
      get {
        if (_Alert == null) {
          // Built once, on first read. This reads MessageID, which goes through the subclass's
          // AlertMessage, so that property must already be usable when Alert or AttachOperator is
          // first touched.
          _Alert = new ServerAlert(Server.JobServer, AlertTitle, DatabaseName, MessageID, EventDescriptionKeyword);
        }
        return _Alert;
      }
    }

    public string AlertText
    {
      // For example, the default prefix with specific text "X" gives "Storage Explorer Alert : X".
      get { return AlertTextPrefix + " : " + AlertSpecificText; }
    }

    public virtual string AlertTextPrefix
    {
      get { return GALDALOR_MESSAGE_PREFIX; }
    }

    public string DatabaseName { get { return "StorageExplorer"; } }
    public bool IsLogged { get { return true; } }
    public string Language { get { return DEFAULT_LANGUAGE; } }
    public bool MessageAlteredOnServer { get; private set; }
    public int MessageID { get { return AlertMessage.Message.ID; } }
    public Microsoft.SqlServer.Management.Smo.Server Server { get { return Manager.Server; } }
    public int Severity { get { return USER_DEFINED_MESSAGE_SEVERITY; } }



    /// <summary>
    /// Null by default, so no event keyword is passed to the alert unless a subclass overrides
    /// this.
    /// </summary>
    protected virtual string EventDescriptionKeyword { get { return null; } }

    #endregion Properties

    #region Abstract Properties
    public abstract AlertMessage AlertMessage { get; }
    public abstract string AlertTitle { get; }
    public abstract ServerOperator DefaultOperator { get; }
    public abstract AlertTypeManager Manager { get; }
    public abstract TimeSpan TimeBetweenAlerts { get; }
    protected abstract string AlertSpecificText { get; }
    #endregion Abstract Properties


    public void AttachOperator(ServerOperator operatr)
    {
      Alert.AttachOperator( operatr );
    }

    public void CreateOnServer()
    {
      try {
        Logger.Info("Creating UserDefinedMessage \"{0}\" on Server", AlertTitle);
        // The message is created before the alert that refers to its ID, and the operator before
        // the notification that names it.
        AlertMessage.CreateOnServer();
        Alert.CreateOnServer();
        DefaultOperator.CreateOnServer();

        Alert.AddNotification(DefaultOperator, Microsoft.SqlServer.Management.Smo.Agent.NotifyMethods.NotifyEmail);
      }
      catch (Exception ex) {
        Logger.LogException("Creating UserDefinedMessage", ex, ex.Message);
        // Rethrows after logging, so callers still see the failure. Steps that already ran are not
        // undone.
        throw;
      }
      
    }

    ///<summary>
    /// Makes sure the message, alert and operator exist on the server.
    ///</summary>
    public void EnsureOnServer() 
    {
      CreateOnServer();
    }

    public override bool Equals( object obj )
    {
      if (obj == null) {
        return false;
      }
      AlertConfiguration another = obj as AlertConfiguration;
      if (another == null) {
        return false;
      }

      // Two configurations of different subclasses are equal whenever they use the same message
      // ID.
      return MessageID == another.MessageID;
    }

    public override int GetHashCode()
    {
      // Uses the message ID so that the hash agrees with Equals.
      return MessageID;
    }

    public void RemoveFromServer()
    {
      try {
        Logger.Info("Dropping UserDefinedMessage \"{0}\" from Server", AlertTitle);
        AlertMessage.DropOnServer();
        Alert.DropFromServer();
        DefaultOperator.DropFromServer();
      }
      catch (Exception ex) {
        Logger.LogException("Dropping UserDefinedMessage", ex, ex.Message);
        throw;
      }
    }

    protected void Init()
    {
      
    }



  }
}
