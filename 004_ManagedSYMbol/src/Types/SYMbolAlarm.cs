/*
 * Wraps a SYMbol alarm as a tray component. The constructor hands the alarm's physical location to
 * the TrayComponent base and captures its status in an AlarmStatus snapshot. AlarmStatus stores
 * the raw status number and its localized text once, at construction, so later queries answer from
 * those two values without calling back to the array.
 */
using devmgr.versioned.symbol;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Type.TrayComponents;
using ManagedSYMbol.Client;
using Terms = Storage.Terms.Properties.Resources;
using StorageTypeLibrary.Units;
using ManagedSYMbol.Utility;

namespace ManagedSYMbol.Types
{
    public class SYMbolAlarm : TrayComponent, IAlarm
    {
        AlarmStatus _Status;
        public SYMbolAlarm(Alarm alarm, SYMbolClient client) : base(client, alarm.getPhysicalLocation())
        {
            _Status = new AlarmStatus(alarm.getStatus());
        }

        public bool Active { get { return _Status.Active; } }
        public IAlarmStatus Status { get { return _Status; } }
    }

    /// <summary>
    /// Status values are compared against this class's own constants, so these constants must stay
    /// aligned with the numbers the array's getValue reports.
    /// </summary>
    class AlarmStatus : IAlarmStatus
    {
        private const int ENABLED = 1;
        private const int DISABLED = 2;
        private const int SOUNDING = 3;
        private const int MUTE = 4;
        private const int MISSING = 5;

        int statValue;       
        string stringValue;

        /// <summary>
        /// Any value outside the five known constants maps to the generic unknown text instead of
        /// throwing.
        /// </summary>
        static private string StatusToString(devmgr.versioned.symbol.AlarmStatus aStatus)
        {
            switch (aStatus.getValue())
            {
                case AlarmStatus.DISABLED:
                    return Terms.STATUS_ALARM_DISABLED;

                case AlarmStatus.ENABLED:
                    return Terms.STATUS_ALARM_ENABLED;

                case AlarmStatus.MISSING:
                    return Terms.STATUS_ALARM_MISSING;

                case AlarmStatus.MUTE:
                    return Terms.STATUS_ALARMED_MUTED;

                case AlarmStatus.SOUNDING:
                    return Terms.STATUS_ALARM_SOUNDING;

                default:
                    return Terms.STATUS_GENERAL_UNKNOWN;
            }
        }

        public AlarmStatus(devmgr.versioned.symbol.AlarmStatus pStatus)
        {
            this.statValue = pStatus.getValue();
            this.stringValue = StatusToString(pStatus);
        }

        /// <summary>
        /// Enabled, sounding and muted count as OK; disabled, missing and any unrecognized value do
        /// not.
        /// </summary>
        public bool isOK()
        {
            switch (statValue)
            {

                case AlarmStatus.ENABLED:
                case AlarmStatus.SOUNDING:
                case AlarmStatus.MUTE:
                    return true;
                default:
                    return false;
            }
        }

        public string AsString()
        {
            return stringValue;
        }

        /// <summary>
        /// Only the sounding state is active, so a muted alarm is OK but not active.
        /// </summary>
        public bool Active
        {
            get
            {
                return (statValue == AlarmStatus.SOUNDING);
            }
        }

        /// <summary>
        /// Only the missing state counts as removed; a disabled alarm is still present.
        /// </summary>
        public bool IsRemoved()
        {
            switch (statValue)
            {
                case AlarmStatus.MISSING:
                    return true;  
                            
                default:
                    return false;
            }
        }
    }
    
}
