/*
 * Declares an exception type with the usual message and serialization constructors, and an
 * abstract serializable event base that carries a source object plus integer codes for event kinds
 * (1 to 9) and device states (0 to 6). Subclasses supply alert info, the type code, a name, a
 * management class name and a status; lock-down defaults to false.
 */
using System;
using System.Runtime.Serialization;

namespace devmgr.shared
{
    [Serializable]
    public class GlobalPropertyNotInitializedException : java.lang.Exception
    {
        public GlobalPropertyNotInitializedException() : base() { }
        public GlobalPropertyNotInitializedException(string message) : base(message) { }
        /// <summary>
        /// Lets the runtime rebuild the exception from serialized data by handing the stored info
        /// to the base class.
        /// </summary>
        protected GlobalPropertyNotInitializedException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

    [Serializable]
    public abstract class IndicationEvent : java.util.EventObject
    {
        public const int INDICATIONEVENT_ALERT_EVENT = 1;
        public const int INDICATIONEVENT_NODESTATE_EVENT = 2;
        public const int INDICATIONEVENT_NODE_NAME_CHANGED_EVENT = 3;
        public const int INDICATIONEVENT_FIRMWARE_VERSION_CHANGED_EVENT = 4;
        /// <summary>
        /// Unknown is 5, in the middle of the list, so codes above 5 are still known kinds.
        /// </summary>
        public const int INDICATIONEVENT_EVENT_TYPE_UNKNOWN = 5;
        public const int INDICATIONEVENT_STAGED_FW_CHANGED_EVENT = 6;
        public const int INDICATIONEVENT_ALARM_STATUS_CHANGE_EVENT = 7;
        public const int INDICATIONEVENT_LOCKDOWN_CHANGE_EVENT = 8;
        public const int INDICATIONEVENT_ASUP_SUPPORT_STATUS_CHANGE_EVENT = 9;
        /// <summary>
        /// Status codes run 0 to 6 with 6 as unknown, separate from the event type codes above.
        /// </summary>
        public const int DEVICE_STATUS_INITIALIZING = 0;
        public const int DEVICE_STATUS_FIXING = 1;
        public const int DEVICE_STATUS_NEEDATTENTION = 2;
        public const int DEVICE_STATUS_OPTIMAL = 3;
        public const int DEVICE_STATUS_UNRESPONSIVE = 4;
        public const int DEVICE_STATUS_UNSUPPORTED = 5;
        public const int DEVICE_STATUS_UNKNOWN = 6;

        public IndicationEvent(object obj) : base(obj)
        {
        }

        /// <summary>
        /// Subclasses override this where an event can report a locked-down state.
        /// </summary>
        public virtual bool isLockedDown()
        {
            return false;
        }

        public abstract AlertInfo getAlertInfo();

        public abstract int getIndicationEventType();

        public abstract string getName();

        public abstract string getNewManagementClassName();

        public abstract int getStatus();
    }
}
