/*
 * Acts as the add-in's entry object in the SQL Server Management Studio host, receiving lifecycle
 * calls and the two commands named by APP_COMMAND_NAME and APP_DETAILS_COMMAND_NAME. QueryStatus
 * tells the host whether those commands can be used, and Exec routes an invocation to the matching
 * window-creation method. CreateStorageExplorerWindow resolves the server through
 * AddinControl.GetConnection, creates a tool window hosting AddinControl and wires the tree to the
 * add-in and DTE objects. If the tree reports a failed creation state, it closes the window again.
 * Errors are shown in a dialog and logged, and OnDisconnection saves user settings and deletes
 * both commands.
 */
using System;
using System.Reflection;
using Extensibility;
using EnvDTE;
using EnvDTE80;
using StorageExplorer;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.UI.VSIntegration;

using Microsoft.SqlServer.Management.Common;
using PublicStrings = StorageExplorer.Common.Resources.PublicStrings.Strings;
using StorageExplorer.Common.Controls.Classes;
using Microsoft.SqlServer.Management.UI.VSIntegration.ObjectExplorer;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings.Resources;
using StorageExplorer.Common;
using StorageExplorer.Common.Controls;
using Logger.EventLog;
using Logger.TraceFile;
using StorageExplorer.Common.Properties;
using System.Drawing;
using System.Runtime.InteropServices;


namespace StorageExplorer
{
    [GuidAttribute("5243AA2F-A401-4f3a-BE46-FB7E1C7B2243")]
    public partial class Connect : IDTExtensibility2, IDTCommandTarget
    {
        #region "Private Variables"
        /// <summary>
        /// Host automation object and this add-in's instance, which Exec passes to the
        /// window-creation methods; CreateStorageExplorerWindow also reads the host's window
        /// collection from m_applicationObject.
        /// </summary>
        private DTE2 m_applicationObject;
        private AddIn m_addInInstance;
        private string m_CommandBar = "StorageExplorer.CommandBar";

        #endregion

        #region "Constructor"

        /// <summary>
        /// Registers an SSMS_ClientTracer on the global Trace listeners with AutoFlush on, so every
        /// Trace.WriteLine in the add-in reaches it at once; each new Connect instance adds one
        /// more listener.
        /// </summary>
        public Connect()
        {
            SSMS_ClientTracer trace = new SSMS_ClientTracer();
            Trace.AutoFlush = true;
            Trace.Listeners.Add(trace);
            Trace.WriteLine("* * * INFO: Connect ctor() loaded");
        }
        #endregion

        #region "IDTExtensility2 implementation"

        /// <summary>
        /// This method gets called when the target environment's host is unloaded.
        /// </summary>
        /// <param name="disconnectMode"></param>
        /// <param name="custom"></param>
        public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
        {
            Trace.WriteLine("* * * INFO: Begin OnDisconnection");
            Trace.WriteLine("disconnect mode: " + disconnectMode.ToString());
            // Settings are saved once for every open window whose caption is either the main or
            // the details title, so two matching windows save twice and no matching window saves
            // nothing.
            foreach (Window window in ServiceCache.ExtensibilityModel.Windows)
            {
                if (window.Caption == PublicStrings.APPLICATION_TITLE || window.Caption == PublicStrings.DETAILS_APPLICATION_TITLE)
                {
                    //save data
                    Properties.Settings.Default.Save();
                }
            }
            Commands2 commands = (Commands2)ServiceCache.ExtensibilityModel.Commands;
            // Deletes both add-in commands from the host's command collection on every
            // disconnection, whatever the disconnect mode.
            foreach (Command command in commands)
            {
                if (command.Name == PrivateStrings.APP_COMMAND_NAME || command.Name == PrivateStrings.APP_DETAILS_COMMAND_NAME)
                {
                    command.Delete();
                }
            }
        }

        /// <summary>
        /// Implements the OnAddInsUpdate method of the IDTExtensibility2 interface. 
        /// Receives notification when the collection of Add-ins has changed.
        /// </summary>
        /// <param name="custom"></param>
        /// <see class='IDTExtensibility2' />
        public void OnAddInsUpdate(ref Array custom)
        {
            Trace.WriteLine("* * * INFO: Before OnAddInsUPdate");
        }

        /// <summary>
        /// Implements the OnStartupComplete method of the IDTExtensibility2 interface. 
        /// Receives notification that the host application has completed loading.
        /// </summary>
        /// <param name="custom"></param>
        /// <see class='IDTExtensibility2' />
        public void OnStartupComplete(ref Array custom)
        {
            Trace.WriteLine("* * * INFO: Before OnStartupComplete");
        }

