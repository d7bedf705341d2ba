using System.Collections.Generic;

namespace StorageExplorerServer
{
    /// <summary>
    /// The maximum IOPS of the controllers of one model family.
    /// </summary>
    public class ModelMaxIops
    {
        private readonly string _ModelName;

        public ModelMaxIops(string modelName, int maxIops)
        {
            _ModelName = modelName.ToLower();
            MaxIops = maxIops;
        }

        public int MaxIops { get; private set; }

        /// <summary>True when the lower-case controller model name holds this family's name.</summary>
        public bool Matches(string modelName)
        {
            return modelName.Contains(_ModelName);
        }
    }

    /// <summary>
    /// Constants and SQL text helpers of the server cmdlets.
    /// </summary>
    public static class ServerConstants
    {
        /// <summary>Controller families by model name; the first match wins.</summary>
        public static readonly IList<ModelMaxIops> MODEL_MAX_IOPS = new List<ModelMaxIops>
        {
            new ModelMaxIops("2600", 25000),
            new ModelMaxIops("5400", 43250)
        };

        /// <summary>The value as a quoted SQL literal (quotes doubled), or null.</summary>
        public static string q(object value)
        {
            return value == null ? "null" : "'" + value.ToString().Replace("'", "''") + "'";
        }

        public static string RemoveSpaces(string value)
        {
            return value.Replace(" ", string.Empty);
        }
    }
}
