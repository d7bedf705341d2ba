/*
 * Adapts a power supply record to the tray component model, turning its raw status into a status
 * object. PowerSupplyStatus keeps the raw numeric value and a localized text that are both fixed
 * at construction. isOK, AsString and IsRemoved answer from those stored values, so the status
 * does not change after the object is built.
 */
using ManagedSYMbol.Client;
using devmgr.versioned.symbol;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type.TrayComponents;
using StorageTypeLibrary.Units;
using Storage.Terms.Properties;
using SymPowerSupplyStatus = devmgr.versioned.symbol.PowerSupplyStatus;

namespace ManagedSYMbol.Types
{

    /// <summary>
    /// Position handling is inherited from TrayComponent, which receives the supply's physical
    /// location.
    /// </summary>
    public class SYMbolPowerSupply : TrayComponent, IPowerSupply
    {
        public SYMbolPowerSupply(PowerSupply powerSupply, SYMbolClient client): base(client, powerSupply.getPhysicalLocation())
        {
            Status = new PowerSupplyStatus(powerSupply.getStatus());
        }

        public IPowerSupplyStatus Status { get; private set; }

    }

    internal class PowerSupplyStatus : StorageObjectStatus, IPowerSupplyStatus
    {
        private int statValue;
        private string stringValue;

        /// <summary>
        /// The value and the text are captured together, so later reads never query the source
        /// status again.
        /// </summary>
        public PowerSupplyStatus(SymPowerSupplyStatus pStatus)
        {
            statValue = pStatus.getValue();
            stringValue = StatusToString(pStatus);
        }

        /// <summary>
        /// Maps each known value to its localized text. Values without a case, including any added
        /// to the enum later, show as not available.
        /// </summary>
        static string StatusToString(SymPowerSupplyStatus pStatus)
        {
            switch (pStatus.getValue())
            {
                case (int)SymPowerSupplyStatus.eEnumType.OPTIMAL:
                    return Resources.STATUS_GENERAL_OPTIMAL;
                case (int)SymPowerSupplyStatus.eEnumType.FAILED:
                    return Resources.STATUS_GENERAL_FAILED;
                case (int)SymPowerSupplyStatus.eEnumType.NOINPUT:
                    return Resources.POWER_SUPPLY_STAT_NOINPUT;
                case (int)SymPowerSupplyStatus.eEnumType.REMOVED:
                    return Resources.STATUS_GENERAL_REMOVED;
                default:
                    return Resources.STATUS_GENERAL_NOT_AVAILABLE;
            }
        }

        /// <summary>
        /// Only OPTIMAL counts as healthy. NOINPUT, FAILED, REMOVED and unknown values all return
        /// false.
        /// </summary>
        public override bool isOK()
        {
            return statValue == (int)SymPowerSupplyStatus.eEnumType.OPTIMAL;
        }

        public override string AsString()
        {
            return stringValue;
        }

        /// <summary>
        /// Checks if parent component is removed.
        /// </summary>
        /// <returns>true if parent component is removed, otherwise return false.</returns>
        public bool IsRemoved()
        {
            // REMOVED is the only value that counts as removed. A failed or no-input supply is
            // unhealthy but still present.
            switch (statValue)
            {
                case (int)SymPowerSupplyStatus.eEnumType.REMOVED:
                    return true;
                default:
                    return false;
            }
        }
    }
}
