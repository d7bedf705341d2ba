namespace Alerting.Alerting
{
    /// <summary>
    /// Why a standard notification is sent.
    /// </summary>
    public enum NotificationUpdateType
    {
        NEW,
        CLEARED,
        STATUS_CHANGE,
        RESEND
    }
}
