/*
 * Wraps every component array of a tray component bundle in typed lists of SYMbol wrapper objects
 * that share one client. Instances are created only through the static factory, whose private
 * constructor converts alarms, fans, power supplies, thermal sensors, batteries, ESM cards, SFPs,
 * support CRUs and drawers in one pass, each with its own element factory.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ManagedSYMbol.Client;
using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types
{
    public class TrayComponentsAggregate : SYMbolStorageObject
    {
        private List<SYMbolAlarm> _Alarms;
        private List<SYMbolFan> _Fans;
        private List<SYMbolPowerSupply> _PowerSupplies;
        private List<SYMbolThermalSensor> _ThermalSensors;
        private List<SYMbolESMCard> _ESMCards;
        private List<SYMbolSFP> _SFPs;
        private List<SYMbolSupportCRU> _SupportCRUs;

        /// <summary>
        /// Static factory; the constructor is private, so this is the only way to obtain an
        /// instance.
        /// </summary>
        public static TrayComponentsAggregate gatherAllComponents(ComponentBundle compbundle, SYMbolClient client)
        {
            return new TrayComponentsAggregate(compbundle, client);
        }

        private TrayComponentsAggregate(ComponentBundle compbundle, SYMbolClient client) : base(client)
        {
            initializeAllComponents(compbundle, client);
        }

        /// <summary>
        /// Each bundle array goes through NewList with a lambda that wraps one raw element, and
        /// every wrapper receives the same client.
        /// </summary>
        private void initializeAllComponents(ComponentBundle compbundle, SYMbolClient client)
        {
            _Alarms = NewList(compbundle.getAlarm(), (alarm) => new SYMbolAlarm(alarm, client));
            _Fans = NewList(compbundle.getFan(), (fan) => new SYMbolFan(fan, client));
            _PowerSupplies = NewList(compbundle.getPowerSupply(), (ps) => new SYMbolPowerSupply(ps, client));
            _ThermalSensors = NewList(compbundle.getThermalSensor(), (ts) => new SYMbolThermalSensor(ts, client));
            // Batteries and Drawers are assigned through auto-properties with private setters,
            // while the other lists use backing fields.
            Batteries = NewList(compbundle.getBattery(), (batt) => new SYMbolBattery(batt, client));
            _ESMCards = NewList(compbundle.getEsm(), (esm) => new SYMbolESMCard(esm, client));
            _SFPs = NewList(compbundle.getSfp(), (sfp) => new SYMbolSFP(sfp, client));
            _SupportCRUs = NewList(compbundle.getSupportCRU(), (cru) => new SYMbolSupportCRU(cru, client));
            Drawers = NewList(compbundle.getDrawer(), (drawer) => new SYMbolDrawer(drawer, client));
        }

        public IList<SYMbolBattery> Batteries { get; private set; }
        /// <summary>
        /// Browsable(false) hides these lists from property grids; Batteries, SFPs, SupportCRUs and
        /// Drawers stay visible.
        /// </summary>
        [Browsable(false)]
        public IList<SYMbolESMCard> ESMCards { get { return _ESMCards; } }
        [Browsable(false)]
        public IList<SYMbolPowerSupply> PowerSupplies { get { return _PowerSupplies; } }
        /// <summary>
        /// Exposed as a concrete List, unlike the other lists, which are exposed as IList.
        /// </summary>
        [Browsable(false)]
        public List<SYMbolAlarm> Alarms { get { return _Alarms; } }
        [Browsable(false)]
        public IList<SYMbolFan> Fans { get { return _Fans; } }
        [Browsable(false)]
        public IList<SYMbolThermalSensor> ThermalSensors { get { return _ThermalSensors; } }
        public IList<SYMbolSFP> SFPs { get { return _SFPs; } }
        public IList<SYMbolSupportCRU> SupportCRUs { get { return _SupportCRUs; } }
        public IList<SYMbolDrawer> Drawers { get; private set; }
    }
}
