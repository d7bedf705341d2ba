namespace devmgr.sdksupport
{
    /// <summary>
    /// The version of this support data code: the version of its assembly.
    /// </summary>
    public class VersionStamp : java.lang.Object
    {
        public static string getVersion()
        {
            return typeof(VersionStamp).Assembly.GetName().Version.ToString();
        }
    }
}
