using System;
using System.Collections.Generic;
using System.Management.Automation;

using StorageTypeLibrary.Type;
using Storage.Terms.Properties;

namespace PowerShellLibrary.Commands
{	
    using Resources = Storage.Terms.Properties.Resources;

    /// <summary>
    /// This generic class handles the logic for returning any storage type (implements IStorageDevice)
    /// To do this, it must query the underlying storage system(s) for a representation of every instance of this type.
    /// It then filters the instances with a filter delegate and returns a custom object, defined by the inheriting class
    /// for all accepted objets.
    /// 
    /// Inheriting commands should customize this behavior by overriding the ObtainAllItems, filterItem, and WrapObject methods.  
    /// ObtainAllItems queries the storage system for all items of this type and returns them in a List.
    /// filterItem defines the logic used to accept or reject an item.
    /// WrapObject wraps any accepted object with a custom output object (see Models namespace).
    /// </summary>
    /// <typeparam name="T">The type of the item this command should return.</typeparam>
    public abstract class TypeCmdletBase<T> : ArrayCmdletBase
    {
        /// <summary>
        /// Obtains all instances for a particular storage system and returns them as a List.
        /// </summary>
        /// <param name="ss">The storage system to obtain items from</param>
        /// <returns>A List of all items of type T obtained from the argument storage system</returns>
        protected abstract List<T> ObtainAllItems(IStorageSystem ss);

        /// <summary>
        /// Defines the mechanism to accept or reject items.
        /// </summary>
        /// <param name="item">The item to filter with the derived logic</param>
        /// <returns>True if the item is to be accepted, false if it is to be rejected.</returns>
        protected abstract bool filterItem(T item);

        /// <summary>
        /// Wraps the item object in its custom output object and returns this wrapper as the object
        /// </summary>
        /// <param name="obj">The item to wrap in the custom object</param>
        /// <returns>The wrapped instance of the item.</returns>
        protected abstract Object WrapObject(T obj);

        [Parameter(Mandatory = false, HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings", HelpMessageResourceId = "HELP_MSG_STRGEDEVICE_RAW")]
        public SwitchParameter RawOutput
        {
            get;
            set;
        }

        /// <summary>
        /// Sealed so that every derived command follows the same sequence: collect items from all
        /// arrays, then filter, then write. Derived classes customise only the three abstract
        /// hooks.
        /// </summary>
        protected sealed override void ProcessRecord()
        {            
            List<T> items = new List<T>();

            // Obtain all the items to filter through
            try
            {
                // Items from every connected storage system are gathered into one list before any
                // filtering. If one system fails, the whole command ends and nothing is written.
                foreach (var ss in this.StorageSystems)
                {
                    items.AddRange(ObtainAllItems(ss));
                }
            }
            catch (Exception e1)
            {
                // Ends the pipeline with a terminating error, so filtering never runs on a partial
                // list.
                handleObtainingItemsError(e1, typeof(T).Name);
            }

            // Filter the items and write any accepted ones out
            try
            {
                foreach (var item in items)
                {
                    if (filterItem(item))
                    {                        
                        // With -RawOutput the library object is written unchanged; otherwise it is
                        // wrapped in the command's model type.
                        Object output = this.RawOutput ? item : WrapObject(item);                        
                        WriteObject(output); 
                    }
                }
            }
            catch (Exception e2)
            {
                // An exception from filterItem or WrapObject stops output midway; objects already
                // written stay in the pipeline.
                handleFilteringError(e2, typeof(T).Name);
            }
        }

        /// <summary>
        /// Records the exception, then throws a terminating error with m_ArrayClient as the target
        /// object.
        /// </summary>
        protected void handleFilteringError(Exception e, String queryingForType)
        {
            String errorMessage = String.Format(Resources.ERR_STORAGE_TYPE_FILTER, queryingForType, e.Message);

            ErrorRecord error = new ErrorRecord(e, errorMessage,
               ErrorCategory.DeviceError, m_ArrayClient);

            ProcessException(e, errorMessage);
            ThrowTerminatingError(error);
        }

        /// <summary>
        /// Same handling as handleFilteringError, but with the message for a failure while
        /// obtaining items.
        /// </summary>
        protected void handleObtainingItemsError(Exception e, String queryingForType)
        {
            String errorMessage = String.Format(PowerShellLibrary.Resources.PublicStrings.ERROR_OBTAINING_ITEMS_OF_TYPE,
               queryingForType, e.Message);

            ErrorRecord error = new ErrorRecord(e, errorMessage,
               ErrorCategory.DeviceError, m_ArrayClient);

            ProcessException(e, errorMessage);
            ThrowTerminatingError(error);
        }
    }
}
