/*
 * A description attribute that stores a resource key and resolves it in the library's string table
 * each time Description is read. When no entry exists, the key itself is used as the text.
 */
using System.Text;

namespace StorageTypeLibrary.Utility.Attributes
{
    public class StorageDescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        private readonly string descriptionKey;

        /// <summary>
        /// The parameterless base leaves the base description empty; all text comes from the
        /// Description override.
        /// </summary>
        public StorageDescriptionAttribute(string descriptionKey)
        {
            this.descriptionKey = descriptionKey;
        }

        public override string Description
        {
            get
            {
                string resourceString = Resources.Strings.ResourceManager.GetString(descriptionKey);
                if (resourceString == null)
                {
                    resourceString = descriptionKey;
                }
                return resourceString;
            }
        }
    }
}
