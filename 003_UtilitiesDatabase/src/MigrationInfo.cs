using System.Reflection;

namespace Utilities.Database
{
    public class MigrationInfo
    {
        /// <summary> Gets or sets Attribute. </summary>
        public MigrationAttribute Attribute { get; set; }

        /// <summary> Gets or sets Method. </summary>
        public MethodInfo Method { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Only minor versions are shown. Method and Attribute must both be set, or this throws
            // NullReferenceException.
            return string.Format("{0} goes from {1} to {2}", Method.Name, Attribute.MinorFrom, Attribute.MinorTo);
        }
    }
}
