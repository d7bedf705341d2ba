namespace StorageTypeLibrary.Units
{
    /// <summary>
    /// The Status of this tray component, such as a FAN would tell you
    /// if the FAN was in an alarm condition.  Some component do not have
    /// IStatus, so we cannot simply add it to the root component.
    /// </summary>
    public interface IStatus
    {
        /// <summary>
        /// Override this to determine if your component is OK
        /// </summary>
        /// <returns></returns>
        bool isOK();
        /// <summary>
        /// Override this for proper serialization.
        /// </summary>
        /// <returns></returns>
        string AsString();
    }


    /// <summary>
    /// Kept separate from IStatus, so a status type can report removal without also reporting
    /// health or serialization.
    /// </summary>
    public interface IRemovableStatus
    {
        /// <summary>
        /// Is this component removed?
        /// </summary>
        /// <returns></returns>
        bool IsRemoved();
    }
}
