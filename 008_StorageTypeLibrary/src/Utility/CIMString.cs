/*
 * Extracts the value part of CIM property text of the form name=value, from either a stored string
 * or a string passed in.
 */
using System;

namespace StorageTypeLibrary.Utility
{
    class CIMString
    {
        private CIMString() { }

        private String FromCIM = null;

        public CIMString(String cim)
        {
            this.FromCIM = cim;
        }

        public String CleanUp()
        {
            return CleanUp(this.FromCIM);
        }

        /// <summary>
        /// Without an "=" the result is the fixed text "Unavailable". For example, Name = "abc"; is
        /// cut to  "abc"; after the "=". Trailing backslashes, quotes, semicolons, newlines and
        /// braces are then trimmed, and the first two characters (the space and the opening quote)
        /// are removed, giving abc.
        /// </summary>
        public static String CleanUp(String cim)
        {
            //If input string contains '=', process it...otherwise, return...
            if (cim.IndexOf("=") != -1)
            {
                String dirty = cim.Trim();
                String clean = (dirty.Substring(dirty.IndexOf("=") + 1));
                clean = clean.TrimEnd("\\\";\n}".ToCharArray());
                clean = clean.Remove(0, 2);
                return clean;
            }
            else
            {
                return "Unavailable";
            }
        }
    }
}
