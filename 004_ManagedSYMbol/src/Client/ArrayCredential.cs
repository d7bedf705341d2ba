using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using StorageTypeLibrary.Credential;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Utility;

namespace ManagedSYMbol.Client
{
    /// <summary>
    /// A class that will hold the Networked Information for a SYMbol/Exos Array
    /// this information will contain the ip(s) to query, port, user and password(s)
    /// </summary>
    [Serializable]
    public class ArrayCredential : ISerializable, IStorageSystemCredential
    {
        private static string DEFAULT_PW = string.Empty;
        private static string DEFAULT_USER = string.Empty;
        private static short DEFAULT_PORT = 2463;

        private const string SRLZTN_FIELD_PASSWORD = "Password";
        private const string SRLZTN_FIELD_PORT = "Port";
        private const string SRLZTN_FIELD_USER = "User";
        private const string SRLZTN_FIELD_IP1 = "IP1";
        private const string SRLZTN_FIELD_IP2 = "IP2";
        private const string SRLZTN_FIELD_WWN = "WWN";

        /// <summary>
        /// This class is simply a decorator object to build credentials
        /// for connecting to an Array, this class is extremely 
        /// serializable
        /// </summary>
        public ArrayCredential(SerializationInfo info, StreamingContext ctxt)
        {
            // Password and Port are read directly and must exist in the stream; a missing one
            // throws.
            Password = (string)info.GetValue(SRLZTN_FIELD_PASSWORD, typeof(string));
            Port = (short)info.GetValue(SRLZTN_FIELD_PORT, typeof(short));

            // User and the IPs go through DeserializeField, so a stream lacking them gives null
            // instead of throwing.
            User = (string)DeserializeField(info, SRLZTN_FIELD_USER, typeof (string));
            IP1 = (string)DeserializeField(info, SRLZTN_FIELD_IP1, typeof(string));
            IP2 = (string)DeserializeField(info, SRLZTN_FIELD_IP2, typeof(string));
            // WWN is read directly, so a stream without it fails to load.
            WWN = (string)info.GetValue(SRLZTN_FIELD_WWN, typeof(string));
        }

        public ArrayCredential()
        {
            Password = DEFAULT_PW;
            Port = DEFAULT_PORT;
            User = DEFAULT_USER;
        }

        /// <summary>
        /// Returns null when the field is absent or cannot be read, letting older serialized
        /// credentials load.
        /// </summary>
        private object DeserializeField(SerializationInfo info, string fieldName, Type type)
        {
            try
            {
                return info.GetValue(fieldName, type);
            }
            catch
            {
                //this catch is basically needed for backwards compatiblity
                //because if the field is not in the original serializiation info
                //then it will toss a System.Runtime.Serialization.SerializationException 
                //even though you retrieve the value as a possibly null object then cast it to the type.
                //this is not happy and will therefore cause us to check every issue
                //http://msdn.microsoft.com/en-us/library/system.runtime.serialization.serializationexception.aspx
                //say that the serializationexception is thrown as the key is not found in the serialized store.
                //however if we don't add default value we can't assume
                //we need to remain backwards compatible and there doesn't appear to be any way to query the 
                //serialize store....
                return null;
            }
        }
        
        /// <summary>
        /// add our fields as another serialization mechanism.
        /// 
        /// NOTE! there is one downside to this approach.  Since serialization stores 
        /// the data in the binary file by value and NOT by field type, this means if you
        /// accidently add a new data object to the serialization, it will run into an exception
        /// because it stores it into a base type that is not explicitly serialized by this interface.
        /// It is necessary to tell the fomatter who is coding the serialization to serialize all objects
        /// necessary to store...
        /// </summary>
        /// <param name="info"></param>
        /// <param name="ctxt"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // The getter yields the decrypted password, so it is written in plain form and
            // re-encrypted by the setter when read back.
            info.AddValue(SRLZTN_FIELD_PASSWORD, Password);
            info.AddValue(SRLZTN_FIELD_PORT, Port);
            
            // Null values are left out entirely; DeserializeField turns their absence back into
            // null.
            SerializeField(info, SRLZTN_FIELD_USER, User);
            SerializeField(info, SRLZTN_FIELD_IP1, IP1);
            SerializeField(info, SRLZTN_FIELD_IP2, IP2);
            info.AddValue(SRLZTN_FIELD_WWN, WWN);
            
        }

        /// <summary>
        /// Skipping null keeps the stream readable by the tolerant reader; only User and the IPs
        /// take this path.
        /// </summary>
        private void SerializeField<T>(SerializationInfo info, string fieldName, T value)
        {
            if (value != null)
            {
                info.AddValue(fieldName, value);
            }
        }
       
        /// <summary>
        /// get the list of controllers (IPs to connect to them (there are ordered IPs here not sure where a controller 
        /// is that coult be assigned in some context base grouping...)
        /// </summary>
        /// <returns></returns>
        public List<string> GetIPList()
        {
            // Returns IP1 then IP2, skipping nulls but not empty strings; the list can be empty.
            List<string> ipList = new List<string>();
            if (IP1 != null)
            {
                ipList.Add(IP1);
            }

            if (IP2 != null)
            {
                ipList.Add(IP2);
            }

            return ipList;
        }

        /// <summary>
        /// the first IP address to try to connect to for the controller
        /// </summary>
        public string IP1
        {
            get;
            set;
        }

        /// <summary>
        /// the 2nd address to try for the controller
        /// </summary>
        public string IP2
        {
            get;
            set;
        }

        /// <summary>
        /// the World Wide Name of the array
        /// </summary>
        public string WWN
        {
            get;
            set;
        }


        private string encryptedPassword;
        /// <summary>
        /// the encyrpted password to authenticate with, the decrypted passwrod comes
        /// from this object
        /// </summary>
        public string Password
        {
            // Only the encrypted form is stored in the object; each get decrypts and each set
            // encrypts.
            get { return EncryptionUtil.DecryptString(encryptedPassword); }
            set { encryptedPassword = EncryptionUtil.EncryptString(value); }
        }

        public short Port { 
            get; 
            set;
        }

        public string User { get; set; }
    }
}
