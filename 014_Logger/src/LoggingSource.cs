/*
 * Names a logging origin; UNKNOWN is 0, so it is the default value.
 */
namespace Logger
{
    public enum LoggingSource
    {
        UNKNOWN = 0,
        DEFAULT,
        SERVER,
        CLIENT,
        SERVICE
    }
}
