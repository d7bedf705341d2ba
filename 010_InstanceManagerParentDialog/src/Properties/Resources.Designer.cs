namespace InstanceManagerParentDialog.Properties {
    using System;

    /// <summary>
    ///   The images of the instance manager dialogs (blank placeholders).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("InstanceManagerParentDialog.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap dialog_header_left_rev2 {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("dialog_header_left_rev2");
            }
        }

        internal static System.Drawing.Bitmap galdalorToolBar {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("galdalorToolBar");
            }
        }

        internal static System.Drawing.Bitmap icon_warning {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_warning");
            }
        }
    }
}
