using System;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Collections.Generic;
using System.Text;
using System.Management.Automation;
using System.Collections;

using StorageTypeLibrary;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Credential;

using PowerShellLibrary;
using PowerShellLibrary.Commands.Array;

using ManagedSYMbol.Exceptions;
using Licensing;

namespace StorageExplorerServer
{
    /// <summary>
    /// Reads, locates and writes trial-licence records on an array. Every array call tries the
    /// SEGIDMGMTLICENSE group first and falls back to WINCLIENTS after a SYMbolException. Records
    /// are the ASCII header "project:version:type:feature:length:" followed by the raw encrypted
    /// bytes.
    /// </summary>
    public static class TrialLicenseProcessing
    {
        private static Logger.ILogger Logger = EnvironmentSettings.ServerLogger;

        /// <summary>
        /// Project name (without trademark or registered trademark symbols.
        /// "Calypso" symbol that indicates that the formatting of a record should
        /// be interpreted to match Calypso software design requirements.
        /// </summary>
        public const string PROJECT_STRING = "Calypso";

        /// <summary>
        /// The purpose of this "symbol" is to uniquely identify the version of
        /// the MCR format being used.  By allowing the software to read multiple
        /// version numbers, it allows the MCR format to continually improve while
        /// allowing support for older record formats.
        /// </summary>
        public const string VERSION_STRING = "1.0";

        /// <summary>
        /// The purpose of this "symbol" is to identify the format of the record
        /// that will be returned
        /// </summary>
        public const string LICENSE_TYPE_STRING = "A";

        public const string FEATURE_STRING = "A";

        /// <summary>
        /// Delineator string used to separate the individual MCR elements in the produced MCR record.
        /// </summary>
        public const string DELINEATOR_STRING = ":";

        /// <summary>
        /// Key text appended to the safe ID when generating the encrypted timestamp.
        /// </summary>
        public const string TIME_KEY = "TIME_KEY_PLACEHOLDER";

        /// <summary>
        /// The date format used for date parsing from strings.
        /// </summary>
        public const string DATE_FORMAT = "yyyyMMddHHmm";

        /// <summary>
        /// Default trial duration, used when the duration cannot be read.
        /// </summary>
        private const string DEFAULT_DURATION_STRING = "0";

        /// <summary>
        /// Do not allow more than 1024 records in an MCR - that is
        /// considered to be a sick condition.  (0-1023 records)
        /// </summary>
        public const int MCR_MAX_RECORD_NUM = 1023;

        /// <summary>
        /// Reads the trial duration, in whatever unit GenerateEncryptedTimestamp expects, from the
        /// vendor resource assembly in the install directory. Assembly.LoadFrom runs outside the
        /// try, so a missing assembly file throws to the caller rather than giving the default.
        /// </summary>
        public static int getTrialDuration()
        {
            string trialDuration = string.Empty;
            // Find the path to the vendor resource assembly.
            string installpath = (
              EnvironmentSettings.GetInstallPathName() +
              Path.DirectorySeparatorChar);
            string path = installpath + Properties.Resources.VENDOR_RESOURCE_ASSEMBLY;

            ResourceManager tmpResMgr = new ResourceManager(
              Properties.Resources.VENDOR_RESOURCES,
              Assembly.LoadFrom(path));

            try
            {
                trialDuration = tmpResMgr.GetString(
                    Storage.Terms.Properties.Resources.TRIAL_LICENSE_DURATION,
                    CultureInfo.InstalledUICulture );
            }
            catch (MissingSatelliteAssemblyException)
            {
                Logger.Verbose("Caught MissingSatelliteAssemblyException in cmdletbase");
                trialDuration = DEFAULT_DURATION_STRING;
            }
            catch (MissingManifestResourceException)
            {
                Logger.Verbose("Caught MissingManifestResourceException in cmdletbase");
                trialDuration = DEFAULT_DURATION_STRING;
            }
            catch
            {
                trialDuration = DEFAULT_DURATION_STRING;
            }

            // TryParse leaves 0 when the text is not an integer, so "" or "abc" both give a
            // duration of 0, the same as DEFAULT_DURATION_STRING.
            int licenseDuration = 0;
            int.TryParse(trialDuration, out licenseDuration);
            return licenseDuration;
        }

        /// <summary>
        /// Returns the expiration time of the software being controlled by the specified
        /// array WWN.
        /// </summary>
        public static DateTime getTrialExpirationTime(string arrayWwn, string safeId, string desiredCtlrIP)
        {
            // All three arguments are ignored. The result is always the local time now plus 100
            // years.
            DateTime expires = DateTime.Now;

            // The expiration time is now hardcoded to one hundred years from now.
            expires = expires.AddYears(100);

            return expires;
        }

