/*
 * Sets up a test alert chain on SQL Server Agent. It replaces the user-defined message at a fixed
 * ID, recreates an alert named "Alert For Testing" on that message, and makes sure an operator
 * exists. The constructor then links the operator to the alert by email. ApplyAlert raises the
 * message through RAISERROR in the alert's database so the alert can fire. Building an instance
 * changes the server.
 */
using System;
using System.Data;
using Logger;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Smo.Agent;

namespace Alerting.Alerting
{
  internal class AlertNotificationConfiguration
  {
    #region Statics/Constants

    private static Logger.ILogger Logger = GeneralEventLogger.getDefaultLogger();

    /// <summary>
    /// Same value as AlertConfiguration.BASE_MESSAGE_ID, so TestAlertMessage drops and recreates
    /// whatever us_english message sits at that ID.
    /// </summary>
    private const int ALERT_ID_TEST_MSG = 77701;
    private const string ALERT_MESSAGE_LANGUAGE = "us_english";
    private const int USER_DEFINED_MESSAGE_SEVERITY = 9;

    #endregion Statics/Constants


    #region Member Variables
    private Alert _TestAlert;
    private UserDefinedMessage _TestAlertMessage;
    private Operator _TestOperator;
    #endregion Member Variables

    #region Properties

    public Alert TestAlert {
      get {
        if (_TestAlert == null) {
          // Creating the alert here means reading the property changes the server on first use; an
          // alert of that name left from an earlier run is dropped first.
          Alert existingAlert = Server.JobServer.Alerts["Alert For Testing"];
          if (existingAlert != null) {
            existingAlert.Drop();
          }
          _TestAlert = new Alert( Server.JobServer, "Alert For Testing" );
          _TestAlert.DatabaseName = "StorageExplorer";
          // Reading TestAlertMessage here creates the message before the alert that refers to it.
          _TestAlert.MessageID = TestAlertMessage.ID;
          // Asks for the event description to be included in email notifications.
          _TestAlert.IncludeEventDescription = NotifyMethods.NotifyEmail;
          _TestAlert.Create();
        }
        return _TestAlert;
      }
    }

    public UserDefinedMessage TestAlertMessage {
      get {
        if (_TestAlertMessage == null) {

          // Dropping first keeps Create from running into an existing message at the same ID and
          // language.
          DropUDMessageIfExists(ALERT_ID_TEST_MSG);

          UserDefinedMessage message = CreateUDMessage(ALERT_ID_TEST_MSG);
          _TestAlertMessage = message;
        }
        return _TestAlertMessage;
      }
    }

    public Operator TestOperator {
      get {
        if (_TestOperator == null) {
          _TestOperator = AddOperator("Jane Tester", "jtester@mail.example");
        }
        return _TestOperator;
      }
    }

    private Server Server { get; set; }

    #endregion Properties


    public AlertNotificationConfiguration( Server server )
    {
      Server = server;
      // Reading TestAlert runs the whole chain. The message is recreated, then the alert is
      // recreated, then the operator is found or created, and only after that is the email
      // notification added.
      TestAlert.AddNotification( TestOperator.Name, NotifyMethods.NotifyEmail);
    }


    /// <summary>
    /// This is only used in the test framework.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="email"></param>
    public Operator AddOperator(string name, string email)
    {
      OperatorCollection collection;
      collection = Server.JobServer.Operators;
      // An operator with this name that already exists is reused as it is. Its email address is
      // left unchanged.
      Operator operatr = collection[name];
      if( operatr == null){
        operatr = new Operator( Server.JobServer, name );
        operatr.EmailAddress = email;
        operatr.Create();
      }

      return operatr;
    }

    public void ApplyAlert( UserDefinedMessage message, string arguments )
    {
      ApplyAlert(message.ID, arguments);
    }

    public void ApplyAlert( int messageID, string arguments )
    {
      // With messageID 77701 this gives "RAISERROR(77701, -1, 1, @arguments)". Severity -1 makes
      // RAISERROR use the message's own severity, and the arguments go in as a parameter.
      string str = string.Format("RAISERROR({0}, {1}, {2}, @arguments)", new object[]
                                                                    {messageID, -1, 1});
      try {
        Logger.Debug("Executing : " + str);
        using (var connection = new System.Data.SqlClient.SqlConnection(((ConnectionSettings)Server.ConnectionContext).ConnectionString))
        {
          using (var command = new System.Data.SqlClient.SqlCommand(str, connection))
          {
            // Size -1 maps to nvarchar(max). A null argument is sent as DBNull.
            command.Parameters.Add("@arguments", SqlDbType.NVarChar, -1).Value = (object)arguments ?? DBNull.Value;
            command.Connection.Open();
            // The alert is bound to its DatabaseName, so the error has to be raised in that
            // database to match it.
            command.Connection.ChangeDatabase(TestAlert.DatabaseName);
            command.ExecuteNonQuery();
          }
        }
      }
      catch (Exception ex) {
        // Failures are logged as warnings and not rethrown, so callers get no signal that the
        // raise failed.
        string msg = Utility.GeneralUtilities.GetExceptionText(ex);
        Logger.Warning("Received an exception when raising error : " + msg);
      }
    }

    protected UserDefinedMessage createTheUserDefinedMessage( SqlSmoState state, int messageID)
    {
      // The single %s in the text is filled from the argument that ApplyAlert passes to RAISERROR.
      return new UserDefinedMessage(Server, messageID) {
                                                         Text = "a test alert message was created on (%s)",
                                                         Severity = USER_DEFINED_MESSAGE_SEVERITY,
                                                         IsLogged = true,
                                                         Language = ALERT_MESSAGE_LANGUAGE
                                                       };
    }

    private UserDefinedMessage CreateUDMessage(int messageID)
    {
      UserDefinedMessage message = createTheUserDefinedMessage(SqlSmoState.Pending, messageID);
      try {
        message.Create();
      }
      catch (Exception ex) {
        string exceptionMsg = Utility.GeneralUtilities.GetExceptionText(ex);
        Logger.Warning("Received an exception when creating UserDefinedMessage : {0}", exceptionMsg );
        // Rethrown, so TestAlertMessage stays unset and the next read tries again.
        throw;
      }

      return message;
    }

    private void DropUDMessageIfExists(int messageID)
    {
      // Only a message in the same language counts, so messages at this ID in other languages are
      // left alone.
      UserDefinedMessage message = Server.UserDefinedMessages.ItemByIdAndLanguage(messageID, ALERT_MESSAGE_LANGUAGE);
      if (message != null) {
        try
        {
          message.Drop();
        }
        catch (Exception ex) {
          string exceptionMsg = Utility.GeneralUtilities.GetExceptionText(ex);
          Logger.Warning("Received an exception when dropping UserDefinedMessage : {0}", exceptionMsg);
          throw;
        }
      }

    }
    
  }
}
