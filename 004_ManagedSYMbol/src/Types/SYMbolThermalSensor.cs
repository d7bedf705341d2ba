/*
 * Adapts a thermal sensor record to the tray component model, with a status object built from its
 * raw status. ThermolSensorStatus keeps the numeric value and its localized text, both fixed at
 * construction. isOK, AsString and IsRemoved are all answered from those stored fields, so one
 * instance always reports the same state.
 */
using ManagedSYMbol.Client;
using devmgr.versioned.symbol;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type.TrayComponents;
using StorageTypeLibrary.Units;
using Storage.Terms.Properties;

namespace ManagedSYMbol.Types {
    public class SYMbolThermalSensor : TrayComponent, IThermalSensor {
        /// <summary>
        /// The physical location goes to TrayComponent, and the status is built here once.
        /// </summary>
        public SYMbolThermalSensor(ThermalSensor thermalSensor, SYMbolClient client): base(client, thermalSensor.getPhysicalLocation()) {
            _Status = new ThermolSensorStatus(thermalSensor.getStatus()); 
        }

        private ThermolSensorStatus _Status;
        public IThermalSensorStatus Status { get { return _Status; } }
    }

    internal class ThermolSensorStatus : StorageObjectStatus, IThermalSensorStatus {
        private int statValue;
        private string stringValue;

        /// <summary>
        /// Capturing both forms here means later calls never need the source status object.
        /// </summary>
        public ThermolSensorStatus(ThermalSensorStatus pStatus) {
            statValue = pStatus.getValue();
            stringValue = StatusToString(pStatus);
        }

        /// <summary>
        /// The two temperature-exceeded values, maximum and nominal, get separate texts. Unknown
        /// values fall back to not available.
        /// </summary>
        static string StatusToString(ThermalSensorStatus aStatus) {
            switch (aStatus.getValue()) {
                case (int)ThermalSensorStatus.eEnumType.ERROR_TEMPERATURE_EXCEEDED:
                    return Resources.STATUS_THERMSENSOR_MAX_TEMP_EXCEED;
                case  (int)ThermalSensorStatus.eEnumType.NOMINAL_TEMPERATURE_EXCEEDED:
                    return Resources.STATUS_THERMSENSOR_NOMINAL_TEMP_EXCEED;
                case (int)ThermalSensorStatus.eEnumType.OPTIMAL:
                    return Resources.STATUS_GENERAL_OPTIMAL;
                case (int)ThermalSensorStatus.eEnumType.REMOVED:
                    return Resources.STATUS_GENERAL_REMOVED;
                default:
                    return Resources.STATUS_GENERAL_NOT_AVAILABLE;
            }
        }

        /// <summary>
        /// Any exceeded temperature, a removal or an unknown value makes the sensor not OK; only
        /// OPTIMAL passes.
        /// </summary>
        public override bool isOK() {
            return statValue == (int)ThermalSensorStatus.eEnumType.OPTIMAL;
        }

        public override string AsString() {
            return stringValue;
        }

        /// <summary>
        /// Checks if parent component is removed.
        /// </summary>
        /// <returns>true if parent component is removed, otherwise return false.</returns>
        public bool IsRemoved()
        {
            // Only REMOVED counts as removed. An over-temperature sensor is still treated as
            // present.
            switch(statValue)
            {
                case (int)ThermalSensorStatus.eEnumType.REMOVED:
                    return true;
                default:
                    return false;
            }
        }
    }
}
