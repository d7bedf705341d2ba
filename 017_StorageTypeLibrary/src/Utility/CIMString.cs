/*
 * Pulls the value out of a CIM property line such as Name = "abc"; and returns "Unavailable" when
 * the text has no '='.
 */
using System;
using System.Collections.Generic;
using ResourceLib;

namespace StorageTypeLibrary.Utility
{
    class CIMString
    {
        private String FromCIM;
        private CIMString() { }

        public CIMString(String cim)
        {
            this.FromCIM = cim;
        }

        public String CleanUp()
        {
            return CleanUp(FromCIM);
        }

        public static String CleanUp(String cim)
        {
            if (cim.IndexOf("=") != -1)
            {
                // The index is taken on the trimmed string, the same one that is cut.
                String cimS = cim.Trim().Substring(cim.Trim().IndexOf("=") + 1);
                cimS = cimS.TrimEnd("\\\";\n}".ToCharArray());
                // Trace: for Name = "abc"; the text after '=' is space, quote, abc, quote,
                // semicolon. The trailing trim drops the quote and semicolon, and removing two
                // characters leaves abc. Null input throws.
                cimS = cimS.Remove(0,2);        // remove leading '\'
                return cimS;
            }
            else return ("Unavailable");
        }

    }
}
