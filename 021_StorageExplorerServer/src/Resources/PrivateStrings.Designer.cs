namespace StorageExplorerServer.Resources {
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PrivateStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal PrivateStrings() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("StorageExplorerServer.Resources.PrivateStrings", typeof(PrivateStrings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up a localized string similar to SELECT Host_ID FROM dbo.Host WHERE Host_Name = '{0}' AND IP_Address = '{1}'.
        /// </summary>
        internal static string QUERY_HOSTID_FROM_NAME_AND_IP {
            get {
                return ResourceManager.GetString("QUERY_HOSTID_FROM_NAME_AND_IP", resourceCulture);
            }
        }
    }
}