        /// <summary>
        /// Implements the OnBeginShutdown method of the IDTExtensibility2 interface. 
        /// Receives notification that the host application is being unloaded.
        /// </summary>
        /// <param name="custom"></param>
        /// <see class='IDTExtensibility2' />
        public void OnBeginShutdown(ref Array custom)
        {
            Trace.WriteLine("* * * INFO: Before OnBeginShutdown");
        }
        #endregion

        #region "IDTCommandTarget implementation"
        /// <summary>
        /// Implements the QueryStatus method of the IDTCommandTarget interface. 
        /// This is called when the command's availability is updated
        /// </summary>
        /// <param name="commandName" />
        /// <param name="neededText" />
        /// <param name="status" />
        /// <param name="commandText" />
        /// <see cref='EnvDTE.IDTCommandTarget.QueryStatus' />
        public void QueryStatus(string commandName, EnvDTE.vsCommandStatusTextWanted neededText, ref EnvDTE.vsCommandStatus status, ref object commandText)
        {
            Trace.WriteLine("* * * INFO: Before QueryStatus");
            // Status is only set when the host asks for no text. The main command is reported as
            // supported and enabled, the details command as supported but not enabled, and any
            // other command leaves status untouched.
            if (neededText == vsCommandStatusTextWanted.vsCommandStatusTextWantedNone)
            {
                if (commandName == PrivateStrings.APP_COMMAND_NAME)
                {
                    status = (vsCommandStatus)vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
                    return;
                }
                else if (commandName == PrivateStrings.APP_DETAILS_COMMAND_NAME)
                {
                    status = (vsCommandStatus)vsCommandStatus.vsCommandStatusSupported;
                }
            }
            Trace.WriteLine("* * * INFO: After OnAddInsUPdate");
        }

