using Storage.Terms.Properties;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility.Attributes;

namespace StorageTypeLibrary.Models
{
    /// <summary>
    /// Exposes no display properties yet; only the base helpers and CoreObject are available.
    /// </summary>
    public class ControllerModel : AbstractStorageModel<IController>
    {
        #region BACKING OBJECTS

        private IController _Controller;

        #endregion BACKING OBJECTS

        /// <summary>
        /// Passes the Controller to the constructor in the main data translation class.
        /// </summary>
        public ControllerModel(IController controller) : base(controller)
        {
            // Keeps a typed copy of the same object the base holds in CoreObject.
            this._Controller = controller;
        }
    }
}
