/*
 * Holds the array-level identity and state fields as plain data, with SAIdentifier and
 * UserAssignedLabel as nested structs. Every reference field is initialized to an empty value
 * rather than null, and each setter stores what it is given without copying or checking.
 */
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    /// <summary>
    /// The storage array's identity and state, as getSAData returns it.
    /// </summary>
    public class SAData : XDRStruct
    {
        /// <summary>
        /// appVersion, fwVersion and arrayAttributes start as zero-length arrays and
        /// managementClassName as an empty string, so a new SAData yields no null from these
        /// getters until a setter stores one.
        /// </summary>
        private byte[] appVersion = new byte[0];

        private SAIdentifier saId = new SAIdentifier();
        private UserAssignedLabel storageArrayLabel = new UserAssignedLabel();
        private string managementClassName = "";
        /// <summary>
        /// bootTime is a raw long, 0 until set; needsAttention and fixing default to false.
        /// </summary>
        private long bootTime;
        private bool needsAttention;
        private bool fixing;
        private int[] arrayAttributes = new int[0];
        private byte[] fwVersion = new byte[0];

        /// <summary>
        /// SAData declares no constructor, so C# supplies a parameterless one, which runs the
        /// initializers above.
        /// </summary>
        public virtual SAIdentifier getSaId() { return saId; }
        public virtual void setSaId(SAIdentifier value) { saId = value; }
        public virtual UserAssignedLabel getStorageArrayLabel() { return storageArrayLabel; }
        public virtual void setStorageArrayLabel(UserAssignedLabel value) { storageArrayLabel = value; }
        public virtual string getManagementClassName() { return managementClassName; }
        public virtual void setManagementClassName(string value) { managementClassName = value; }
        public virtual long getBootTime() { return bootTime; }
        public virtual void setBootTime(long value) { bootTime = value; }
        public virtual bool getNeedsAttention() { return needsAttention; }
        public virtual void setNeedsAttention(bool value) { needsAttention = value; }
        public virtual bool getFixing() { return fixing; }
        public virtual void setFixing(bool value) { fixing = value; }
        public virtual int[] getArrayAttributes() { return arrayAttributes; }
        public virtual void setArrayAttributes(int[] value) { arrayAttributes = value; }
        public virtual byte[] getFwVersion() { return fwVersion; }
        public virtual void setFwVersion(byte[] value) { fwVersion = value; }

        public virtual byte[] getAppVersion() { return appVersion; }
        public virtual void setAppVersion(byte[] value) { appVersion = value; }
    }

    /// <summary>
    /// Names a storage array by its world-wide name.
    /// </summary>
    public class SAIdentifier : XDRStruct
    {
        private byte[] worldWideName = new byte[0];

        /// <summary>
        /// Returns the live array, so a caller writing into it changes the stored name.
        /// </summary>
        public virtual byte[] getWorldWideName() { return worldWideName; }
        public virtual void setWorldWideName(byte[] value) { worldWideName = value; }
    }

    /// <summary>
    /// A label as the array stores it: UTF-16 big-endian bytes.
    /// </summary>
    public class UserAssignedLabel : XDRStruct
    {
        private byte[] value = new byte[0];

        public UserAssignedLabel()
        {
        }

        /// <summary>
        /// Keeps the caller's array itself, not a copy, and does not check it for null or length;
        /// later writes to that array show up in the label.
        /// </summary>
        public UserAssignedLabel(byte[] value)
        {
            this.value = value;
        }

        public virtual byte[] getValue() { return value; }
        public virtual void setValue(byte[] value) { this.value = value; }
    }
}
