/*
 * Adapts an SFP record to the tray component model, with a status object built from its raw
 * status. SFPStatus fixes the numeric value and its localized text at construction. isOK, AsString
 * and IsRemoved are all answered from those two stored fields.
 */
using ManagedSYMbol.Client;
using StorageTypeLibrary.Type.TrayComponents;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Units;
using devmgr.versioned.symbol;
using Storage.Terms.Properties;
using SymSFPStatus = devmgr.versioned.symbol.SFPStatus;

namespace ManagedSYMbol.Types {
    public class SYMbolSFP : TrayComponent, ISfp {
        public SYMbolSFP(Sfp sfp, SYMbolClient client): base(client, sfp.getPhysicalLocation()) {
            // The status is built once here and later reads see only this snapshot.
            _Status = new SFPStatus(sfp.getStatus()); 
        }

        private SFPStatus _Status;
        public ISfpStatus Status { get { return _Status; } }
    }

        /// <summary>
    /// This class represents the status of an SFP.
    /// </summary>
    internal class SFPStatus : StorageObjectStatus, ISfpStatus
    {
        private int statValue;
        private string stringValue;

        /// <summary>
        /// Stores the raw value for the checks and the text for display, so the two cannot
        /// disagree.
        /// </summary>
        public SFPStatus(SymSFPStatus pStatus)
        {
            statValue = pStatus.getValue();
            stringValue = StatusToString(pStatus);
        }

        /// <summary>
        /// FAILED, OPTIMAL and REMOVED have their own texts. Any other value maps to the
        /// not-available text.
        /// </summary>
        static string StatusToString(SymSFPStatus aStatus)
        {
            switch (aStatus.getValue())
            {
                case (int)SymSFPStatus.eEnumType.FAILED: return Resources.STATUS_GENERAL_FAILED;
                case (int)SymSFPStatus.eEnumType.OPTIMAL: return Resources.STATUS_GENERAL_OPTIMAL;
                case (int)SymSFPStatus.eEnumType.REMOVED: return Resources.STATUS_GENERAL_REMOVED;
                default: return Resources.STATUS_GENERAL_NOT_AVAILABLE;
            }
        }
        /// <summary>
        /// Healthy only when the stored value is OPTIMAL; every other value, known or not, gives
        /// false.
        /// </summary>
        public override bool isOK()
        {
            return statValue == (int)SymSFPStatus.eEnumType.OPTIMAL;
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
            // True only for REMOVED, so a failed SFP reports false here even though isOK is also
            // false.
            switch (statValue)
            {
                case (int)SymSFPStatus.eEnumType.REMOVED:
                    return true;
                default:
                    return false;
            }
        }
    }
}
