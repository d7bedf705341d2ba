// Stands in for the management library's version stamp, which the support bundle translator loads by name.
namespace devmgr.dmv
{
    public class VersionStamp : java.lang.Object
    {
        /// <summary>
        /// The version of this library: its assembly's.
        /// </summary>
        public virtual string getVersion()
        {
            return typeof(VersionStamp).Assembly.GetName().Version.ToString();
        }
    }
}
