namespace StorageExplorerServer.Properties {
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("StorageExplorerServer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up a localized string similar to Storage.Terms.Properties.Resources.
        /// </summary>
        internal static string VENDOR_RESOURCES {
            get {
                return ResourceManager.GetString("VENDOR_RESOURCES", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Storage.Terms.dll.
        /// </summary>
        internal static string VENDOR_RESOURCE_ASSEMBLY {
            get {
                return ResourceManager.GetString("VENDOR_RESOURCE_ASSEMBLY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SELECT Name FROM {0} WHERE Type = 'Network Name'.
        /// </summary>
        internal static string WMI_QUERY_CLUSTERED_INSTANCES {
            get {
                return ResourceManager.GetString("WMI_QUERY_CLUSTERED_INSTANCES", resourceCulture);
            }
        }
    }
}
