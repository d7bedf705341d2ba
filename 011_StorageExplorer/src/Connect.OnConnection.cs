namespace StorageExplorer
{
    using System;
    using System.Diagnostics;
    using EnvDTE;
    using EnvDTE80;
    using Extensibility;
    using StorageExplorer.Common.Resources.PublicStrings;
    using PrivateResources = StorageExplorer.Common.Resources.PrivateStrings.Resources;

    public partial class Connect
    {
        /// <summary>
        /// This method is called when the add-in is loaded by SSMS: keeps the host and the add-in
        /// objects, and adds the add-in's two commands (the Storage Explorer window and its details
        /// window), which QueryStatus, Exec and OnDisconnection name.
        /// </summary>
        /// <param name="application">the host's DTE2 object</param>
        /// <param name="connectMode">how the add-in was loaded</param>
        /// <param name="addInInst">the AddIn object of this add-in</param>
        /// <param name="custom">byref array of optional arguments</param>
        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            Trace.WriteLine("* * * INFO: Begin OnConnection");
            m_applicationObject = (DTE2)application;
            m_addInInstance = (AddIn)addInInst;

            object[] contextGUIDS = new object[] { };
            Commands2 commands = (Commands2)m_applicationObject.Commands;
            int statusValue = (int)vsCommandStatus.vsCommandStatusSupported + (int)vsCommandStatus.vsCommandStatusEnabled;

            commands.AddNamedCommand2(m_addInInstance, PrivateResources.COMMAND_NAME, Strings.APPLICATION_TITLE, Strings.APPLICATION_TITLE,
                true, 0, ref contextGUIDS, statusValue, (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
            commands.AddNamedCommand2(m_addInInstance, PrivateResources.DETAILS_COMMAND_NAME, Strings.DETAILS_APPLICATION_TITLE, Strings.DETAILS_APPLICATION_TITLE,
                true, 0, ref contextGUIDS, statusValue, (int)vsCommandStyle.vsCommandStylePictAndText, vsCommandControlType.vsCommandControlTypeButton);
            Trace.WriteLine("* * * INFO: After OnConnection");
        }
    }
}
