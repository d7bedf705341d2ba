/*
 * Holds the login details for one storage array (up to two IP addresses, a WWN, port, user and
 * password) and supports serialization through ISerializable. The password is kept only in
 * encrypted form: the Password setter runs it through EncryptionUtil and the getter returns that
 * encrypted text. So GetObjectData writes the encrypted value, and the deserialization constructor
 * restores it straight into the field. A new instance starts with the default user, port and
 * password, while IP1, IP2 and WWN stay null until set.
 */
using System;
using System.Collections.Generic;
using StorageTypeLibrary.Utility;
using System.Runtime.Serialization;

namespace StorageTypeLibrary.Credential
{
    /// <summary>
    /// Simple wrapper for Array credential
    /// </summary>
    [Serializable]
    public class ArrayCredential : ISerializable
    {
        /// <summary>
        /// Only the Password setter and the deserialization constructor write this field, and both
        /// store encrypted text.
        /// </summary>
        private String encryptedPassword;
        private String _ip1;
        private String _ip2;
        private String _wwn;
        private static string DEFAULT_PW = "<default-password>";
        private static string DEFAULT_USER = "admin";
        private static int DEFAULT_PORT = 2463;

        //simple get/set for the credential object
        public String IP1
        {
            get { return _ip1; }
            set { _ip1 = value; }
        }

        public String IP2
        {
            get { return _ip2; }
            set { _ip2 = value; }
        }

        public String WWN
        {
            get { return _wwn; }
            set { _wwn = value; }
        }

        /// <summary>
        /// Reading and writing are not symmetric: a plain password goes in, but its encrypted form
        /// comes out, so assigning a read value back would encrypt it a second time.
        /// </summary>
        public String Password
        {
            get { return this.encryptedPassword; }
            set
            {
                this.encryptedPassword = EncryptionUtil.EncryptString(value);
            }
        }

        private int _port;

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }
        private String _user;

        public String User
        {
            get { return _user; }
            set { _user = value; }
        }

        //Deserialize
        public ArrayCredential(SerializationInfo info, StreamingContext ctxt)
        {
            // Written to the field rather than through Password because the serialized value is
            // already encrypted; the setter would encrypt it again.
            this.encryptedPassword = (String)info.GetValue("Password", typeof(String));
            this.Port = (int)info.GetValue("Port", typeof(int));
            this.User = (String)info.GetValue("User", typeof(String));

            this.IP1 = (String)info.GetValue("IP1", typeof(String));
            this.IP2 = (String)info.GetValue("IP2", typeof(String));
            this.WWN = (String)info.GetValue("WWN", typeof(String));

        }

        public ArrayCredential()
        {
            // Goes through the setter, so the default password is stored encrypted like any other.
            this.Password = DEFAULT_PW;
            this.Port = DEFAULT_PORT;
            this.User = DEFAULT_USER;
        }

        //Serialize
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Password yields the encrypted text, so the plain password is not written to the
            // serialization stream.
            info.AddValue("Password", this.Password);
            info.AddValue("Port", this.Port);
            info.AddValue("User", this.User);

            info.AddValue("IP1", this.IP1);
            info.AddValue("IP2", this.IP2);
            info.AddValue("WWN", this.WWN);

        }

        /// <summary>
        /// Get IP addresses in an ArrayCredential. Only return non-null IP.
        /// </summary>
        /// <returns></returns>
        public List<String> GetIPList()
        {
            List<String> list = new List<string>();

            // Only null is filtered out, so an empty string is still added. Addresses keep the
            // order IP1 then IP2: with only IP2 set the list holds just IP2, and with neither set
            // it is empty.
            if (null != this.IP1)
            {
                list.Add(this.IP1);
            }
            if (null != this.IP2)
            {
                list.Add(this.IP2);
            }

            return list;
        }


    }
}
