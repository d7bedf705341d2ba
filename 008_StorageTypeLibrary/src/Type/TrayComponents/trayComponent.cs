/*
 * Declares what each tray-slot part looks like. Every part type (thermal sensor, power supply,
 * SFP, fan, battery, alarm and ESM card) extends ITrayComponent, and through it ILocatable. Each
 * of these part types exposes a Status of its own status interface, which joins IStatus health and
 * serialization with the IsRemoved check from IRemovableStatus. A drawer is also a tray component,
 * but it carries a GUID reference, manufacture data and a drawer type string instead.
 */
using System;

using StorageTypeLibrary.Units;

namespace StorageTypeLibrary.Type.TrayComponents
{
    /// <summary>
    /// A part that sits in a tray slot.
    /// </summary>
    public interface ITrayComponent : ILocatable
    {
    }

    /// <summary>
    /// The status interfaces add no members. A separate type per part lets each Status property be
    /// typed to its part, while callers still reach isOK, AsString and IsRemoved through the shared
    /// base interfaces.
    /// </summary>
    public interface IThermalSensorStatus : IStatus, IRemovableStatus { }
    public interface IPowerSupplyStatus : IStatus, IRemovableStatus { }
    public interface ISfpStatus : IStatus, IRemovableStatus { }
    public interface IFanStatus : IStatus, IRemovableStatus { }
    public interface IBatteryStatus : IStatus, IRemovableStatus { }
    public interface IAlarmStatus : IStatus, IRemovableStatus { }
    public interface IESMCardStatus : IStatus, IRemovableStatus { }

    public interface IThermalSensor : ITrayComponent
    {
        #region 4 Tray Component
        IThermalSensorStatus Status { get; }
        #endregion
    }

    public interface IPowerSupply : ITrayComponent
    {
        #region 4 Tray Component
        IPowerSupplyStatus Status { get; }
        #endregion
    }

    public interface ISfp : ITrayComponent
    {
        #region 4 Tray Component
        ISfpStatus Status { get; }
        #endregion
    }

    public interface IFan : ITrayComponent
    {
        #region 4 Tray Component
        IFanStatus Status { get; }
        #endregion
    }

    public interface IBattery : ITrayComponent
    {
        #region 4 Tray Component
        IBatteryStatus Status { get; }
        #endregion
    }

    public interface IAlarm : ITrayComponent
    {
        #region 4 Tray Component
        IAlarmStatus Status { get; }
        #endregion
    }

    public interface IESMCard : ITrayComponent
    {
        #region 4 Tray Component
        IESMCardStatus Status { get; }
        #endregion
    }

    /// <summary>
    /// Unlike the other parts in this file, a drawer has no Status member.
    /// </summary>
    public interface IDrawer : ITrayComponent, StorageTypeLibrary.Utility.IReferencable, IManufactured
    {
        string DrawerType { get; }
    }

}
