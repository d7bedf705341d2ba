/*
 * Stores storage-array credentials as binary-serialized files, one per array, named from the
 * array's WWN with spaces removed plus RegistryUtility's extension. The directory is resolved
 * through RegistryUtility, with the system temp path passed as an argument. The instance methods
 * implement the credential persister interface by delegating to static methods that build the
 * path, check whether the file exists, then serialize, deserialize or delete it. Every failure is
 * raised as an ArrayCredentialPersistenceException that carries a failure type and the file path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using ManagedSYMbol.Client;
using StorageTypeLibrary.Credential;

namespace ManagedSYMbol.Utility
{
    /// <summary>
    /// Responsible for persisting array credentials.
    /// </summary>
    public class ArrayCredentialPersistence : ICredentialPersister
    {
        /// <summary>
        /// Read once when the type is initialized; it is public and writable, so any change affects
        /// every later directory lookup.
        /// </summary>
        public static string TMP_DIR = Path.GetTempPath();

        /// <summary>
        /// Persists the array credential. If a file with the same name already exists and overwrite is false, an exception is thrown.
        /// </summary>
        /// <param name="credential">ArrayCredential</param>
        public void PersistCredential(IStorageSystemCredential credential, bool overwrite)
        {
            // A credential that is not an ArrayCredential fails this cast with an
            // InvalidCastException.
            PersistArrayCredential((ArrayCredential)credential, overwrite);
        }

        public IStorageSystemCredential RetrieveCredential(string WWN)
        {
            return RetrieveArrayCredential(createPersistencePath(WWN));
        }
        public void DePersistCredential(string WWN)
        {
            // Passes no confirmation predicate, so an existing file is deleted unconditionally; a
            // missing one raises FILE_NOT_FOUND.
            RemovePersistance(WWN, null);
        }

        /// <summary>
        /// Loads every file matching the extension, in the order GetFiles returns them; a single
        /// unreadable file throws and no list is returned.
        /// </summary>
        public List<IStorageSystemCredential> RetrieveAllCredentials()
        {
            List<IStorageSystemCredential> arrayCredentials = new List<IStorageSystemCredential>();
            string[] filenames = GetPersistedCredentialPaths();
            foreach (string path in filenames)
            {
                    arrayCredentials.Add(RetrieveArrayCredential(path));
            }
            return arrayCredentials;
        }

        /// <summary>
        /// Persists the array credential. If a file with the same name already exists, an exception is thrown.
        /// </summary>
        /// <param name="cred">ArrayCredential</param>
        public void PersistArrayCredential(ArrayCredential cred)
        {
            PersistArrayCredential(cred, false);
        }
        /// <summary>
        /// Refuses to replace an existing file unless overwrite is true. With overwrite set,
        /// FileMode.Create truncates the old file, and any open or serialization error is wrapped
        /// as PERSISTENCE_IO_FAILURE.
        /// </summary>
        public static void PersistArrayCredential(ArrayCredential cred, bool overwrite)
        { 
            
            var persistencePath = createPersistencePath(cred.WWN);
            if (File.Exists(persistencePath) && !overwrite)
            {
                throw new ArrayCredentialPersistenceException(PersistCredentialException.ExceptionType.PERSISTENCE_FAILURE, 
                    String.Format("The file for persistence: {0} already exists", persistencePath), persistencePath);
            }

            try
            {
                var s = File.Open(persistencePath, FileMode.Create);
                var binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(s, cred);
                s.Close();
            }
            catch (Exception e)
            {
                throw new ArrayCredentialPersistenceException(PersistCredentialException.ExceptionType.PERSISTENCE_IO_FAILURE, "Error while attempting to persist array credential", persistencePath, e);
            }
        }

        /// <summary>
        /// Attempts to load the array credential that can be found at the path indicated.
        /// </summary>
        /// <param name="path">full file path of serialized credential object</param>
        /// <returns>persisted ArrayCredential object</returns>
        public static ArrayCredential RetrieveArrayCredential(string path)
        {
            if (File.Exists(path))
            {
                try
                {
                    var s = File.Open(path, FileMode.Open);
                    var binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
                    ArrayCredential acred = (ArrayCredential)binaryFormatter.Deserialize(s);
                    s.Close();
                    return acred;
                }
                catch (Exception e)
                {
                    String support = "File: " + path +
                                     "\nCheck file permissions.\nSupport: " +
                                     "Mismatch between serialized object and class definition?";
                    throw new ArrayCredentialPersistenceException(PersistCredentialException.ExceptionType.LOAD_CREDENTIAL_FAILED, support, path, e);
                }
            }
            throw new ArrayCredentialPersistenceException(PersistCredentialException.ExceptionType.FILE_NOT_FOUND, "Unable to locate the array credential", path);
        }

        public static void RemovePersistance(ArrayCredential cred)
        {
            RemovePersistance(cred, null);
        }
        /// <summary>
        /// The predicate receives the full file path; if it returns false, nothing is deleted and
        /// no error is raised. An exception thrown by the predicate is wrapped as DEPERSIST_FAILED.
        /// </summary>
        public static void RemovePersistance(ArrayCredential cred, Predicate<string> confirmationAction)
        {
            RemovePersistance(cred.WWN, confirmationAction);
        }
        //Used for the interface
        public static void RemovePersistance(string WWN, Predicate<string> confirmationAction)
        { 
            string path = createPersistencePath(WWN);
            if (File.Exists(path))
            {
                try
                {
                    if (confirmationAction == null || confirmationAction(path))
                    {
                        File.Delete(path);
                    }
                }
                catch (Exception e)
                {
                    throw new ArrayCredentialPersistenceException(PersistCredentialException.ExceptionType.DEPERSIST_FAILED, 
                        "Error deleting credential", path, e);
                }
            }
            else
            {
                throw new ArrayCredentialPersistenceException(PersistCredentialException.ExceptionType.FILE_NOT_FOUND, "Credential does not exists.", path);
            }
        }

        /// <summary>
        /// Joins the parts by plain concatenation, so the directory string must end with a
        /// separator. Example: a WWN of "60 0A 98" becomes the directory followed by "600A98" and
        /// the extension.
        /// </summary>
        public static String createPersistencePath(String WWN)
        {
            return CredentialDirectory() + NormalizeWWNForFileName(WWN) + RegistryUtility.EXT;
        }
        public static String CredentialDirectory()
        {
            return RegistryUtility.GetConnectionDirectory(RegistryUtility.REG_PATH, RegistryUtility.INTEGRATION_PACK_ROOT, TMP_DIR);
        }
        /// <returns>file names of array credentials; to obtain the WWN, strip the extension from the path using getFileWithoutExtension</returns>
        public static String[] GetPersistedCredentialPaths()
        {
            var searchPattern = "*" + RegistryUtility.EXT;
            String[] paths = Directory.GetFiles(CredentialDirectory(), searchPattern);

            return paths;
        }

        /// <summary>
        /// Only spaces are removed; every other character of the WWN is kept as it is.
        /// </summary>
        private static String NormalizeWWNForFileName(String WWN)
        {
            return WWN.Replace(" ", "");
        }
    }
}
