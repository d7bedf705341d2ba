/*
 * Saves, loads, lists and deletes ArrayCredential objects, one XML file each, written and read
 * with DataContractSerializer. Every file lives in the directory returned by
 * RegistryUtility.GetConnectionDirectory. Its name is the credential's WWN with spaces removed
 * plus RegistryUtility.EXT, so persisting and removing find the same file from the credential
 * alone. Loading takes a path instead, such as one from GetPersistedCredentialPaths. Each failure,
 * including a missing or already existing file, surfaces as ArrayCredentialPersistenceException
 * tagged with its type and the path.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.Serialization;
using Microsoft.Win32;
using StorageTypeLibrary.Credential;

namespace StorageTypeLibrary.Utility
{
    public class ArrayCredentialPersistence
    {
        /// <summary>
        /// Public, static and writable; it is passed with the registry path and root to
        /// GetConnectionDirectory each time the directory is resolved.
        /// </summary>
        public static string TMP_DIR = System.IO.Path.GetTempPath();

        public static void PersistArrayCredential(ArrayCredential cred)
        {
            // Defaults to no overwrite, so an existing file raises CREDENTIAL_FILE_EXISTS.
            PersistArrayCredential(cred, false); 
        }

        public static void PersistArrayCredential(ArrayCredential cred, bool overwrite)
        {
            string path = createPersistencePath(cred);

            // This check sits outside the try, so its exception reaches the caller as
            // CREDENTIAL_FILE_EXISTS instead of being rewrapped as a write error.
            if (File.Exists(path) && !overwrite)
            {
                throw new ArrayCredentialPersistenceException(
                    ArrayCredentialPersistenceException.ExceptionType.CREDENTIAL_FILE_EXISTS,
                    string.Format("The file for persistence: {0} already exists", path), path);
            }

            try
            {
                // FileMode.Create truncates an existing file, which is how overwrite replaces the
                // earlier credential.
                Stream stream = File.Open(path, FileMode.Create);

                DataContractSerializer serializer = new
                                   DataContractSerializer(typeof(ArrayCredential));

                serializer.WriteObject(stream, cred);
                stream.Close();
            }
            catch (Exception e)
            {
                // Any failure while opening or serializing, such as missing permissions, is
                // reported as WRITING_PERSISTENCE_ERROR, with the original as the inner exception.
                throw new ArrayCredentialPersistenceException(
                    ArrayCredentialPersistenceException.ExceptionType.WRITING_PERSISTENCE_ERROR,
                    "Error while attempting to persist array credential", path, e);
            }
        }

        public static ArrayCredential RetrieveArrayCredential(string path)
        {
            if (File.Exists(path))
            {
                try
                {
                    Stream istream = File.Open(path, FileMode.Open);
                    DataContractSerializer serializer2 = new
                                       DataContractSerializer(typeof(ArrayCredential));

                    // If the file holds a different type or malformed XML, ReadObject or the cast
                    // throws, and the catch reports READING_PERSISTENCE_ERROR.
                    ArrayCredential cred = (ArrayCredential)serializer2.ReadObject(istream);
                    istream.Close();
                    return cred;
                }
                catch (Exception exception)
                {
                    string msg = "File: " + path + "\nCheck file permissions.\nSupport: Mismatch between serialized object and class definition?";
                    throw new ArrayCredentialPersistenceException(ArrayCredentialPersistenceException.ExceptionType.READING_PERSISTENCE_ERROR, msg, path, exception);
                }
            }
            else
            {
                throw new ArrayCredentialPersistenceException(
                    ArrayCredentialPersistenceException.ExceptionType.CREDENTIAL_FILE_NOT_EXISTS,
                    "Unable to locate the array credential", path);
            }
        }

        public static void RemovePersistance(ArrayCredential cred)
        {
            RemovePersistance(cred, null);
        }

        public static void RemovePersistance(ArrayCredential cred, Predicate<string> confirmationAction)
        {
            string path = createPersistencePath(cred);

            if (File.Exists(path))
            {
                try
                {
                    // A null predicate deletes without asking. A predicate returning false leaves
                    // the file in place and returns normally. Exceptions from the predicate are
                    // also reported as DELETING_PERSISTENCE_ERROR.
                    if (confirmationAction == null || confirmationAction(path))
                    {
                        File.Delete(path);
                    }
                }
                catch (Exception exception)
                {
                    throw new ArrayCredentialPersistenceException(
                        ArrayCredentialPersistenceException.ExceptionType.DELETING_PERSISTENCE_ERROR,
                        "Error deleting credential", path, exception);
                }
            }
            else
            {
                throw new ArrayCredentialPersistenceException(
                    ArrayCredentialPersistenceException.ExceptionType.CREDENTIAL_FILE_NOT_EXISTS,
                    "Credential does not exists.", path);
            }
        }

        public static string createPersistencePath(ArrayCredential cred)
        {
            // The directory is joined by plain concatenation, so it must end with a separator. A
            // WWN of "AB CD" gives the directory plus "ABCD" plus EXT, and a null WWN throws.
            String path = CredentialDirectory() + cred.WWN.Replace(" ", "") + RegistryUtility.EXT;
            return path;
        }

        public static string CredentialDirectory()
        {
            return RegistryUtility.GetConnectionDirectory(RegistryUtility.REG_PATH, 
                                  RegistryUtility.INTEGRATION_PACK_ROOT, 
                  TMP_DIR); 
        }

        public static string[] GetPersistedCredentialPaths()
        {
            // Matches by extension only, so every file in that directory ending in EXT is
            // returned; Directory.GetFiles throws if the directory does not exist.
            return Directory.GetFiles(CredentialDirectory(), "*" + RegistryUtility.EXT);
        }
    }
}
