/*
 * Fixed set of media kinds (ALL, HDD, SSD, UNKNOWN), each a shared static instance with a short
 * and a full name from Resources.Strings. Only this class can call the private constructor, so
 * these fields are the only instances, and code can compare against them by reference.
 */
namespace StorageTypeLibrary.Units
{
    public class MediaType
    {
        public static readonly MediaType ALL
            = new MediaType(Resources.Strings.UNITS_MEDIATYPE_ALL_ABBV, Resources.Strings.UNITS_MEDIATYPE_ALL);
        public static readonly MediaType HDD
            = new MediaType(Resources.Strings.UNITS_MEDIATYPE_HDD_ABBV, Resources.Strings.UNITS_MEDIATYPE_HDD);
        public static readonly MediaType SSD
            = new MediaType(Resources.Strings.UNITS_MEDIATYPE_SSD_ABBV, Resources.Strings.UNITS_MEDIATYPE_SSD);
        public static readonly MediaType UNKNOWN
            = new MediaType(Resources.Strings.UNITS_MEDIATYPE_UNKNOWN_ABBV, Resources.Strings.UNITS_MEDIATYPE_UNKNOWN);

        private string _FullName;
        public string FullName
        {
            get { return _FullName; }
            // The private setter keeps the name fixed once built.
            private set { _FullName = value; }
        }

        private string _ShortName;
        public string ShortName
        {
            get { return _ShortName; }
            private set { _ShortName = value; }
        }

        /// <summary>
        /// The short name comes first, then the full name, which matches ToString's "short -
        /// (full)" layout.
        /// </summary>
        private MediaType(string name, string fullname)
        {
            ShortName = name;
            FullName = fullname;
        }

        public override string ToString()
        {
            return string.Format("{0} - ({1})", ShortName, FullName);
        }
    }
}
