/*
 * Fixed set of hardware interface kinds, each a shared static instance holding an abbreviation and
 * a full name. Only this class can call the private constructor, so the listed fields are the only
 * instances, and code can compare against them by reference.
 */
namespace StorageTypeLibrary.Units
{
    public class HardwareInterface
    {
        /// <summary>
        /// Static readonly fields are set before the class is first used, in declaration order.
        /// They read the resource strings at that moment and do not change afterwards.
        /// </summary>
        public static readonly HardwareInterface ETHERNET
            = new HardwareInterface(Resources.Strings.UNITS_HW_INTFC_ETHERNET_ABBV, Resources.Strings.UNITS_HW_INTFC_ETHERNET);
        public static readonly HardwareInterface FC
            = new HardwareInterface(Resources.Strings.UNITS_HW_INTFC_FC_ABBV, Resources.Strings.UNITS_HW_INTFC_FC);
        public static readonly HardwareInterface IB
            = new HardwareInterface(Resources.Strings.UNITS_HW_INTFC_IB_ABBV, Resources.Strings.UNITS_HW_INTFC_IB);
        public static readonly HardwareInterface ISCSI
            = new HardwareInterface(Resources.Strings.UNITS_HW_INTFC_ISCSI_ABBV, Resources.Strings.UNITS_HW_INTFC_ISCSI);
        public static readonly HardwareInterface PATA
            = new HardwareInterface(Resources.Strings.UNITS_HW_INTFC_PATA_ABBV, Resources.Strings.UNITS_HW_INTFC_PATA);
        public static readonly HardwareInterface SAS
            = new HardwareInterface(Resources.Strings.UNITS_HW_INTFC_SAS_ABBV, Resources.Strings.UNITS_HW_INTFC_SAS);
        public static readonly HardwareInterface SATA
            = new HardwareInterface(Resources.Strings.UNITS_HW_INTFC_SATA_ABBV, Resources.Strings.UNITS_HW_INTFC_SATA);
        public static readonly HardwareInterface SCSI
            = new HardwareInterface(Resources.Strings.UNITS_HW_INTFC_SCSI_ABBV, Resources.Strings.UNITS_HW_INTFC_SCSI_ABBV);
        /// <summary>
        /// UNKNOWN uses literal text rather than Resources.Strings, so it does not follow changes
        /// to the resource strings.
        /// </summary>
        public static readonly HardwareInterface UNKNOWN
            = new HardwareInterface("Unknown", "Unknown");

        private string _FullName;
        public string FullName
        {
             get { return _FullName; }
             // Private setters keep both names fixed after construction.
             private set { _FullName = value; }
        }

        private string _InterfaceName;
        public string InterfaceName
        {
            get { return _InterfaceName; }
            private set { _InterfaceName = value; }
        }

        private HardwareInterface(string name, string fullname)
        {
            InterfaceName = name;
            FullName = fullname;
        }

        /// <summary>
        /// UNKNOWN, for example, prints "Unknown - (Unknown)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - ({1})", InterfaceName, FullName);
        }
    }
}
