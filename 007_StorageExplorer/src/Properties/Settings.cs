/*
 * Holds the user-scoped TreeNode setting, which reads as "Root" until a saved value exists;
 * Connect.OnDisconnection persists it by calling Save on Default.
 */
namespace StorageExplorer.Properties
{


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    public sealed partial class Settings :
        global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// A single synchronized instance shared by the whole process, so Default can be read and
        /// written from several threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// User-scoped, so each user's value is stored separately from the application's default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Root")]
        public string TreeNode
        {
            get
            {
                return ((string)(this["TreeNode"]));
            }
            set
            {
                this["TreeNode"] = value;
            }
        }

        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
