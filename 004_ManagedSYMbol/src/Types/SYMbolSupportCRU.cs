/*
 * Models a support CRU and the tray components it contains, and supplies display names for
 * component types. Names come from a fixed map of component type to localized string. A power
 * supply and fan pair gets a special canister name. Children are found lazily: each accessor pulls
 * one typed component list from the storage system's tray components, and findChildren keeps those
 * whose parent reference points to this CRU.
 */
using System.Collections.Generic;
using System.Linq;

using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Utility;
using StorageTypeLibrary.Type;

using devmgr.versioned.symbol;
using Storage.Terms.Properties;

namespace ManagedSYMbol.Types
{
    public class SYMbolSupportCRU : TrayComponent, IReferencable
    {
        /// <summary>
        /// Types that are not listed here have no name, and ComponentTypeName returns null for
        /// them.
        /// </summary>
        private static readonly Dictionary<int, string> COMPTYPE_MAP = new Dictionary<int, string>(){
                {(int)ComponentType.eType.ALARM, Resources.COMP_TYPE_ALARM},
                {(int)ComponentType.eType.BATTERY, Resources.COMP_TYPE_BATTERY},
                {(int)ComponentType.eType.CACHE_BACKUP_DEVICE, Resources.COMP_TYPE_CACHE_BACKUP_DEVICE},
                {(int)ComponentType.eType.CHANNEL_PORT, Resources.COMP_TYPE_CHANNEL_PORT},
                {(int)ComponentType.eType.CONTROLLER, Resources.COMP_TYPE_CONTROLLER},
                {(int)ComponentType.eType.DRAWER, Resources.COMP_TYPE_DRAWER},
                {(int)ComponentType.eType.DRIVE, Resources.COMP_TYPE_DRIVE},
                {(int)ComponentType.eType.ESM, Resources.COMP_TYPE_ESM},
                {(int)ComponentType.eType.ETHERNET_INTERFACE, Resources.COMP_TYPE_ETHERNET_INTERFACE},
                {(int)ComponentType.eType.FAN, Resources.COMP_TYPE_FAN},
                {(int)ComponentType.eType.FIBRE_INTERFACE, Resources.COMP_TYPE_FIBRE_INTERFACE},
                {(int)ComponentType.eType.GBIC, Resources.COMP_TYPE_GBIC},
                {(int)ComponentType.eType.HOST_IO_CARD, Resources.COMP_TYPE_HOST_IO_CARD},
                {(int)ComponentType.eType.HOSTBOARD, Resources.COMP_TYPE_HOSTBOARD},
                {(int)ComponentType.eType.IB_INTERFACE, Resources.COMP_TYPE_IB_INTERFACE},
                {(int)ComponentType.eType.IC_SAS_EXPANDER, Resources.COMP_TYPE_IC_SAS_EXPANDER},
                {(int)ComponentType.eType.INTERCONNECT_CRU, Resources.COMP_TYPE_INTERCONNECT_CRU},
                {(int)ComponentType.eType.ISCSI_INTERFACE, Resources.COMP_TYPE_ISCSI_INTERFACE},
                {(int)ComponentType.eType.MINIHUB, Resources.COMP_TYPE_MINIHUB},
                {(int)ComponentType.eType.POWER_SUPPLY, Resources.COMP_TYPE_POWER_SUPPLY},
                {(int)ComponentType.eType.PROC_MEM_DIMM, Resources.COMP_TYPE_PROC_MEM_DIMM},
                {(int)ComponentType.eType.SAS_INTERFACE, Resources.COMP_TYPE_SAS_INTERFACE},
                {(int)ComponentType.eType.SFP, Resources.COMP_TYPE_SFP},
                {(int)ComponentType.eType.STORAGE_ARRAY, Resources.COMP_TYPE_STORAGE_ARRAY},
                {(int)ComponentType.eType.SUPPORT_CRU, Resources.COMP_TYPE_SUPPORT_CRU},
                {(int)ComponentType.eType.THERMAL_SENSOR, Resources.COMP_TYPE_THERMAL_SENSOR},
                {(int)ComponentType.eType.TRAY, Resources.COMP_TYPE_TRAY},
                {(int)ComponentType.eType.UPS, Resources.COMP_TYPE_UPS},
            };

        private static IList<TrayComponent> TrayComponentCast<T>(IList<T> items) where T : TrayComponent
        {
            return items.Cast<TrayComponent>().ToList();
        }

