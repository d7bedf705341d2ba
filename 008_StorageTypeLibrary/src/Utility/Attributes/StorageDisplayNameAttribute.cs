/*
 * A display-name attribute, allowed only on properties, that looks up its name as a resource key
 * on every read of DisplayName. When no resource matches, the key is returned unchanged.
 */
using System;
using StorageTypeLibrary.Resources;

namespace StorageTypeLibrary.Utility.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class StorageDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        private readonly String resourceName;

        /// <summary>
        /// The base display name stays empty, so the text comes only from the DisplayName override.
        /// </summary>
        public StorageDisplayNameAttribute(String name)
            : base()
        {
            resourceName = name;
        }

        public override String DisplayName
        {
            get
            {
                String resourceString = Strings.ResourceManager.GetString(resourceName);
                if (resourceString == null)
                {
                    resourceString = resourceName;
                }
                return resourceString;
            }
        }
    }
}
