using System.ComponentModel;
using System.Management.Automation;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Storage.Tests")]

namespace StorageExplorerServer
{
    /// Standard registration pattern for a Snap-In that just provides CmdLets.  This class must be in the root namespace for the DLL.
    [RunInstaller(true)]
    public class StorageExplorerServerSnapIn : PSSnapIn
    {
        /// <summary>
        /// The name that the shell uses to register and load this snap-in.
        /// </summary>
        public override string Name
        {
            get { return "StorageExplorerServer"; }
        }
        public override string Vendor
        {
            get { return "GaldaLor Inc."; }
        }
        /// <summary>
        /// Resource strings take the form "base name,resource name"; the text after the comma
        /// doubles as the fallback value.
        /// </summary>
        public override string VendorResource
        {
            get { return "StorageExplorerServer,GaldaLor Inc."; }
        }

        public override string Description
        {
            get { return "Registers the CmdLets and Providers in this assembly"; }
        }
        /// <summary>
        /// Uses the same "base name,resource name" form as the vendor resource.
        /// </summary>
        public override string DescriptionResource
        {
            get { return "StorageExplorerServer,Registers the CmdLets and Providers in this assembly"; }
        }
    }

}