        /// <summary>
        /// Each entry turns one typed list from the aggregate into TrayComponent items. Children
        /// are searched only in these six lists: power supplies, fans, ESM cards, alarms, SFPs and
        /// thermal sensors.
        /// </summary>
        private static readonly System.Func<TrayComponentsAggregate, IList<TrayComponent>>[] COMPONENT_ACCESSORS =
        {
            (TrayComponentsAggregate item) => (TrayComponent.CastList<SYMbolPowerSupply>(item.PowerSupplies)),
            (TrayComponentsAggregate item) => (TrayComponent.CastList<SYMbolFan>(item.Fans)),
            (TrayComponentsAggregate item) => (TrayComponent.CastList<SYMbolESMCard>(item.ESMCards)),
            (TrayComponentsAggregate item) => (TrayComponent.CastList<SYMbolAlarm>(item.Alarms)),
            (TrayComponentsAggregate item) => (TrayComponent.CastList<SYMbolSFP>(item.SFPs)),
            (TrayComponentsAggregate item) => (TrayComponent.CastList<SYMbolThermalSensor>(item.ThermalSensors)),
        };

        public static string ComponentTypeName(ComponentType type)
        {
            string name = string.Empty;
            // On a miss TryGetValue sets name to null, so callers must handle null as well as
            // text.
            COMPTYPE_MAP.TryGetValue(type.getValue(), out name);
            return name;
        }

        /// <summary>
        /// Needs exactly two types, with at least one POWER_SUPPLY and at least one FAN. [FAN,
        /// POWER_SUPPLY] passes, while [POWER_SUPPLY, POWER_SUPPLY] fails the fan check.
        /// </summary>
        public static bool IsPowerFanCanister(ComponentType[] types)
        {
            if (types.Length != 2) return false;
            if (types[0].getValue() != (int)ComponentType.eType.POWER_SUPPLY &&
                types[1].getValue() != (int)ComponentType.eType.POWER_SUPPLY) return false;
            if (types[0].getValue() != (int)ComponentType.eType.FAN &&
                types[1].getValue() != (int)ComponentType.eType.FAN) return false;
            return true;
        }

        public static string ComponentFullName(ComponentType[] types)
        {
            if (IsPowerFanCanister(types))
                return Resources.COMP_TYPE_POWER_FAN_CANISTER;
            // Types without a name are dropped, so for [BATTERY, unknown] only the battery name is
            // joined. An empty list still goes through the format string.
            List<string> list = new List<string>();
            foreach (ComponentType t in types)
            {
                string name = ComponentTypeName(t);
                if ((name != null) && (name.Length > 0))
                {
                    list.Add(name);
                }
            }
            string longlist = string.Join (Resources.LANG_WORD_SEPARATOR, list.ToArray());
            return string.Format(ManagedSYMbol.Properties.Resources.SUPPORTCRU_FULLNAME, longlist);
        }

        public SYMbolSupportCRU(SupportCRU supportCru, SYMbolClient client) : base (client, supportCru.getPhysicalLocation())
        {
            _CRURef = new SYMbolReference(supportCru.getSupportCRURef().getRefToken());
        }
        public SYMbolReference CRUReference { get { return _CRURef; } }
        /// <summary>
        /// Filled on first read and kept, so components added to the storage system later do not
        /// appear here.
        /// </summary>
        public List<TrayComponent> Children
        {
            get {
                if (_Children == null)
                {
                    _Children = getChildrenTrayComponents();
                }
                return _Children;
            }
        }
        public string GUID { get { return CRUReference.String; } }

        private SYMbolReference _CRURef;
        private List<TrayComponent> _Children;



        private List<TrayComponent> getChildrenTrayComponents()
        {
            List<TrayComponent> list = new List<TrayComponent>();
            foreach (var g in COMPONENT_ACCESSORS)
            {
                // Each accessor reads the current TrayComponents of the client's storage system,
                // which is cast to StorageSystem.
                IList<TrayComponent> children = g(((StorageSystem)GetClient().StorageSystem).TrayComponents);
                // A component is kept when its ParentReference matches this CRU.
                IList<TrayComponent> itemsFound = findChildren(children, this, (TrayComponent ps) => ps.ParentReference);
                list.AddRange(itemsFound);
            }
            return list;
        }
    }
}
