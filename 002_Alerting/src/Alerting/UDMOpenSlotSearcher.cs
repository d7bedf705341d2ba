using System;
using Microsoft.SqlServer.Management.Smo;

namespace Alerting.Alerting
{
  /// <summary>
  /// Finds a user-defined message slot, starting from a base ID and walking upward. Each occupied
  /// ID whose text fails the matcher is skipped. The walk stops at the first matching message or
  /// the first empty ID. If nothing matched, an uncreated message is prepared for the empty ID, and
  /// CreateOnServer creates it only then.
  /// </summary>
  public class UDMOpenSlotSearcher
  {

    #region Member Variables

    private Predicate<string> _AlertTextMatcher;
    private UserDefinedMessage _UserDefinedMessage;
    #endregion Member Variables


    #region Properties

    public bool ExistsOnServer { get; private set; }

    public UserDefinedMessage UserDefinedMessage
    {
      get {
        if (_UserDefinedMessage == null) {
          _UserDefinedMessage = GetUserDefinedMessageOnServer();
        }
        return _UserDefinedMessage;
      }
    }

    private string AlertText { get; set; }

    #endregion Properties

    private Predicate<string> AlertTextMatcher
    {
      get
      {
        if (_AlertTextMatcher == null) {
          // The default matcher is exact equality with AlertText. The lambda reads AlertText at
          // the time it is called.
          _AlertTextMatcher = str => str == AlertText;
        }
        return _AlertTextMatcher;
      }
    }

    private int FreeMessageID { get; set; }
    /// <summary>
    /// should this message be logged by SQL
    /// </summary>
    private bool IsLogged { get; set; }
    /// <summary>
    /// 'language' in which this message is written
    /// </summary>
    private string Language { get; set; }
    /// <summary>
    /// Server on which this message should be created
    /// </summary>
    private Server Server { get; set; }
    /// <summary>
    /// severity of the message
    /// </summary>
    private int Severity { get; set; }

    #region Constructors

    public UDMOpenSlotSearcher( int baseMessageID, string alertText, bool logged, string language, int severity,
      Server server ) : this(baseMessageID, alertText, logged, language, severity, server, null)
    {
      
    }

    public UDMOpenSlotSearcher( int baseMessageID, string alertText, bool logged, 
      string language, int severity, Server server, Predicate<string> alertTextMatcher)
    {
      AlertText = alertText;
      FreeMessageID = baseMessageID;
      Server = server;
      Language = language;
      IsLogged = logged;
      Severity = severity;
      _AlertTextMatcher = alertTextMatcher;
      // The search runs during construction, so ExistsOnServer and FreeMessageID are set as soon
      // as the object exists.
      _UserDefinedMessage = GetUserDefinedMessageOnServer();
    }

    #endregion Constructors


    public void CreateOnServer()
    {
      if (!ExistsOnServer) {
        UserDefinedMessage.Create();
      }
      // Stays false if Create throws, because this line is reached only after Create succeeds.
      ExistsOnServer = true;
    }

    private UserDefinedMessage ConstructUserDefinedMessage()
    {
      return new UserDefinedMessage(Server, FreeMessageID) {
        Text = AlertText, // text of the message
        Severity = Severity, // severity of the message (non-standard!)
        IsLogged = IsLogged, // whether this message is logged or not
        Language = Language
      };
    }

    private UserDefinedMessage GetUserDefinedMessageOnServer()
    {
      int currentMessageID = FreeMessageID;
      UserDefinedMessage search;
      search = Server.UserDefinedMessages.ItemByIdAndLanguage(currentMessageID, Language);
      // For example, with base 77701 holding different text and 77702 empty, the loop stops at
      // 77702. It returns no match, which leads to a new message at 77702.
      while (search != null && !AlertTextMatcher( search.Text )) {
        currentMessageID++;
        search = Server.UserDefinedMessages.ItemByIdAndLanguage(currentMessageID, Language);
      }

      ExistsOnServer = search != null;

      // When a match was found, this holds the matched message's ID rather than an unused one.
      FreeMessageID = currentMessageID;
      
      if (!ExistsOnServer) {
        search = ConstructUserDefinedMessage();
      }

      return search;
    }

  }
}
