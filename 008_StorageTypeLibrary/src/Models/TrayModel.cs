/*
 * Exposes a tray's identity, characteristics and component health as read-only string and integer
 * properties, each tagged with category, display-name and description attributes keyed by resource
 * names. The constructor hands the tray to the AbstractStorageModel base and also keeps it in
 * _Tray, which every getter reads on each access, so values are never cached and reflect the tray
 * at read time. Each Num property projects one component collection onto its statuses and counts,
 * through NumberPresentComponents, only the components not marked removed. Each matching status
 * property passes the same collection to the inherited ArrayContentsByGroup helper with a status
 * selector, a location selector and a capitalized term label.
 */
using System.Collections.Generic;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Resources;
using StorageTypeLibrary.Type.TrayComponents;
using Storage.Terms.Properties;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility.Attributes;

namespace StorageTypeLibrary.Models
{
    public class TrayModel : AbstractStorageModel<ITray>
    {
        /// <summary>
        /// Typed as ITray so the getters can read tray members directly, without going through the
        /// base class.
        /// </summary>
        private ITray _Tray;

        /// <summary>
        /// Counts entries whose IsRemoved() is false; for example four fan statuses with one
        /// removed give 3, and an empty list gives 0.
        /// </summary>
        private static int NumberPresentComponents(IList<IRemovableStatus> removableItems)
        {
            // The copy into a List is needed because IList does not offer FindAll; the List
            // constructor throws ArgumentNullException if removableItems is null.
            var notRemoved = new List<IRemovableStatus>(removableItems);
            return notRemoved.FindAll(component => !component.IsRemoved()).Count;
        }

        public TrayModel(ITray tray)
            : base(tray)
        {
            _Tray = tray;
        }

