/*
 * Java-style enum of support bundle subsets, each with a name, an ordinal from 0 and a subset id
 * from 1; e.g. DAILY has ordinal 3 and id 4.
 */
using System;
using java.lang;

namespace devmgr.shared
{
    [Serializable]
    public sealed class CSBSubset : java.lang.Enum
    {
        private static CSBSubset[] m_Values;
        public static CSBSubset BASIC;
        public static CSBSubset WEEKLY;
        public static CSBSubset EVENT;
        public static CSBSubset DAILY;
        public static CSBSubset COMPLETE;
        private int m_SubsetID;

        public int getSubsetID()
        {
            return this.m_SubsetID;
        }
        
        /// <summary>
        /// Returns a copy, so callers that change the array leave m_Values intact.
        /// </summary>
        public static CSBSubset[] values()
        {
            return (CSBSubset[])CSBSubset.m_Values.Clone();
        }

        private CSBSubset(string name, int ordinal, int subsetID) : base(name, ordinal)
        {
            this.m_SubsetID = subsetID;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Looks up a constant by its exact name, such as "EVENT"; Java's Enum.valueOf throws for
        /// unknown names.
        /// </summary>
        public static CSBSubset valueOf(string str)
        {
            return (CSBSubset)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<CSBSubset>.Value, str);
        }

        static CSBSubset()
        {
            CSBSubset.BASIC = new CSBSubset("BASIC", 0, 1);
            CSBSubset.WEEKLY = new CSBSubset("WEEKLY", 1, 2);
            CSBSubset.EVENT = new CSBSubset("EVENT", 2, 3);
            CSBSubset.DAILY = new CSBSubset("DAILY", 3, 4);
            CSBSubset.COMPLETE = new CSBSubset("COMPLETE", 4, 5);
            // The array's order matches the ordinals, which is the order values() returns.
            CSBSubset.m_Values = new CSBSubset[]{CSBSubset.BASIC, CSBSubset.WEEKLY, CSBSubset.EVENT, CSBSubset.DAILY, CSBSubset.COMPLETE};
        }
    }
}