        /// <summary>
        /// Reads an MCR record (record #id) and checks to see if it is in the valid expected format.
        /// If it is in the appropriate format, the expiration time is interpreted and decrypted and returned.
        /// If it is not in the appropriate format, the current time is returned (i.e. the MCR is considered "expired").
        /// </summary>
        public static DateTime readMgmtClientRecord(List<IStorageSystemCredential> credList, string safeId, int id)
        {
            // At most two reads. A SYMbolException on the first switches to WINCLIENTS for the
            // second; any other exception retries the same group once. If both fail, or the
            // project field does not match, the current time (expired) is returned.
            bool isSSMSrec = true;
            for (int attempt = 0; attempt < 2; attempt++) 
            {
                ReadDataFromArray cmdlet = new ReadDataFromArray();
                cmdlet.Credentials = credList;
                if (isSSMSrec)
                    cmdlet.GroupId = DataRecordGroupID.SEGIDMGMTLICENSE;
                else
                    cmdlet.GroupId = DataRecordGroupID.WINCLIENTS;
                cmdlet.RecordId = id;
                byte[] flexCode = new byte[0];
                try
                {
                    IEnumerable invokeResults = cmdlet.Invoke();
                    // If the cmdlet yields several results, only the last is kept. If it yields
                    // none, the array stays empty and the record reads as expired.
                    foreach (Object remoteRecord in invokeResults)
                    {
                        // Convert the associated data into a string.
                        flexCode = (byte[])remoteRecord;
                    }
                    // Convert the associated data into a string.
                    string fullString = Encoding.ASCII.GetString(flexCode);
                    // Check to see if string is invalid - if so, return expired time.
                    if (string.IsNullOrEmpty(fullString))
                        return DateTime.Now; // return "expired"
                    // Split based on delineation strings.
                    string[] delineationStrings = fullString.Split(DELINEATOR_STRING.ToCharArray());
                    // Check to see if the project string is correct - if not, treat as empty.
                    if (delineationStrings[0].Equals(PROJECT_STRING))
                    {
                        // Check to see if the version string is correct - if not, treat as empty.
                        string verString = delineationStrings[1];
                        // Check to see if the license (record type) string is correct - if not, treat as empty.
                        string licnString = delineationStrings[2];
                        // Check to see if the feature string is correct - if not, treat as empty.
                        string featString = delineationStrings[3];
                        // The fifth delineation piece is interpreted as the flex code length.
                        int flexCodeLength = Convert.ToInt32(delineationStrings[4]);
                        // Index beyond the 5 described above to get to the "flex code".
                        int index = 0;
                        // The header is not taken from the split fields, because the encrypted
                        // bytes may themselves contain ':'. This skips past exactly five
                        // delimiters in the raw bytes instead. For "Calypso:1.0:A:A:16:" the index
                        // ends at 19, the first encrypted byte.
                        int delineatorsFound = 0;
                        while (delineatorsFound < 5 && index < flexCode.Length)
                        {
                            if (flexCode[index++] == DELINEATOR_STRING[0])
                            {
                                delineatorsFound++;
                            }
                        }
                        // Copy the "flex code" from its location in the record into a new byte array.
                        byte[] encryptedTime = new byte[flexCodeLength];
                        // Throws if the record is shorter than index plus the stated length, as
                        // does a header with fewer than five fields. Both are caught below and
                        // count as a failed attempt.
                        System.Buffer.BlockCopy(flexCode, index, encryptedTime, 0, flexCodeLength);
                        // Determine the expiration time encoded in the encrypted MCR record.
                        DateTime expireTime = (LicenseProcessing.GetExpirationTime(encryptedTime, safeId));
                        // Return the expiration time encoded in the MCR record.
                        return expireTime;
                    }
                }
                catch (SYMbolException)
                {
                    isSSMSrec = false;
                    continue;
                }
                catch (Exception)
                {
                    continue;
                }
            }
            // If no value is identified to insert, return as empty. 
            return DateTime.Now;
        }

        /// <summary>
        /// Returns the first empty record number in 0..1022, or -1. A SYMbolException sets i to -1
        /// so the loop restarts at 0 in the WINCLIENTS group. Other exceptions skip that record.
        /// </summary>
        private static int findFirstEmptyRecord(List<IStorageSystemCredential> credList, string safeId)
        {
            bool isSSMSrec = true;
            // Examine all of the records sequentially.
            for (int i = 0; i < MCR_MAX_RECORD_NUM; i++)
            {
                ReadDataFromArray cmdlet = new ReadDataFromArray();
                cmdlet.Credentials = credList;
                if (isSSMSrec)
                    cmdlet.GroupId = DataRecordGroupID.SEGIDMGMTLICENSE;
                else
                    cmdlet.GroupId = DataRecordGroupID.WINCLIENTS;
                cmdlet.RecordId = i;
                byte[] flexCode = new byte[0];

                try
                {
                    IEnumerable invokeResults = cmdlet.Invoke();
                    foreach (Object remoteRecord in invokeResults)
                    {
                        // Convert the associated data into a string.
                        flexCode = (byte[])remoteRecord;
                    }
                    // Convert the associated data into a string.
                    string fullString = Encoding.ASCII.GetString(flexCode);
                    // Check to see if string is empty - if so, the first empty string is found.
                    if (string.IsNullOrEmpty(fullString))
                        return i;
                }
                catch (SYMbolException)
                {
                    isSSMSrec = false;
                    i = -1;
                    continue;
                }
                catch (Exception)
                {
                    continue;
                }
            }
            // If no value is identified to insert, return -1.
            return -1;
        }

