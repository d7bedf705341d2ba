// Stands in for System.Management.Automation.PSSnapIn: the class that marks an assembly as a snap-in and names it (what InstallUtil registers for Add-PSSnapin).
namespace System.Management.Automation
{
    public abstract class PSSnapIn
    {
        public abstract string Name { get; }

        public abstract string Vendor { get; }

        /// <summary>"BaseName,ResourceId" of a localised Vendor; null: none.</summary>
        public virtual string VendorResource { get { return null; } }

        public abstract string Description { get; }

        /// <summary>"BaseName,ResourceId" of a localised Description; null: none.</summary>
        public virtual string DescriptionResource { get { return null; } }
    }
}
