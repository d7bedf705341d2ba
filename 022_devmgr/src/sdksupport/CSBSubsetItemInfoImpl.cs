using System;
using devmgr.shared;

namespace devmgr.sdksupport
{
    /// <summary>
    /// One item of a support bundle subset, as the subset content configuration describes it.
    /// Items sort by priority.
    /// </summary>
    public class CSBSubsetItemInfoImpl : java.lang.Object, java.lang.Comparable, ICloneable
    {
        private int m_ItemID;
        private string m_FileName;
        private string m_Description;
        private string m_ContentType;
        private int m_Priority;

        /// <summary>
        /// The item kind whose code the configuration gives; UNKNOWN_ITEM for a code of none.
        /// </summary>
        public virtual CSBSubsetItemID getItemID()
        {
            foreach (CSBSubsetItemID id in CSBSubsetItemID.values())
            {
                if (id.getCSBSubsetItemID() == m_ItemID)
                {
                    return id;
                }
            }
            return CSBSubsetItemID.UNKNOWN_ITEM;
        }

        /// <summary>
        /// Whether this item is one of the known kinds, which the gatherer can collect.
        /// </summary>
        public virtual bool canGatherItem()
        {
            return getItemID() != CSBSubsetItemID.UNKNOWN_ITEM;
        }

        public virtual void setItemID(int i) { m_ItemID = i; }
        public virtual string getFileName() { return m_FileName; }
        public virtual void setFileName(string str) { m_FileName = str; }
        public virtual string getDescription() { return m_Description; }
        public virtual void setDescription(string str) { m_Description = str; }
        public virtual string getContentType() { return m_ContentType; }
        public virtual void setContentType(string str) { m_ContentType = str; }
        public virtual int getPriority() { return m_Priority; }
        public virtual void setPriority(int i) { m_Priority = i; }

        public virtual object clone()
        {
            return MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return clone();
        }

        int IComparable.CompareTo(object obj)
        {
            return compareTo(obj);
        }

        public virtual int compareTo(object obj)
        {
            return m_Priority.CompareTo(((CSBSubsetItemInfoImpl)obj).m_Priority);
        }
    }
}