        /// <summary>
        /// Scans records 0..1023 inclusive and returns the first whose first field is
        /// PROJECT_STRING. An empty record ends the search with -1, so records are taken to be
        /// filled from 0 upward with no gaps. Any exception other than SYMbolException also ends
        /// the search with -1.
        /// </summary>
        private static int findSsmsRecord(List<IStorageSystemCredential> credList, string safeId)
        {
            bool isSSMSrec = true;            
            // Examine all of the records sequentially.
            for (int i = 0; i < (MCR_MAX_RECORD_NUM + 1); i++)
            {
                ReadDataFromArray cmdlet = new ReadDataFromArray();
                cmdlet.Credentials = credList;
                if (isSSMSrec)
                    cmdlet.GroupId = DataRecordGroupID.SEGIDMGMTLICENSE;
                else
                    cmdlet.GroupId = DataRecordGroupID.WINCLIENTS;
                cmdlet.RecordId = i;
                byte[] flexCode = new byte[0];

                try
                {
                    IEnumerable invokeResults = cmdlet.Invoke();
                    foreach (Object remoteRecord in invokeResults)
                    {
                        // Convert the associated data into a string.
                        flexCode = (byte[])remoteRecord;
                    }
                    // Convert the associated data into a string.
                    string fullString = Encoding.ASCII.GetString(flexCode);
                    // Check to see if string is invalid - if so, return expired time.
                    if (string.IsNullOrEmpty(fullString))
                        return (-1); // return "expired"
                    // Split based on delineation strings.
                    string[] delineationStrings = fullString.Split(DELINEATOR_STRING.ToCharArray());
                    // Check to see if the project string is correct...if so, return this record number.
                    if (delineationStrings[0].Equals(PROJECT_STRING))
                        return i;
                }
                catch (SYMbolException)
                {
                    isSSMSrec = false;
                    i = -1;
                    continue;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
            // If no value is identified to insert, return -1.
            return (-1);
        }

        /// <summary>
        /// Writes the header plus encrypted timestamp to record id. With a 16-byte timestamp the
        /// record is "Calypso:1.0:A:A:16:" (19 bytes) followed by 16 bytes, 35 in total.
        /// </summary>
        private static void writeMgmtClientRecord(List<IStorageSystemCredential> credList, string safeId, int id)
        {
            // Generate a timestamp
            string licenseString = (safeId + TIME_KEY);
            // The length is written as decimal ASCII so that Convert.ToInt32 in
            // readMgmtClientRecord parses it back.
            int trialDuration = getTrialDuration();
            byte[] encryptedBytes = LicenseProcessing.GenerateEncryptedTimestamp(trialDuration, licenseString);

            // This is the length of the encrypted expiration time (e.g. 16 bytes)
            string flexSize = (encryptedBytes.Length.ToString());

            // Create a prepend string, with the encryption time (in bytes) appended in the 6th position.
            string prependString = (
                PROJECT_STRING + DELINEATOR_STRING +
                VERSION_STRING + DELINEATOR_STRING +
                LICENSE_TYPE_STRING + DELINEATOR_STRING +
                FEATURE_STRING + DELINEATOR_STRING +
                flexSize + DELINEATOR_STRING);
            // Convert the metadata containing the delimiters into a byte array.
            byte[] prepend = Encoding.ASCII.GetBytes(prependString);

            // Combine the two byte arrays into one array.
            byte[] completeExpiration = new byte[prepend.Length + encryptedBytes.Length];
            System.Buffer.BlockCopy(prepend, 0, completeExpiration, 0, prepend.Length);
            System.Buffer.BlockCopy(encryptedBytes, 0, completeExpiration, prepend.Length, encryptedBytes.Length);

            // The loop has no break, so a successful first write is followed by a second write to
            // the same group. Only a SYMbolException moves the second attempt to WINCLIENTS.
            bool isSSMSrec = true;
            for (int attempt = 0; attempt < 2; attempt++)
            {
                WriteDataToArray cmdlet = new WriteDataToArray();
                cmdlet.Credentials = credList;
                // Overwritten by the group choice just below; only that choice reaches the array.
                cmdlet.GroupId = DataRecordGroupID.WINCLIENTS;
                cmdlet.RecordId = id;
                cmdlet.Data = completeExpiration;
                // Determine whether or not to try writing the MCR to the more modern record location first.
                if (isSSMSrec)
                    cmdlet.GroupId = DataRecordGroupID.SEGIDMGMTLICENSE;
                else
                    cmdlet.GroupId = DataRecordGroupID.WINCLIENTS;

                try
                {
                    IEnumerable invokeResults = cmdlet.Invoke();
                    foreach (Object remoteRecord in invokeResults)
                    {
                    }
                }
                catch (SYMbolException)
                {
                    isSSMSrec = false;
                    continue;
                }
                catch (Exception)
                {
                    continue;
                }
            }
        }
    }
}
