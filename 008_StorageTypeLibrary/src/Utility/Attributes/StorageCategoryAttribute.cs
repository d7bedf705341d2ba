/*
 * A category attribute whose text is looked up as a key in the library's string resources, falling
 * back to the base class lookup when no resource has that key.
 */
using System.Text;

namespace StorageTypeLibrary.Utility.Attributes
{
    public class StorageCategoryAttribute : System.ComponentModel.CategoryAttribute
    {
        public StorageCategoryAttribute(string value) : base(value)
        {
        }
        /// <summary>
        /// The base CategoryAttribute calls this to localize the category text.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            string resourceString = Resources.Strings.ResourceManager.GetString(value);
            if (resourceString == null)
            {
                resourceString = base.GetLocalizedString(value);
            }
            return resourceString;
        }
    
    }
}