        [StorageDisplayName("DISPLAYNAME_TRAY_MANUFACTURER")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        [StorageDescription("DECR_TRAY_MANUFACTURER")]
        public string Manufacturer
        {
            get { return _Tray.Manufacturer; }
        }

        [StorageDescription("DECR_TRAY_MANUFACTUREDATE")]
        [StorageDisplayName("DISPLAYNAME_TRAY_MANUFACTUREDATE")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        public string ManufactureDate
        {
            // The raw manufacture date goes through the inherited ValidDate helper with the
            // date-only format rather than being returned as is.
            get { return ValidDate(_Tray.ManufactureDate, DATE_ONLY_FORMAT); }
        }

        [StorageDisplayName("DISPLAYNAME_TRAY_SERIALNUMBER")]
        [StorageDescription("DECR_TRAY_SERIALNUMBER")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        public string SerialNumber
        {
            get { return _Tray.SerialNumber; }
        }

        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        [StorageDisplayName("DISPLAYNAME_TRAY_PARTNUMBER")]
        [StorageDescription("DECR_TRAY_PARTNUMBER")]
        public string PartNumber
        {
            get { return _Tray.PartNumber; }
        }


        [StorageDescription("DECR_TRAY_NUMDRIVESLOTS")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        [StorageDisplayName("DISPLAYNAME_TRAY_NUMDRIVESLOTS")]
        public int NumDriveSlots
        {
            // Returned straight from the tray, unlike the other counts, so it is the slot count
            // and not a count of present drives.
            get { return _Tray.NumDriveSlots; }
        }


        [StorageCategory("CATEGORY_CONDITION")]
        [StorageDescription("DECR_TRAY_CURRENTDRIVETYPES")]
        [StorageDisplayName("DISPLAYNAME_TRAY_CURRENTDRIVETYPES")]
        public string CurrentDriveTypes
        {
            // Unlike the other grouped properties, drives are grouped by media type rather than by
            // status, with each drive's location as the second selector.
            get { return ArrayContentsByGroup(_Tray.EnclosedDrives, ts => ts.MediaType.ToString(), ts => LocationToString(ts.Location), Storage.Terms.Properties.Resources.TERM_DRIVE_CAPTLZD); }
        }


        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        [StorageDescription("DECR_TRAY_NUMSFPS")]
        [StorageDisplayName("DISPLAYNAME_TRAY_NUMSFPS")]
        public int NumSFPs
        {
            get
            {
                // The enumerable is copied into a List<ISfp> so ConvertAll can project each SFP to
                // its Status as IRemovableStatus; removed SFPs are then left out of the count.
                var sfpRemovableStatus = (new List<ISfp>(_Tray.SFPs)).ConvertAll<IRemovableStatus>(sfp => sfp.Status);
                return NumberPresentComponents(sfpRemovableStatus);
            }
        }


        [StorageDescription("DECR_TRAY_SFPSSTATUS")]
        [StorageCategory("CATEGORY_CONDITION")]
        [StorageDisplayName("DISPLAYNAME_TRAY_SFPSSTATUS")]
        public string SFPsStatus
        {
            // The same SFP collection as NumSFPs, but grouped by each status's AsString() text, so
            // removed SFPs still appear here while the count above excludes them.
            get { return ArrayContentsByGroup(_Tray.SFPs, ts => ts.Status.AsString(), ts => LocationToString(ts.Location), Storage.Terms.Properties.Resources.TERM_SFP_CAPTLZD); }
        }

        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        [StorageDescription("DECR_TRAY_NUMFANS")]
        [StorageDisplayName("DISPLAYNAME_TRAY_NUMFANS")]
        public int NumFans
        {
            get
            {
                // Same projection as the SFP count: fans become their statuses, and only those not
                // removed are counted.
                var fanRemovableStatus = (new List<IFan>(_Tray.Fans)).ConvertAll<IRemovableStatus>(fns => fns.Status);
                return NumberPresentComponents(fanRemovableStatus);
            }
        }

        [StorageCategory("CATEGORY_CONDITION")]
        [StorageDescription("DECR_TRAY_FANSTATUS")]
        [StorageDisplayName("DISPLAYNAME_TRAY_FANSTATUS")]
        public string FansStatus
        {
            // Fans are grouped by status text with each fan's location, labelled with the
            // capitalized fan term.
            get { return ArrayContentsByGroup(_Tray.Fans, ts => ts.Status.AsString(), ts => LocationToString(ts.Location), Storage.Terms.Properties.Resources.TERM_FAN_CAPTLZD); }
        }

        [StorageDescription("DECR_TRAY_NUMALARMS")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        [StorageDisplayName("DISPLAYNAME_TRAY_NUMALARMS")]
        public int NumAlarms
        {
            get
            {
                // Alarms are projected to their statuses so the shared counter can skip removed
                // alarms.
                var alarmRemovableStatus = (new List<IAlarm>(_Tray.Alarms)).ConvertAll<IRemovableStatus>(alrm => alrm.Status);
                return NumberPresentComponents(alarmRemovableStatus);
            }
        }

        [StorageDescription("DECR_TRAY_ALARMSTATUS")]
        [StorageCategory("CATEGORY_CONDITION")]
        [StorageDisplayName("DISPLAYNAME_TRAY_ALARMSTATUS")]
        public string AlarmsStatus
        {
            // Groups alarms by status text and location under the capitalized alarm term.
            get { return ArrayContentsByGroup(_Tray.Alarms, ts => ts.Status.AsString(), ts => LocationToString(ts.Location), Storage.Terms.Properties.Resources.TERM_ALARM_CAPTLZD); }
        }

        [StorageDisplayName("DISPLAYNAME_TRAY_NUMPOWSPPLIES")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        [StorageDescription("DECR_TRAY_NUMPOWSPPLIES")]
        public int NumPowerSupplies
        {
            get
            {
                // Power supplies are counted only when their status reports them as not removed.
                var powerSupplyRemovableStatus = (new List<IPowerSupply>(_Tray.PowerSupplies)).ConvertAll<IRemovableStatus>(ps => ps.Status);
                return NumberPresentComponents(powerSupplyRemovableStatus);
            }
        }

        [StorageCategory("CATEGORY_CONDITION")]
        [StorageDisplayName("DISPLAYNAME_TRAY_POWSPPLIESSTATUS")]
        [StorageDescription("DECR_TRAY_POWSPPLIESSTATUS")]
        public string PowerSuppliesStatus
        {
            // Groups power supplies by status text and location under the capitalized power-supply
            // term.
            get { return ArrayContentsByGroup(_Tray.PowerSupplies, ts => ts.Status.AsString(), ts => LocationToString(ts.Location), Storage.Terms.Properties.Resources.TERM_PWRSPPLY_CAPTLZD); }
        }

        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        [StorageDescription("DECR_TRAY_NUM_THRMLSENSORS")]
        [StorageDisplayName("DISPLAYNAME_TRAY_NUM_THRMLSENSORS")]
        public int NumThermalSensors
        {
            get
            {
                // Thermal sensors are projected to statuses; removed sensors do not count.
                var sensorRemovableStatus = (new List<IThermalSensor>(_Tray.ThermalSensors)).ConvertAll<IRemovableStatus>(ts => ts.Status);
                return NumberPresentComponents(sensorRemovableStatus);
            }
        }

        [StorageDescription("DECR_TRAY_THRMLSENSORSTATUS")]
        [StorageCategory("CATEGORY_CONDITION")]
        [StorageDisplayName("DISPLAYNAME_TRAY_THRMLSENSORSTATUS")]
        public string ThermalSensorStatus
        {
            // Groups thermal sensors by status text and location under the capitalized
            // thermal-sensor term.
            get { return ArrayContentsByGroup(_Tray.ThermalSensors, ts => ts.Status.AsString(), ts => LocationToString(ts.Location), Storage.Terms.Properties.Resources.TERM_THRMLSNSR_CAPTLZD); }
        }

        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        [StorageDescription("DECR_TRAY_NUM_ESMCARDS")]
        [StorageDisplayName("DISPLAYNAME_TRAY_NUM_ESMCARDS")]
        public int NumESMCards
        {
            get
            {
                // ESM cards follow the same pattern: copy, project to status, count those not
                // removed.
                var esmCardRemovableStatus = (new List<IESMCard>(_Tray.ESMCards)).ConvertAll<IRemovableStatus>(esmCrd => esmCrd.Status);
                return NumberPresentComponents(esmCardRemovableStatus);
            }
        }

        [StorageDescription("DECR_TRAY_ESMCARDSSTATUS")]
        [StorageCategory("CATEGORY_CONDITION")]
        [StorageDisplayName("DISPLAYNAME_TRAY_ESMCARDSSTATUS")]
        public string ESMStatus
        {
            // Groups ESM cards by status text and location under the capitalized ESM term.
            get { return ArrayContentsByGroup(_Tray.ESMCards, ts => ts.Status.AsString(), ts => LocationToString(ts.Location), Storage.Terms.Properties.Resources.TERM_ESM_CAPTLZD); }
        }


        [StorageDescription("DECR_TRAY_NUM_BATTERIES")]
        [StorageDisplayName("DISPLAYNAME_TRAY_NUM_BATTERIES")]
        [StorageCategory("CATEGORY_CHARACTERISTIC")]
        public int NumBatteries
        {
            get
            {
                // Batteries are projected to statuses and only the ones not removed are counted.
                var batteryRemovableStatus = (new List<IBattery>(_Tray.Batteries)).ConvertAll<IRemovableStatus>(bat => bat.Status);
                return NumberPresentComponents(batteryRemovableStatus);
            }
        }

        [StorageDescription("DECR_TRAY_BATTERYSTATUS")]
        [StorageCategory("CATEGORY_CONDITION")]
        [StorageDisplayName("DISPLAYNAME_TRAY_BATTERYSTATUS")]
        public string BatteriesStatus
        {
            // Groups batteries by status text and location under the capitalized battery term.
            get { return ArrayContentsByGroup(_Tray.Batteries, ts => ts.Status.AsString(), ts => LocationToString(ts.Location), Storage.Terms.Properties.Resources.TERM_BATTERY_CAPTLZD); }
        }


        [StorageDescription("DECR_TRAY_PATHRDNDNCY")]
        [StorageDisplayName("DISPLAYNAME_TRAY_PATHRDNDNCY")]
        [StorageCategory("CATEGORY_CONDITION")]
        public string TrayPathRedundancy
        {
            // The tray's boolean flag is mapped to text: true gives the redundancy-OK string,
            // false gives the redundancy-lost string.
            get { return _Tray.TrayPathRedundancy ? Strings.TRAY_PATHREDUNDANCY_OK : Strings.TRAY_PATHREDUNDANCY_LOST; }
        }

        [StorageDescription("DECR_TRAY_ID")]
        [StorageCategory("CATEGORY_IDENTIFICATION")]
        [StorageDisplayName("DISPLAYNAME_TRAY_ID")]
        public int ID
        {
            // Passed through from the tray without conversion, like the other plain identification
            // properties.
            get { return _Tray.ID; }
        }

    }
}