        /// <summary>
        /// Implements the Exec method of the IDTCommandTarget interface. 
        /// This is called wen the command is invoked.
        /// </summary>
        /// <param name="commandName" />
        /// <param name="executeOption" />
        /// <param name="varIn" />
        /// <param name="varOut" />
        /// <param name="handled" />
        /// <see cref='EnvDTE.IDTCommandTarget.Exec' />
        public void Exec(string commandName, EnvDTE.vsCommandExecOption executeOption, ref object varIn, ref object varOut, ref bool handled)
        {
            Trace.WriteLine("* * * INFO: Before Exec");
            handled = false;
            // Only default execution is handled; for any other option or an unknown command name,
            // handled stays false.
            if (executeOption == vsCommandExecOption.vsCommandExecOptionDoDefault)
            {
                if (commandName == PrivateStrings.APP_COMMAND_NAME)
                {
                    CreateStorageExplorerWindow(m_applicationObject, m_addInInstance);
                    handled = true;
                    return;
                }
                else if (commandName == PrivateStrings.APP_DETAILS_COMMAND_NAME)
                {
                    CreateStorageExplorerDetailsWindow(m_applicationObject, m_addInInstance);
                    handled = true;
                    return;
                }
            }
            Trace.WriteLine("* * * INFO: After Exec");
        }
        /// <summary>
        /// Opens the main tool window, and the order matters. The connection is resolved first, so
        /// a missing server raises ERROR_NO_DB_TO_EXPLORE before any window exists. The tree's
        /// creation state is checked only after the window is shown and the tree is wired up. Any
        /// exception is shown through HandleSSMSAddInException and logged under
        /// OPERATION_TREEVIEW_CREATION.
        /// </summary>
        public void CreateStorageExplorerWindow(DTE2 application, AddIn addinInstance)
        {
            Trace.WriteLine("* * * INFO: Before CreateStorageExplorerWindow");
            Trace.WriteLine("* * * INFO: Getting Application Window");
            Windows2 applicationWindows = m_applicationObject.Windows as Windows2;
            Trace.WriteLine("* * * INFO: Application Window Not Null? " + (applicationWindows != null));
            // When the host's window collection is not a Windows2, nothing is created and no error
            // is reported.
            if (applicationWindows != null)
            {
                // Fixed identity for the tool window, passed to the host as a GUID string wrapped
                // in braces.
                Guid windowGuid = new System.Guid("{8BA22065-2716-4df2-AAA1-E03E64051C27}");
                object controlObject = null;
                Trace.WriteLine("* * * INFO: Getting Executing Assembly");
                Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                try
                {
                    if (AddinControl.GetConnection() == false)
                        throw new Exception(Storage.Terms.Properties.Resources.ERROR_NO_DB_TO_EXPLORE);
                    Trace.WriteLine("* * * INFO: Creating the Storage Explorer panel");
                    // Creates a tool window hosting a new AddinControl, loaded by type name from
                    // this assembly's file; the created control is handed back through
                    // controlObject.
                    Window storageExplorerWindow = applicationWindows.CreateToolWindow2(addinInstance,
                                                                                            executingAssembly.Location,
                                                                                            typeof(AddinControl).FullName,
                                                                                            PublicStrings.APPLICATION_TITLE,
                                                                                            "{" + windowGuid.ToString() + "}",
                                                                                            ref controlObject);
                    Trace.WriteLine("* * * INFO: Getting the Storage Explorer Tree");
                    // The cast relies on CreateToolWindow2 having filled controlObject with the
                    // AddinControl instance; the tree then receives the add-in and DTE references.
                    ExplorerTree explorerTree = ((AddinControl)controlObject).explorerTree1;
                    if (explorerTree == null)
                        throw new Exception(Storage.Terms.Properties.Resources.ERROR_NO_DB_TO_EXPLORE);
                    explorerTree.SSMSAddIn = addinInstance;
                    explorerTree.DTE = this.m_applicationObject;

                    Trace.WriteLine("* * * INFO: Setting the Tab Icon");
                    // Pixels of exactly this colour in the tab bitmap are made transparent before
                    // the bitmap's handle is given to the window tab.
                    Bitmap b = Resources._1;
                    Color c = Color.FromArgb(0, 254, 0);
                    b.MakeTransparent(c);
                    storageExplorerWindow.SetTabPicture(b.GetHbitmap());

                    storageExplorerWindow.Visible = true;

                    Trace.WriteLine("* * * INFO: Checking the explorer tree state");
                    // The creation state is a static field shared by all ExplorerTree instances. A
                    // failure is mapped to a database, schema or unknown message, logged, and the
                    // window is then closed without saving.
                    if (ExplorerTree.explorerTreeState != ExplorerTreeCreationState.ExplorerTreeCreationSuccessful)
                    {
                        string errorMessage = string.Empty;
                        switch (ExplorerTree.explorerTreeState)
                        {
                            case ExplorerTreeCreationState.ExplorerTreeCreationDatabaseError:
                                errorMessage = PublicStrings.ERROR_EXPLORER_TREE_DATABASE;
                                break;
                            case ExplorerTreeCreationState.ExplorerTreeCreationSchemaError:
                                errorMessage = PublicStrings.ERROR_EXPLORER_TREE_SCHEMA;
                                break;
                            default:
                                errorMessage = PublicStrings.ERROR_EXPLORER_TREE_CREATE_UNKNOWN;
                                break;
                        }
                        SSMS_ClientLogger ssmsClientLogger = new SSMS_ClientLogger();
                        ssmsClientLogger.LogError(PublicStrings.OPERATION_TREEVIEW_CREATION,
                            TraceStatus.ERROR_STATUS,
                            errorMessage);
                        storageExplorerWindow.Close(vsSaveChanges.vsSaveChangesNo);
                    }
                }
                catch (Exception ex)
                {
                    // Both a dialog and a log entry are produced; the dialog's caption is
                    // ERROR_VIEWMENU_CREATION and its text is the full chain of exception
                    // messages.
                    HandleSSMSAddInException(PublicStrings.ERROR_VIEWMENU_CREATION, ex);
                    SSMS_ClientLogger ssmsClientLogger = new SSMS_ClientLogger();
                    ssmsClientLogger.LogError(PublicStrings.OPERATION_TREEVIEW_CREATION,
                            TraceStatus.ERROR_STATUS,
                            ex.Message);

                }
                Trace.WriteLine("* * * INFO: After CreateExplorerWindow");
            }
        }

        public void CreateStorageExplorerDetailsWindow(DTE2 application, AddIn addinInstance)
        {

        }

        /// <summary>
        /// Joins the message of the exception and of each inner exception with " : ". For example,
        /// an outer error "A" wrapping "B" wrapping "C" yields "A : B : C". That text goes to the
        /// trace, the event log and an error dialog captioned with message.
        /// </summary>
        private void HandleSSMSAddInException(string message, Exception e)
        {
            string strResult = e.Message;
            while (e.InnerException != null)
            {
                strResult = strResult + " : " + e.InnerException.Message;
                e = e.InnerException;

            }
            string m = strResult;
            // Commas are replaced with <comma> only in this trace line; the event log and the
            // dialog get the original text.
            Trace.WriteLine("HandledException: " + m.Replace(",", "<comma>"));
            // The resource value is passed as the event source. If that source is not registered,
            // WriteEntry tries to create it. A failure here is traced and the dialog is still shown.
            try
            {
                EventLog.WriteEntry(
                    Storage.Terms.Properties.Resources.LOG_EVENT_CLIENT_LOG_NAME,
                    m);
            }
            catch (Exception logEx)
            {
                Trace.WriteLine("EventLog write failed: " + logEx.Message);
            }
            MessageBox.Show(
                m,
                message,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }
        #endregion
    }

}
