/*
 * Runs a dialog where the user builds the set of persisted storage arrays by auto discovery, by
 * entering one or two IP addresses by hand, or by removing entries. Two dictionaries keyed by each
 * array's stringHash() hold the model: arrays found by discovery but not yet chosen, and arrays
 * already persisted. updateGUIFromModels rebuilds both list boxes from them after each change.
 * Loading persisted arrays on show, auto discovery and checking a manual entry each run on a
 * thread-pool thread while the UI thread waits in a modal wait form. The worker hands its result
 * back through Invoke to a completion method that closes that form. Persisting and removing also
 * register or unregister the array with a web service.
 */
namespace ArrayDiscoveryGUI
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using ArrayDiscoveryGUI.control;
    using ArrayDiscoveryGUI.WebService;
    using Logger.EventLog;
    using Logger.TraceFile;

    using ResourceLib;

    /// <summary>
    /// Dialog for managing array discovery
    /// </summary>
    public partial class addStorageArraysForm : Form
    {
        #region Delegates

        /// <summary>
        /// Call back delegate for when array discovery is finished
        /// </summary>
        /// <param name="disksDiscovered">list of array information for the array that was completed</param>
        private delegate void DiscoveryDoneDelegate(List<ArrayInfo> disksDiscovered);

        /// <summary>
        /// Call back delegate for when a manual add is finished
        /// </summary>
        /// <param name="diskDiscovered">Information about the new array</param>
        private delegate void ManualAddDoneDelegate(ArrayInfo diskDiscovered);

        /// <summary>
        /// Call back delegate for when discovering already persisted arrays is complete.
        /// </summary>
        /// <param name="persistedDiskSystems">the arrays that have already been persisted</param>
        private delegate void PersistedDataDiscoveryDoneDelegate(List<ArrayInfo> persistedDiskSystems);

        #endregion // Delegates



        #region Members

        /// <summary>
        /// Delegate for call back when persisted data is complete
        /// </summary>
        private PersistedDataDiscoveryDoneDelegate persistedDataDiscoveryCompleted;

        #region Model data

        /// <summary>
        /// The cached model of the auto discovered arrays
        /// </summary>
        private Dictionary<string, ArrayInfo> theAutoDiscoveredArrays;

        /// <summary>
        /// The cached model of the approved arrays
        /// </summary>
        private Dictionary<string, ArrayInfo> theSelectedArrays;

        /// <summary>
        /// The interface between the arrays and the GUI
        /// </summary>
        private ArrayDiscoveryGUI.control.ArrayInterface theArrayInterface;

        /// <summary>
        /// Determines if we need to verify discovered arrays
        /// </summary>
        private bool doVerifyOnLoad = false;

        #endregion // Model data

        /// <summary>
        /// Dialog form that states the array discovery is progress
        /// </summary>
        private AutoDiscoveryWaitForm theautoDiscWaitForm;
        
        #region Threading delegates

        /// <summary>
        /// Delegate to call back after discovery has finished
        /// </summary>
        private DiscoveryDoneDelegate discoveryProcessCompleted;

        /// <summary>
        /// the delegate for manual adds
        /// </summary>
        private ManualAddDoneDelegate manualAddProcessCompleted;

        #endregion // Threading delegates

        #endregion // members


        #region Properties

        /// <summary>
        /// Cached model of the Automatically discovered arrays
        /// </summary>
        private Dictionary<string, ArrayInfo> modelOfAutoDiscoveredArrays
        {
            // Creates the dictionary on first read so callers never see null; all reads of the
            // auto-discovered model in this class go through this property rather than the field.
            get
            {
                if (theAutoDiscoveredArrays == null)
                {
                    theAutoDiscoveredArrays = new Dictionary<string, ArrayInfo>();
                }
                return theAutoDiscoveredArrays;
            }
        }

        /// <summary>
        /// The cached model for the selected arrays
        /// </summary>
        private Dictionary<string, ArrayInfo> modelOfSelectedArrays
        {
            // Created on first read like the auto-discovered model; keys are stringHash() values,
            // so assigning an array whose hash is already present replaces the stored entry
            // instead of adding a second one.
            get
            {
                if (theSelectedArrays == null)
                {
                    theSelectedArrays = new Dictionary<string, ArrayInfo>();
                }
                return theSelectedArrays;
            }
        }

        /// <summary>
        /// Interface to the arrays
        /// </summary>
        private ArrayDiscoveryGUI.control.ArrayInterface arrayInterface
        {
            // Built on first use and then reused for the persisted-array check, for loading
            // persisted arrays and for auto discovery.
            get
            {
                if (theArrayInterface == null)
                {
                    theArrayInterface = new ArrayDiscoveryGUI.control.ArrayInterface();
                }
                return theArrayInterface;
            }
        }

        /// <summary>
        /// Form for existing array discovery
        /// </summary>
        private AutoDiscoveryWaitForm autoDiscWaitForm
        {
            // One wait form is created and reused for all three background operations; each caller
            // sets its mode with a set call before ShowDialog, and the matching completion method
            // closes it.
            get
            {
                if (theautoDiscWaitForm == null)
                {
                    theautoDiscWaitForm = new AutoDiscoveryWaitForm();
                }
                return theautoDiscWaitForm;
            }
        }

        #endregion // Properties


        #region Methods

        #region Event handlers

        /// <summary>
        /// Constructor!
        /// </summary>
        public addStorageArraysForm()
        {
            // InitializeComponent must run first so the list boxes and buttons exist before
            // updateGUIFromModels fills them; with both models still empty, this leaves the lists
            // blank and the add and remove buttons disabled.
            InitializeComponent();
            // The worker methods read these fields and pass them to Invoke, so they have to be set
            // before any discovery or manual add can be queued.
            this.discoveryProcessCompleted = this.DiscoveryComplete;
            this.manualAddProcessCompleted = this.ManualAddComplete;
            updateGUIFromModels();
        }

        /// <summary>
        /// the shown event
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event object</param>
        private void addStorageArraysForm_Shown(object sender, EventArgs e)
        {
            // Loading starts only when persisted systems exist; otherwise the dialog opens with an
            // empty selected list.
            if (this.arrayInterface.persistedDiskSystemsExist())
            {
                log("Persisted disk systems exist");
                // Assigned before the work item is queued because DiscoverPersistedArrays reads
                // this field to send its result back.
                this.persistedDataDiscoveryCompleted = new PersistedDataDiscoveryDoneDelegate(this.PersistedDataDiscoveryComplete);
                WaitCallback discoverPers = this.DiscoverPersistedArrays;
                ThreadPool.QueueUserWorkItem(discoverPers);
                this.autoDiscWaitForm.setForPersistenceDiscovery();
                // ShowDialog blocks this handler and keeps the user out of the dialog until
                // PersistedDataDiscoveryComplete, run on the UI thread through Invoke, closes the
                // wait form.
                this.autoDiscWaitForm.ShowDialog();
            }
        }


        /// <summary>
        /// post discovery processing
        /// </summary>
        /// <param name="persistedDiskSystems">persisted systems</param>
        private void PersistedDataDiscoveryComplete(List<ArrayInfo> persistedDiskSystems)
        {
            // A null list means loading failed in DiscoverPersistedArrays; it is counted as zero
            // and adds nothing to the model.
            int foundCount = persistedDiskSystems != null ? persistedDiskSystems.Count : 0;
            log("Finishing work of finding {0} systems", foundCount);
            autoDiscWaitForm.Close();
            if (persistedDiskSystems != null)
            {
                foreach (var item in persistedDiskSystems)
                {
                    // Indexer assignment overwrites any entry with the same hash, so repeated
                    // systems end up as one entry.
                    modelOfSelectedArrays[item.stringHash()] = item;
                }
            }
            updateGUIFromModels();
        }

        /// <summary>
        /// Adding arrays that were discovered
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The info for the event</param>
        private void automaticAddButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked entries are copied into a List because AddPersistedArrays takes a List
                // and rebuilds this list box before it returns.
                List<ArrayInfo> toAdd = new List<ArrayInfo>();
                foreach (ArrayInfo item in autoDiscoveredStorageArrays.CheckedItems)
                {
                    toAdd.Add(item);
                }
                // Only arrays that were actually persisted come back, so only those leave the
                // discovered model. For example, with three checked and one persist failure, two
                // move to the selected list and one stays in the discovered list, unchecked after
                // the refresh.
                List<ArrayInfo> added = this.AddPersistedArrays(toAdd);
                foreach (var item in added)
                {
                    this.modelOfAutoDiscoveredArrays.Remove(item.stringHash());
                }
                this.updateGUIFromModels();
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown in a message box instead of escaping the click
                // handler.
                this.errorUnknown(ex);
            }
        }


        /// <summary>
        /// form closing event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">args</param>
        private void addStorageArraysForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            onDismissDialog(e);
        }

        private void selectedStorageArrays_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove is enabled only while at least one persisted array is highlighted.
            rmveSlctdButton.Enabled = selectedStorageArrays.SelectedItems.Count > 0;
        }

        private void rmveSlctdButton_Click(object sender, EventArgs e)
        {
            removeSelectedArrays();
        }

        #endregion // Event handlers


        #region Private Methods

        /// <summary>
        /// Runs on a thread-pool thread: it loads the persisted arrays, verifies each one when
        /// doVerifyOnLoad is set, and ends both its success and failure paths by invoking
        /// persistedDataDiscoveryCompleted on the UI thread so the wait form closes.
        /// </summary>
        private void DiscoverPersistedArrays(object param)
        {
            log("Grabbing persisted arrays");
            List<ArrayInfo> persistedArrays = null;
            try
            {
                persistedArrays = arrayInterface.getPersistedArrays();
            }
            catch (Exception ex)
            {
              
                // On failure persistedArrays is still null, and that null is passed on so the
                // completion handler reports zero systems and adds none.
                string message = string.Format(
                    "Error finding persisted arrays: {0}",
                    ex.Message);           
                this.logger.LogError("Persisting credential", TraceStatus.GeneralError, message);
                log(message);
                var del = this.persistedDataDiscoveryCompleted;
                // Invoke blocks this worker until the UI thread has run the completion method; the
                // return keeps the success path's Count read away from the null list.
                this.Invoke(del, new object[] { persistedArrays });
                return;
            }
            string loggingMessage = string.Format("Done finding arrays, found: {0}", persistedArrays.Count);
            this.logger.LogInformation("Discovering systems", TraceStatus.GeneralInformation,  loggingMessage);
            log(loggingMessage);
            // doVerifyOnLoad starts false and nothing in this class sets it, so this block is
            // skipped; when it runs, an array that fails verify is logged but is still returned
            // and listed.
            if (doVerifyOnLoad)
            {
                foreach (var item in persistedArrays)
                {
                    try
                    {
                        item.verify();
                    }
                    catch (Exception ex)
                    {
                        loggingMessage = string.Format("An Array failed to verify: {0} because {1}", item, ex.Message);
                        this.logger.LogError(
                            "Verification",
                            TraceStatus.GeneralError,
                             loggingMessage);
                        log(loggingMessage);
                    }
                }
            }
            var dele = this.persistedDataDiscoveryCompleted;
            // Sent back with Invoke because the completion method touches controls, which may only
            // be used on the UI thread.
            this.Invoke(dele, new object[] { persistedArrays });
        }

        /// <summary>
        /// Adds persisted arrays
        /// </summary>
        /// <param name="arraysToPersist">The arrays to add</param>
        /// <returns>The arrays that were persisted</returns>
        private List<ArrayInfo> AddPersistedArrays(List<ArrayInfo> arraysToPersist)
        {
            // Collects only arrays whose persist() succeeded; callers use this list to decide what
            // to drop from the discovered model and whether a manual add succeeded.
            List<ArrayInfo> added = new List<ArrayInfo>();
            try
            {
                foreach (var item in arraysToPersist)
                {
                    log("Persisting {0}", item.ToString());
                    ArrayInfo existingArray = null;
                    // An entry that already has the same stringHash() leads to a confirmation
                    // before it is replaced.
                    if (modelOfSelectedArrays.ContainsKey(item.stringHash()))
                    {
                        existingArray = modelOfSelectedArrays[item.stringHash()];
                    }
                    if (existingArray != null)
                    {
                        // Cancel is the default button, so pressing Enter keeps the existing
                        // entry; a skipped array is neither persisted nor sent to the web service.
                        var result = MessageBox.Show(
                            string.Format(Strings.GUI_MSG_ARRAY_ALREADY_EXISTS, existingArray),
                            Strings.GUI_TITLE_ARRAY_ALREADY_EXISTS,
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button2);
                        if (result != DialogResult.OK)
                        {
                            continue;
                        }
                    }

                    try
                    {
                        // The model and result list are updated only after persist() returns, so a
                        // throwing persist leaves the selected model unchanged for that array.
                        item.persist();
                        modelOfSelectedArrays[item.stringHash()] = item;
                        added.Add(item);
                    }
                    catch (Exception ex)
                    {
                        // A persist failure is reported for that array alone, and the loop moves
                        // on to the next one.
                        errorSavingData(ex);
                    }
                    finally
                    {
                        try
                        {
                            // This finally block runs whether or not persist() succeeded, so the
                            // web service is told about the array even after a persistence error;
                            // the single-address call is used when one address is null and the
                            // two-address call when both are present.
                            var webService = new WebService.WebService(WebService.WebService.DEFAULT_URL);
                            /// Using the form of the call that takes in a single IP, at least one
                            /// of these will fail..
                            if (item.IP1 == null)
                            {
                                webService.AddArray(item.IP2.ToString());
                            }
                            else if (item.IP2 == null)
                            {
                                webService.AddArray(item.IP1.ToString());
                            }
                            else if (item.IP1 != null && item.IP2 != null)
                            {
                                webService.AddArray(item.IP1.ToString(), item.IP2.ToString());
                            }
                        }
                        catch (WebException webException)
                        {
                            // Only WebException is handled here; any other exception from the web
                            // service call reaches the outer catch, which ends the loop, so later
                            // arrays in the list are not processed.
                            log("An exception occurred adding array to web service {0}.", webException.Message);
                            errorWebService(webException);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Arrays persisted before the failure stay in added and are still returned to the
                // caller.
                log("An exception occurred: {0}", ex.Message);
                errorUnknown(ex);
            }
            // The GUI is rebuilt even after an error so the selected list shows whatever did get
            // persisted.
            updateGUIFromModels();
            return added;
        }

        /// <summary>
        /// Called when an unknow exception occurs
        /// </summary>
        /// <param name="e">the exception that occurred</param>
        private void errorUnknown(Exception e)
        {
            // Written to the tool log first, then shown; the exception message fills the
            // placeholder in the message text.
            this.logger.LogError("Unknown", TraceStatus.GeneralError, e.Message);
            this.error(Strings.GUI_TITLE_UNKNOWN_ERROR, Strings.GUI_MSG_UNKNOWN_ERROR, e.Message);
        }

        /// <summary>
        /// Called when web service communication fails
        /// </summary>
        /// <param name="e">the exception that occurred</param>
        private void errorWebService(Exception e)
        {
            this.logger.LogError("Web Service", TraceStatus.GeneralError, e.Message);
            this.error(Strings.GUI_TITLE_WEBSERVICE_ERROR, Strings.GUI_MSG_WEBSERVICE_ERROR, e.Message);
        }

        /// <summary>
        /// Updates the GUI from the models
        /// </summary>
        private void updateGUIFromModels()
        {
            // Both list boxes are cleared and refilled from the dictionaries, so the models are
            // the only source of what is shown, and check marks and selections are dropped on
            // every refresh.
            this.autoDiscoveredStorageArrays.Items.Clear();
            foreach (var item in this.modelOfAutoDiscoveredArrays)
            {
                this.autoDiscoveredStorageArrays.Items.Add(item.Value);
            }
            this.selectedStorageArrays.Items.Clear();
            foreach (var item in this.modelOfSelectedArrays)
            {
                this.selectedStorageArrays.Items.Add(item.Value);
            }
            this.automaticAddButton.Enabled = this.autoDiscoveredStorageArrays.Items.Count > 0;
            // Refilling leaves nothing selected, so this is false after a refresh and Remove stays
            // disabled until the user selects again.
            this.rmveSlctdButton.Enabled = this.selectedStorageArrays.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Removes arrays that are selected for persistence
        /// </summary>
        private void removeSelectedArrays()
        {
            // Cancel is the default, so deletion needs an explicit OK; one warning covers all
            // highlighted arrays at once.
            var result = MessageBox.Show(
                this,
                Strings.GUI_MSG_DELETE_PERSISTENCE_WARN,
                Strings.GUI_TITLE_DELETE_PERSISTENCE_WARN,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                // The list box is rebuilt only after the loop, so SelectedItems does not change
                // while the dictionary entries are removed.
                foreach (var item in selectedStorageArrays.SelectedItems)
                {
                    ArrayInfo castAsArrayInfo = (ArrayInfo)item;
                    try
                    {
                        castAsArrayInfo.removePersistance();
                        // The model entry is removed only when removePersistance() succeeds; on
                        // failure the array stays listed as persisted.
                        modelOfSelectedArrays.Remove(castAsArrayInfo.stringHash());
                    }
                    catch (Exception ex)
                    {
                        logger.LogError("Deleting connection", TraceStatus.GeneralError, ex.Message);
                        errorDeletingData(ex);
                    }
                    finally
                    {
                        try
                        {
                            // Runs even when local removal failed; the web service removal is
                            // keyed by wwn rather than by address, and its failures are only
                            // logged, with no message box.
                            var webService = new WebService.WebService(WebService.WebService.DEFAULT_URL);
                            webService.RemoveArray(castAsArrayInfo.wwn);
                        }
                        catch (WebException webException)
                        {
                            logger.LogError("Deleting web service connection", TraceStatus.GeneralError, webException.Message);
                        }
                    }
                }
                updateGUIFromModels();
            }
        }

        /// <summary>
        /// Helper method for when error events occur
        /// </summary>
        /// <param name="title">window title</param>
        /// <param name="description">window desciption</param>
        /// <param name="descrargs">message args</param>
        private void error(string title, string description, params object[] descrargs)
        {
            // The description is a format string filled from descrargs; log receives the
            // unformatted title and description with the same arguments, so its output follows the
            // dialog text.
            MessageBox.Show(
                this,
                string.Format(description, descrargs),
                title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);

            log(title + ": " + description, descrargs);
        }

        /// <summary>
        /// A data saving error
        /// </summary>
        /// <param name="e">Occurred exception</param>
        private void errorSavingData(Exception e)
        {
            var title = Strings.GUI_TITLE_ERR_DURING_PERSISTANCE;
            var message = Strings.GUI_MSG_ERR_DURING_PERSISTANCE;
            this.error(title, message, e.Message);
        }

        /// <summary>
        /// A data deletion error
        /// </summary>
        /// <param name="e">Occurred exception</param>
        private void errorDeletingData(Exception e)
        {
            this.error(Strings.GUI_TITLE_ERR_DURING_PERSISTANCE_DELETION, Strings.GUI_MSG_ERR_DURING_PERSISTANCE_DELETION, e.Message);
        }

        /// <summary>
        /// Prepares the form dismissal
        /// </summary>
        /// <param name="formClosing">The FormClosingEventArgs for the OnClosing method</param>
        private void onDismissDialog(FormClosingEventArgs formClosing)
        {
        }

        /// <summary>
        /// Performing auto discovery on the system
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">the arguments of the event</param>
        private void autoDiscoverBtn_Click(object sender, EventArgs e)
        {
            log("User pressed auto discover");
            DialogResult result = MessageBox.Show(
                this,
                Strings.GUI_MSG_OK_TO_BEGIN_AUTO_DISC,
                Strings.GUI_TITLE_OK_TO_BEGIN_AUTO_DISC,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1);
            // Discovery is queued only after OK; here OK is the default button, unlike in the
            // removal and overwrite prompts.
            if (result == DialogResult.OK)
            {
                log("User was \"OK\" to begin auto discovery");
                WaitCallback discoverCallback = this.Discover;
                // The work item is queued before ShowDialog because ShowDialog blocks until
                // DiscoveryComplete closes the wait form.
                ThreadPool.QueueUserWorkItem(discoverCallback);
                autoDiscWaitForm.setForAutomaticDiscovery();
                autoDiscWaitForm.ShowDialog();
            }
        }
      
        /// <summary>
        /// Performs thread pool discovery process
        /// </summary>
        /// <param name="param">the parameter</param>
        private void Discover(object param)
        {
            this.logger.LogInformation("Auto discovery", TraceStatus.GeneralInformation, "Starting auto discovery");
            log("Starting Auto Discovery");
            try
            {
               // Invoke is synchronous, so the log line after it is written only once
               // DiscoveryComplete, including its completion message box, has returned on the UI
               // thread.
               List<ArrayInfo> allArrays = arrayInterface.runAutoDiscovery();
                var del = this.discoveryProcessCompleted;
                this.Invoke(del, new object[] { allArrays });
                log("Auto Discovery Finished");
            }
            catch (Exception e)
            {
                var loggingMessage = string.Format("Auto Discovery Failed because {0}", e.Message);
                logger.LogError("Auto discovery", TraceStatus.GeneralError, loggingMessage);
                log(loggingMessage);
                // A failure still hands back an empty list, so the wait form closes and the user
                // sees a count of zero.
                this.Invoke(this.discoveryProcessCompleted, new object[] { new List<ArrayInfo>() });
            }
        }

        /// <summary>
        /// Called when auto discovery is complete
        /// </summary>
        /// <param name="disksDiscovered">list of array information for the array that was completed</param>
        private void DiscoveryComplete(List<ArrayInfo> disksDiscovered)
        {
            // Closing the wait form ends the ShowDialog call in the button handler that started
            // discovery.
            this.autoDiscWaitForm.Close();
            int foundArrays = 0;
            try
            {
                foreach (var addMe in disksDiscovered)
                {
                    log(addMe.ToString());
                    // Arrays already persisted are skipped and not counted. For example, if five
                    // arrays are found and two are already in the selected model, three are added
                    // and foundArrays ends at 3. An array already in the discovered model is
                    // overwritten and counted again.
                    if (!this.modelOfSelectedArrays.ContainsKey(addMe.stringHash()))
                    {
                        this.modelOfAutoDiscoveredArrays[addMe.stringHash()] = addMe;
                        foundArrays++;
                    }
                }
            }
            catch (Exception e)
            {
                // A failure partway through leaves the earlier additions in place with a count
                // that covers only them; the refresh and the completion message still follow.
                var loggingMessage = string.Format("An exception occurred: {0}", e.Message);
                this.logger.LogError("Post discovery processing", TraceStatus.GeneralError, loggingMessage);
                log(loggingMessage);
            }
            
            this.updateGUIFromModels();
            // Reports the number of newly listed arrays, not the number that discovery returned.
            MessageBox.Show(
                string.Format(Strings.GUI_MSG_AUTO_DISC_COMPLETE, foundArrays),
                Strings.GUI_TITLE_AUTO_DISC_COMPLETE,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1);
            log("DISCOVER: DONE with auto discovery");
            logger.LogInformation("Auto discovery", TraceStatus.GeneralInformation, "Auto discovery complete.");
        }

        private void manualAddBtn_Click(object sender, EventArgs e)
        {
            IPAddress ipAddress1 = null;
            IPAddress ipAddress2 = null;

            log("Manual Addition starting");
            log("Contents of text fields: \"{0}\" and \"{1}\"", UserInputForIP1.Text, UserInputForIP2.Text);
            try
            {
                // Length is checked before Trim, so a field holding only spaces is parsed as an
                // empty string, throws, and is reported as an invalid address.
                if (UserInputForIP1.Text.Length > 0)
                {
                    ipAddress1 = IPAddress.Parse(UserInputForIP1.Text.Trim());
                }
                if (UserInputForIP2.Text.Length > 0)
                {
                    ipAddress2 = IPAddress.Parse(UserInputForIP2.Text.Trim());
                }
            }
            catch
            {
                // A parse failure in either field stops the add; the same string serves as both
                // title and message.
                error(
                    Strings.GUI_MSG_INVALID_IP,
                    Strings.GUI_MSG_INVALID_IP);
                return;
            }

            // Both fields empty leaves both addresses null, which is rejected before any
            // background work starts.
            if (ipAddress1 == null && ipAddress2 == null)
            {
                error(
                    Strings.GUI_MSG_NO_IP_ENTERED,
                    Strings.GUI_MSG_NO_IP_ENTERED);
                return;
            }            
            
            DialogResult result = MessageBox.Show(this,
                Strings.GUI_MSG_OK_TO_BEGIN_MANUALADD,
                Strings.GUI_TITLE_OK_TO_BEGIN_MANUALADD,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1);

            if (result == DialogResult.OK)
            {
                log("User was \"OK\" to add new arrays");
                WaitCallback manualDiscoverDelegate = this.ManualAddArray;
                IPAddress[] ipAddressesEntered = null;
                // The array holds only non-null addresses: both fields filled give two elements in
                // field order, and one filled field gives a single element; for example, with only
                // the second field filled the array holds ipAddress2 alone.
                if (ipAddress1 != null && ipAddress2 != null)
                {
                    ipAddressesEntered = new IPAddress[2] { ipAddress1, ipAddress2 };
                }
                else
                {
                    ipAddressesEntered = new IPAddress[1] { ipAddress1 != null ? ipAddress1 : ipAddress2 };
                }
                // The addresses reach ManualAddArray as the work item's state object.
                ThreadPool.QueueUserWorkItem(manualDiscoverDelegate, ipAddressesEntered);
                autoDiscWaitForm.setForManualDiscovery();
                autoDiscWaitForm.ShowDialog();
            }
        }
        /// <summary>
        /// The thread pool work for doing the manual add
        /// </summary>
        /// <param name="param">The parameter</param>
        private void ManualAddArray(object param)
        {
            log("Manually adding an array");
            // The cast matches what manualAddBtn_Click queues: an array of one or two addresses.
            IPAddress[] ipAddressesEntered = (IPAddress[])param;
            ArrayInfo newArray = new ArrayInfo(ipAddressesEntered);
            bool wasManualAddSuccessful = false;
            try
            {
                // A false result from verify() and an exception from it both end as a null result,
                // which ManualAddComplete reports as array not found.
                wasManualAddSuccessful = newArray.verify();
            }
            catch (Exception ex)
            {
                string loggingMessage = string.Format("An exception occurred while attempting to manually load an array: {0}", ex.Message);
                this.logger.LogError("Discover", TraceStatus.GeneralError, loggingMessage);
                log(loggingMessage);
                var err = this.manualAddProcessCompleted;
                // Invoke is still made on failure so the wait form gets closed.
                this.Invoke(err, new object[] { null });
                return;
            }

            var del = this.manualAddProcessCompleted;
            this.Invoke(del, new object[] { wasManualAddSuccessful ? newArray : null });
        }

        /// <summary>
        /// Called when manule add is complete
        /// </summary>
        /// <param name="diskDiscovered">Information about the new array</param>
        private void ManualAddComplete(ArrayInfo diskDiscovered)
        {
            // Closing the wait form releases the ShowDialog call in manualAddBtn_Click.
            this.autoDiscWaitForm.Close();
            List<ArrayInfo> arraysManuallyAdded = null;
            if (diskDiscovered != null)
            {
                List<ArrayInfo> arraysToManuallyAdd = new List<ArrayInfo>();
                arraysToManuallyAdd.Add(diskDiscovered);
                arraysManuallyAdded = AddPersistedArrays(arraysToManuallyAdd);
            }
            else
            {
                // diskDiscovered is null on this path, so null is what fills the format argument
                // of the not-found message.
                error(Strings.GUI_TITLE_ARRAY_NOT_FOUND, Strings.GUI_MSG_ARRAY_NOT_FOUND, diskDiscovered);
                return;
            }            
            // Success is shown only when the one array was persisted; a declined overwrite or a
            // persist failure returns an empty list, so no success message appears, and
            // AddPersistedArrays has already shown any error.
            if (arraysManuallyAdded != null && arraysManuallyAdded.Count == 1)
            {
                MessageBox.Show(
                    string.Format(Strings.GUI_MSG_MANUALADD_COMPLETE, Strings.GUI_COMPLETION_SUCCESSFUL_ADVERB),
                    Strings.GUI_TITLE_MANUALADD_COMPLETE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            log("Manual Add: DONE");
        }
     
        private void removeSelectedLabel_LinkClicked(object sender,
            LinkLabelLinkClickedEventArgs e)
        {
            // Goes through the same confirmation and removal path as the Remove button.
            removeSelectedArrays();
        }

        /// <summary>
        /// Closes the form
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Args</param>
        private void dialogOKBtn_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, whose handler passes the event through onDismissDialog.
            this.Close();
        }

        #endregion // Private Methods


        /// <summary>
        /// Writes debug output with a time stamp
        /// </summary>
        /// <param name="str">string format</param>
        /// <param name="args">format arguments</param>
        private static void log(string str, params object[] args)
        {
            // Frame 1 is the method that called log, so each line is prefixed with the caller's
            // name rather than a time.
            StackTrace stackTrace = new StackTrace();
            StackFrame stackFrame = stackTrace.GetFrame(1);
            var method = stackFrame.GetMethod();
            string message = string.Format("{0}: {1}", method.Name, str);
            // The combined text is used as a format string, so placeholders in str are filled from
            // args; output goes only to the console, apart from the tool logger, and since the
            // method is static and touches no controls it is also called from worker threads.
            Console.WriteLine(message, args);
        }

        private void manualAddGroup_Enter(object sender, EventArgs e)
        {
            // While focus is inside the manual-add group, Enter triggers the manual add; leaving
            // the group makes OK the default again.
            this.AcceptButton = this.manualAddBtn;
        }

        private void manualAddGroup_Leave(object sender, EventArgs e)
        {
            this.AcceptButton = this.dialogOKBtn;
        }




        #region Member variables

        /// <summary>
        /// Logger for tool events
        /// </summary>
        private Logger.EventLog.DiscoveryToolLogger logger = new DiscoveryToolLogger();


        #endregion Member variables

        #endregion Methods


    }
}
