/*
 * Groups string constants under two prefixes, three named CMDLETNAME_ and three named JOB_.
 * Because they are const, each value is compiled into every assembly that uses it.
 */
namespace StorageExplorerServer.Cmdlets
{
  // Wraps up the set of the Cmdlet names as string constants
  internal static class SDJobAlertConstants
  {
    public const string CMDLETNAME_JOB_ALERT_CONFIGURATION = "SDJobAlertConfig";
    public const string CMDLETNAME_JOB_FAIL_ALERT_NOTIFICATION = "SDJobFailAlert";
    public const string CMDLETNAME_JOB_TIMEOUT_ALERT_NOTIFICATION = "SDJobTimeoutAlert";
    /// <summary>
    /// The JOB_ values are not derived from the CMDLETNAME_ values.
    /// </summary>
    public const string JOB_ALERT = "StorageExplorer_AlertScript";
    public const string JOB_CONFIG = "StorageExplorer_ConfigScript";
    public const string JOB_PERFORMANCE = "StorageExplorer_PerfScript"; 
  }
}
