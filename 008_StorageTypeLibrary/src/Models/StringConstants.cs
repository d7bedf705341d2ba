/*
 * Defines a flat set of internal string constants, grouped by region into four category keys,
 * display-name keys and description keys for storage systems, volumes, volume groups, disk pools,
 * trays, drives and storage system statistics. Every value repeats its own identifier letter for
 * letter, so no two constants share a value and each string is unique within the class. Nothing
 * here holds state or runs code: the class only supplies compile-time strings that other code
 * reads as StringConstants.NAME.
 */
namespace StorageTypeLibrary.Models
{
    /// <summary>
    /// With no access modifier, this top-level class is internal, so its constants are reachable
    /// only inside this assembly. Const fields are implicitly static and need no instance, and the
    /// class declares no instance members, so creating one gains nothing. Because the values are
    /// compile-time constants, referencing code has the literal embedded when it is compiled, and
    /// the strings can also serve as switch case labels or attribute arguments.
    /// </summary>
    class StringConstants
    {
        #region Categories

        /// <summary>
        /// The Categories region holds four keys, each prefixed CATEGORY_, and its values mirror
        /// their names like every other constant here; a new category in the same form would keep
        /// that pattern.
        /// </summary>
        internal const string CATEGORY_IDENTIFICATION = "CATEGORY_IDENTIFICATION";

        internal const string CATEGORY_CONDITION = "CATEGORY_CONDITION";

        internal const string CATEGORY_CHARACTERISTIC = "CATEGORY_CHARACTERISTIC";

        internal const string CATEGORY_STATUS = "CATEGORY_STATUS";

        #endregion
        #region DisplayName

        #region Storage System

        /// <summary>
        /// The Storage System display-name region has fourteen entries. The Storage System
        /// description region further down has the same fourteen suffixes under the DECR_STRGSYS_
        /// prefix, in the same order, so for this group the partner of any entry is found by
        /// swapping DISPLAYNAME for DECR.
        /// </summary>
        internal const string DISPLAYNAME_STRGSYS_FRIENDLYNAME = "DISPLAYNAME_STRGSYS_FRIENDLYNAME";

        internal const string DISPLAYNAME_STRGSYS_WWN = "DISPLAYNAME_STRGSYS_WWN";

        internal const string DISPLAYNAME_STRGSYS_IPADDRESSES = "DISPLAYNAME_STRGSYS_IPADDRESSES";

        internal const string DISPLAYNAME_STRGSYS_MANUFACTURER = "DISPLAYNAME_STRGSYS_MANUFACTURER";

        internal const string DISPLAYNAME_STRGSYS_TOTALCAPACITY = "DISPLAYNAME_STRGSYS_TOTALCAPACITY";

        internal const string DISPLAYNAME_STRGSYS_AVAILABLECAPACITY = "DISPLAYNAME_STRGSYS_AVAILABLECAPACITY";

        internal const string DISPLAYNAME_STRGSYS_STATUS = "DISPLAYNAME_STRGSYS_STATUS";

        internal const string DISPLAYNAME_STRGSYS_DUPLEX = "DISPLAYNAME_STRGSYS_DUPLEX";

        internal const string DISPLAYNAME_STRGSYS_SAFEID = "DISPLAYNAME_STRGSYS_SAFEID";

        internal const string DISPLAYNAME_STRGSYS_FIRMWAREVERSION = "DISPLAYNAME_STRGSYS_FIRMWAREVERSION";

        internal const string DISPLAYNAME_STRGSYS_MODELNAME = "DISPLAYNAME_STRGSYS_MODELNAME";

        internal const string DISPLAYNAME_STRGSYS_SERIALNUMBERS = "DISPLAYNAME_STRGSYS_SERIALNUMBERS";

        internal const string DISPLAYNAME_STRGSYS_MANUFACTUREDATES = "DISPLAYNAME_STRGSYS_MANUFACTUREDATES";
        /// <summary>
        /// This entry and the one above are the two plural date keys of the region; their
        /// description partners close the matching description block in the same order.
        /// </summary>
        internal const string DISPLAYNAME_STRGSYS_CURRENTDATETIMES = "DISPLAYNAME_STRGSYS_CURRENTDATETIMES";

        #endregion
        #region Storage Volume

        /// <summary>
        /// The Storage Volume display region lists eighteen keys, while its description region
        /// lists twenty. The two extra description keys, DECR_VOL_THINRAIDLEVEL and
        /// DECR_VOL_THINSECRITYENABLED, have no DISPLAYNAME_VOL_ entry with the same suffix.
        /// </summary>
        internal const string DISPLAYNAME_VOL_CAPACITY = "DISPLAYNAME_VOL_CAPACITY";

        internal const string DISPLAYNAME_VOL_DRVINTFCTYPES = "DISPLAYNAME_VOL_DRVINTFCTYPES";

        internal const string DISPLAYNAME_VOL_DRVMEDIATYPES = "DISPLAYNAME_VOL_DRVMEDIATYPES";

        internal const string DISPLAYNAME_VOL_LUN = "DISPLAYNAME_VOL_LUN";

        internal const string DISPLAYNAME_VOL_NAME = "DISPLAYNAME_VOL_NAME";

        /// <summary>
        /// Its description partner is DECR_VOL_PARENTSTORAGEPOOL rather than a key ending in
        /// PARENTSTRGPOOL, and the thin variant below pairs the same way with
        /// DECR_VOL_THINPARENTSTORAGEPOOL. For these two, a pair cannot be formed by swapping the
        /// prefix alone.
        /// </summary>
        internal const string DISPLAYNAME_VOL_PARENTSTRGPOOL = "DISPLAYNAME_VOL_PARENTSTRGPOOL";

        internal const string DISPLAYNAME_VOL_THINPARENTSTRGPOOL = "DISPLAYNAME_VOL_THINPARENTSTRGPOOL";

        internal const string DISPLAYNAME_VOL_THINVIRTUALCAPCTY = "DISPLAYNAME_VOL_THINVIRTUALCAPCTY";

        internal const string DISPLAYNAME_VOL_THINMAXVIRTUALCAPCTY = "DISPLAYNAME_VOL_THINMAXVIRTUALCAPCTY";

        internal const string DISPLAYNAME_VOL_RAIDLEVEL = "DISPLAYNAME_VOL_RAIDLEVEL";

        internal const string DISPLAYNAME_VOL_READCACHEENABLED = "DISPLAYNAME_VOL_READCACHEENABLED";

        /// <summary>
        /// The value repeats the identifier's spelling SECRITY exactly, and DECR_VOL_SECRITYENABLED
        /// uses the same spelling, so any code matching on this text has to use it as written.
        /// </summary>
        internal const string DISPLAYNAME_VOL_SECRITYENABLED = "DISPLAYNAME_VOL_SECRITYENABLED";

        internal const string DISPLAYNAME_VOL_SEGMENTSIZE = "DISPLAYNAME_VOL_SEGMENTSIZE";

        internal const string DISPLAYNAME_VOL_STATUS = "DISPLAYNAME_VOL_STATUS";

        internal const string DISPLAYNAME_VOL_WRITECACHEENABLED = "DISPLAYNAME_VOL_WRITECACHEENABLED";

        internal const string DISPLAYNAME_VOL_WRITECACHEFLUSHTIME = "DISPLAYNAME_VOL_WRITECACHEFLUSHTIME";

        internal const string DISPLAYNAME_VOL_WWN = "DISPLAYNAME_VOL_WWN";

        internal const string DISPLAYNAME_VOL_THINPROVISIONED = "DISPLAYNAME_VOL_THINPROVISIONED";

        #endregion
        #region Storage Volume Group

        /// <summary>
        /// The Storage Volume Group display region has twelve keys, and its description region also
        /// has twelve with matching suffixes, though one of them carries the prefix DECR_VOLGP_
        /// instead of DECR_VOLGRP_.
        /// </summary>
        internal const string DISPLAYNAME_VOLGRP_DRVINTFCTYPES = "DISPLAYNAME_VOLGRP_DRVINTFCTYPES";

        internal const string DISPLAYNAME_VOLGRP_DRVMEDIATYPES = "DISPLAYNAME_VOLGRP_DRVMEDIATYPES";

        internal const string DISPLAYNAME_VOLGRP_FREECAPACITY = "DISPLAYNAME_VOLGRP_FREECAPACITY";

        internal const string DISPLAYNAME_VOLGRP_NUMDRIVES = "DISPLAYNAME_VOLGRP_NUMDRIVES";

        internal const string DISPLAYNAME_VOLGRP_NUMVOLS = "DISPLAYNAME_VOLGRP_NUMVOLS";

        internal const string DISPLAYNAME_VOLGRP_RAIDLVL = "DISPLAYNAME_VOLGRP_RAIDLVL";

        internal const string DISPLAYNAME_VOLGRP_SECRTYCAPBLE = "DISPLAYNAME_VOLGRP_SECRTYCAPBLE";

        /// <summary>
        /// Its description partner is DECR_VOLGP_SECURTYENABLED, with VOLGP in place of VOLGRP. A
        /// name built by replacing only DISPLAYNAME with DECR would be DECR_VOLGRP_SECURTYENABLED,
        /// which no constant here holds.
        /// </summary>
        internal const string DISPLAYNAME_VOLGRP_SECURTYENABLED = "DISPLAYNAME_VOLGRP_SECURTYENABLED";

        internal const string DISPLAYNAME_VOLGRP_STATUS = "DISPLAYNAME_VOLGRP_STATUS";

        internal const string DISPLAYNAME_VOLGRP_TOTALCAPACITY = "DISPLAYNAME_VOLGRP_TOTALCAPACITY";

        internal const string DISPLAYNAME_VOLGRP_USERLABEL = "DISPLAYNAME_VOLGRP_USERLABEL";

        internal const string DISPLAYNAME_VOLGRP_WWN = "DISPLAYNAME_VOLGRP_WWN";

        #endregion
        #region Storage Disk Pool

        /// <summary>
        /// The Storage Disk Pool display region holds only this one key, whereas the Storage Disk
        /// Pool description region holds thirteen; DECR_DSKPOOL_NUMTHNVOLS is the description key
        /// with the same suffix.
        /// </summary>
        internal const string DISPLAYNAME_DSKPOOL_NUMTHNVOLS = "DISPLAYNAME_DSKPOOL_NUMTHNVOLS";

        #endregion
        #region Tray
        /// <summary>
        /// The Tray display region lists twenty-two keys, and the Tray description region lists the
        /// same twenty-two suffixes in the same order under DECR_TRAY_.
        /// </summary>
        internal const string DISPLAYNAME_TRAY_ALARMSTATUS = "DISPLAYNAME_TRAY_ALARMSTATUS";

        internal const string DISPLAYNAME_TRAY_BATTERYSTATUS = "DISPLAYNAME_TRAY_BATTERYSTATUS";

        internal const string DISPLAYNAME_TRAY_CURRENTDRIVETYPES = "DISPLAYNAME_TRAY_CURRENTDRIVETYPES";

        internal const string DISPLAYNAME_TRAY_ESMCARDSSTATUS = "DISPLAYNAME_TRAY_ESMCARDSSTATUS";

        internal const string DISPLAYNAME_TRAY_FANSTATUS = "DISPLAYNAME_TRAY_FANSTATUS";

        internal const string DISPLAYNAME_TRAY_ID = "DISPLAYNAME_TRAY_ID";

        internal const string DISPLAYNAME_TRAY_MANUFACTUREDATE = "DISPLAYNAME_TRAY_MANUFACTUREDATE";

        internal const string DISPLAYNAME_TRAY_MANUFACTURER = "DISPLAYNAME_TRAY_MANUFACTURER";

        internal const string DISPLAYNAME_TRAY_NUMALARMS = "DISPLAYNAME_TRAY_NUMALARMS";

        internal const string DISPLAYNAME_TRAY_NUMDRIVESLOTS = "DISPLAYNAME_TRAY_NUMDRIVESLOTS";

        internal const string DISPLAYNAME_TRAY_NUMFANS = "DISPLAYNAME_TRAY_NUMFANS";

        internal const string DISPLAYNAME_TRAY_NUMPOWSPPLIES = "DISPLAYNAME_TRAY_NUMPOWSPPLIES";

        internal const string DISPLAYNAME_TRAY_NUMSFPS = "DISPLAYNAME_TRAY_NUMSFPS";

        /// <summary>
        /// This key and the next two write their counts as NUM_ with an underscore, while the
        /// counts above join NUM directly to the noun. The matching DECR_TRAY_ keys keep the same
        /// forms, so both spellings must be used as written.
        /// </summary>
        internal const string DISPLAYNAME_TRAY_NUM_BATTERIES = "DISPLAYNAME_TRAY_NUM_BATTERIES";

        internal const string DISPLAYNAME_TRAY_NUM_ESMCARDS = "DISPLAYNAME_TRAY_NUM_ESMCARDS";

        internal const string DISPLAYNAME_TRAY_NUM_THRMLSENSORS = "DISPLAYNAME_TRAY_NUM_THRMLSENSORS";

        internal const string DISPLAYNAME_TRAY_PARTNUMBER = "DISPLAYNAME_TRAY_PARTNUMBER";

        /// <summary>
        /// Tray abbreviates this suffix as PATHRDNDNCY while the drive region uses PATHREDUNDNCY,
        /// so the two object types do not share one suffix string for their path keys.
        /// </summary>
        internal const string DISPLAYNAME_TRAY_PATHRDNDNCY = "DISPLAYNAME_TRAY_PATHRDNDNCY";

        internal const string DISPLAYNAME_TRAY_POWSPPLIESSTATUS = "DISPLAYNAME_TRAY_POWSPPLIESSTATUS";

        internal const string DISPLAYNAME_TRAY_SERIALNUMBER = "DISPLAYNAME_TRAY_SERIALNUMBER";

        internal const string DISPLAYNAME_TRAY_SFPSSTATUS = "DISPLAYNAME_TRAY_SFPSSTATUS";

        internal const string DISPLAYNAME_TRAY_THRMLSENSORSTATUS = "DISPLAYNAME_TRAY_THRMLSENSORSTATUS";

        #endregion
        #region Storage Drive

        /// <summary>
        /// The Storage Drive display region has twenty-three keys, matched one for one by the
        /// twenty-three DECR_DRV_ keys of the drive description region. That match includes the
        /// shortened PARENTSTRGPOOL suffix, which the volume description keys spell out in full.
        /// </summary>
        internal const string DISPLAYNAME_DRV_ASSIGNED = "DISPLAYNAME_DRV_ASSIGNED";

        internal const string DISPLAYNAME_DRV_CURRENTINTFCSPEED = "DISPLAYNAME_DRV_CURRENTINTFCSPEED";

        internal const string DISPLAYNAME_DRV_FIRMWAREVERSION = "DISPLAYNAME_DRV_FIRMWAREVERSION";

        internal const string DISPLAYNAME_DRV_INTFCTYPE = "DISPLAYNAME_DRV_INTFCTYPE";

        internal const string DISPLAYNAME_DRV_LOCATION = "DISPLAYNAME_DRV_LOCATION";

        internal const string DISPLAYNAME_DRV_MANUFACTUREDATE = "DISPLAYNAME_DRV_MANUFACTUREDATE";

        internal const string DISPLAYNAME_DRV_MANUFACTURER = "DISPLAYNAME_DRV_MANUFACTURER";

        internal const string DISPLAYNAME_DRV_MEDIATYPE = "DISPLAYNAME_DRV_MEDIATYPE";

        internal const string DISPLAYNAME_DRV_MODE = "DISPLAYNAME_DRV_MODE";

        internal const string DISPLAYNAME_DRV_PARENTSTRGPOOL = "DISPLAYNAME_DRV_PARENTSTRGPOOL";

        internal const string DISPLAYNAME_DRV_PATHREDUNDNCY = "DISPLAYNAME_DRV_PATHREDUNDNCY";

        internal const string DISPLAYNAME_DRV_PRODUCTID = "DISPLAYNAME_DRV_PRODUCTID";

        internal const string DISPLAYNAME_DRV_RWACCESSIBLE = "DISPLAYNAME_DRV_RWACCESSIBLE";

        internal const string DISPLAYNAME_DRV_SECURITYCAPABLE = "DISPLAYNAME_DRV_SECURITYCAPABLE";

        internal const string DISPLAYNAME_DRV_SECURITYENABLED = "DISPLAYNAME_DRV_SECURITYENABLED";

        /// <summary>
        /// Like every field here, this constant holds only its own identifier as text.
        /// </summary>
        internal const string DISPLAYNAME_DRV_SECURITYKEY = "DISPLAYNAME_DRV_SECURITYKEY";

        internal const string DISPLAYNAME_DRV_SECURITYKEYVALID = "DISPLAYNAME_DRV_SECURITYKEYVALID";

        internal const string DISPLAYNAME_DRV_SERIALNUMBER = "DISPLAYNAME_DRV_SERIALNUMBER";

        internal const string DISPLAYNAME_DRV_SPINSPEED = "DISPLAYNAME_DRV_SPINSPEED";

        internal const string DISPLAYNAME_DRV_STATUS = "DISPLAYNAME_DRV_STATUS";

        internal const string DISPLAYNAME_DRV_TOTALCAPACITY = "DISPLAYNAME_DRV_TOTALCAPACITY";

        internal const string DISPLAYNAME_DRV_USABLECAPACITY = "DISPLAYNAME_DRV_USABLECAPACITY";

        internal const string DISPLAYNAME_DRV_WWN = "DISPLAYNAME_DRV_WWN";

        #endregion
        #region Storage System Statistics

        /// <summary>
        /// The statistics region ends the display names with four keys, and the matching four
        /// DECR_STRGSYSSTATS_ keys close the description names at the end of the class.
        /// </summary>
        internal const string DISPLAYNAME_STRGSYSSTATS_DRIVEDATAIN = "DISPLAYNAME_STRGSYSSTATS_DRIVEDATAIN";

        internal const string DISPLAYNAME_STRGSYSSTATS_DRIVEDATAOUT = "DISPLAYNAME_STRGSYSSTATS_DRIVEDATAOUT";

        internal const string DISPLAYNAME_STRGSYSSTATS_HOSTDATAIN = "DISPLAYNAME_STRGSYSSTATS_HOSTDATAIN";

        internal const string DISPLAYNAME_STRGSYSSTATS_HOSTDATAOUT = "DISPLAYNAME_STRGSYSSTATS_HOSTDATAOUT";

        #endregion

        #endregion
        #region Description
        #region Storage System

        /// <summary>
        /// The Description region repeats the object groupings of the display-name region in the
        /// same order, using the prefix DECR_ instead of DISPLAYNAME_. Its Storage System block
        /// pairs one for one with the fourteen display keys above.
        /// </summary>
        internal const string DECR_STRGSYS_FRIENDLYNAME = "DECR_STRGSYS_FRIENDLYNAME";

        internal const string DECR_STRGSYS_WWN = "DECR_STRGSYS_WWN";

        internal const string DECR_STRGSYS_IPADDRESSES = "DECR_STRGSYS_IPADDRESSES";

        internal const string DECR_STRGSYS_MANUFACTURER = "DECR_STRGSYS_MANUFACTURER";

        internal const string DECR_STRGSYS_TOTALCAPACITY = "DECR_STRGSYS_TOTALCAPACITY";

        internal const string DECR_STRGSYS_AVAILABLECAPACITY = "DECR_STRGSYS_AVAILABLECAPACITY";

        internal const string DECR_STRGSYS_STATUS = "DECR_STRGSYS_STATUS";

        internal const string DECR_STRGSYS_DUPLEX = "DECR_STRGSYS_DUPLEX";

        internal const string DECR_STRGSYS_SAFEID = "DECR_STRGSYS_SAFEID";

        internal const string DECR_STRGSYS_FIRMWAREVERSION = "DECR_STRGSYS_FIRMWAREVERSION";

        internal const string DECR_STRGSYS_MODELNAME = "DECR_STRGSYS_MODELNAME";

        internal const string DECR_STRGSYS_SERIALNUMBERS = "DECR_STRGSYS_SERIALNUMBERS";

        internal const string DECR_STRGSYS_MANUFACTUREDATES = "DECR_STRGSYS_MANUFACTUREDATES";
        internal const string DECR_STRGSYS_CURRENTDATETIMES = "DECR_STRGSYS_CURRENTDATETIMES";

        #endregion
        #region Storage Volume

        internal const string DECR_VOL_CAPACITY = "DECR_VOL_CAPACITY";

        internal const string DECR_VOL_DRVINTFCTYPES = "DECR_VOL_DRVINTFCTYPES";

        internal const string DECR_VOL_DRVMEDIATYPES = "DECR_VOL_DRVMEDIATYPES";

        internal const string DECR_VOL_LUN = "DECR_VOL_LUN";

        internal const string DECR_VOL_NAME = "DECR_VOL_NAME";

        internal const string DECR_VOL_PARENTSTORAGEPOOL = "DECR_VOL_PARENTSTORAGEPOOL";

        internal const string DECR_VOL_THINPARENTSTORAGEPOOL = "DECR_VOL_THINPARENTSTORAGEPOOL";

        internal const string DECR_VOL_THINVIRTUALCAPCTY = "DECR_VOL_THINVIRTUALCAPCTY";

        internal const string DECR_VOL_THINMAXVIRTUALCAPCTY = "DECR_VOL_THINMAXVIRTUALCAPCTY";

        /// <summary>
        /// This key and DECR_VOL_THINSECRITYENABLED below are the two volume description keys with
        /// no display-name entry of the same suffix.
        /// </summary>
        internal const string DECR_VOL_THINRAIDLEVEL = "DECR_VOL_THINRAIDLEVEL";

        internal const string DECR_VOL_THINSECRITYENABLED = "DECR_VOL_THINSECRITYENABLED";

        internal const string DECR_VOL_RAIDLEVEL = "DECR_VOL_RAIDLEVEL";

        internal const string DECR_VOL_READCACHEENABLED = "DECR_VOL_READCACHEENABLED";

        internal const string DECR_VOL_SECRITYENABLED = "DECR_VOL_SECRITYENABLED";

        internal const string DECR_VOL_SEGMENTSIZE = "DECR_VOL_SEGMENTSIZE";

        internal const string DECR_VOL_STATUS = "DECR_VOL_STATUS";

        internal const string DECR_VOL_WRITECACHEENABLED = "DECR_VOL_WRITECACHEENABLED";

        internal const string DECR_VOL_WRITECACHEFLUSHTIME = "DECR_VOL_WRITECACHEFLUSHTIME";

        internal const string DECR_VOL_WWN = "DECR_VOL_WWN";

        internal const string DECR_VOL_THINPROVISIONED = "DECR_VOL_THINPROVISIONED";

        #endregion
        #region Storage Volume Group

        /// <summary>
        /// This is the only volume group description key under the DECR_VOLGP_ prefix; every other
        /// key in the region uses DECR_VOLGRP_, so a search by that longer prefix would not return
        /// it.
        /// </summary>
        internal const string DECR_VOLGP_SECURTYENABLED = "DECR_VOLGP_SECURTYENABLED";

        internal const string DECR_VOLGRP_DRVINTFCTYPES = "DECR_VOLGRP_DRVINTFCTYPES";

        internal const string DECR_VOLGRP_DRVMEDIATYPES = "DECR_VOLGRP_DRVMEDIATYPES";

        internal const string DECR_VOLGRP_FREECAPACITY = "DECR_VOLGRP_FREECAPACITY";

        internal const string DECR_VOLGRP_NUMDRIVES = "DECR_VOLGRP_NUMDRIVES";

        internal const string DECR_VOLGRP_NUMVOLS = "DECR_VOLGRP_NUMVOLS";

        internal const string DECR_VOLGRP_RAIDLVL = "DECR_VOLGRP_RAIDLVL";

        internal const string DECR_VOLGRP_SECRTYCAPBLE = "DECR_VOLGRP_SECRTYCAPBLE";

        internal const string DECR_VOLGRP_STATUS = "DECR_VOLGRP_STATUS";

        internal const string DECR_VOLGRP_TOTALCAPACITY = "DECR_VOLGRP_TOTALCAPACITY";

        internal const string DECR_VOLGRP_USERLABEL = "DECR_VOLGRP_USERLABEL";

        internal const string DECR_VOLGRP_WWN = "DECR_VOLGRP_WWN";

        #endregion
        #region Storage Disk Pool

        /// <summary>
        /// Twelve of the thirteen Storage Disk Pool description suffixes also occur in the volume
        /// group region, such as NUMDRIVES, FREECAPACITY and WWN. NUMTHNVOLS is the one that does
        /// not, and it is also the only suffix with a DISPLAYNAME_DSKPOOL_ key.
        /// </summary>
        internal const string DECR_DSKPOOL_NUMVOLS = "DECR_DSKPOOL_NUMVOLS";

        internal const string DECR_DSKPOOL_RAIDLVL = "DECR_DSKPOOL_RAIDLVL";

        internal const string DECR_DSKPOOL_DRVINTFCTYPES = "DECR_DSKPOOL_DRVINTFCTYPES";

        internal const string DECR_DSKPOOL_SECURTYENABLED = "DECR_DSKPOOL_SECURTYENABLED";

        internal const string DECR_DSKPOOL_DRVMEDIATYPES = "DECR_DSKPOOL_DRVMEDIATYPES";

        internal const string DECR_DSKPOOL_FREECAPACITY = "DECR_DSKPOOL_FREECAPACITY";

        internal const string DECR_DSKPOOL_NUMDRIVES = "DECR_DSKPOOL_NUMDRIVES";

        /// <summary>
        /// This is the single disk pool description key whose suffix also appears in the disk pool
        /// display region.
        /// </summary>
        internal const string DECR_DSKPOOL_NUMTHNVOLS = "DECR_DSKPOOL_NUMTHNVOLS";

        internal const string DECR_DSKPOOL_SECRTYCAPBLE = "DECR_DSKPOOL_SECRTYCAPBLE";

        internal const string DECR_DSKPOOL_STATUS = "DECR_DSKPOOL_STATUS";

        internal const string DECR_DSKPOOL_TOTALCAPACITY = "DECR_DSKPOOL_TOTALCAPACITY";

        internal const string DECR_DSKPOOL_USERLABEL = "DECR_DSKPOOL_USERLABEL";

        internal const string DECR_DSKPOOL_WWN = "DECR_DSKPOOL_WWN";

        #endregion
        #region Tray
        /// <summary>
        /// The Tray description keys run in the same order and with the same suffixes as the Tray
        /// display keys, including both the NUM and NUM_ count forms.
        /// </summary>
        internal const string DECR_TRAY_ALARMSTATUS = "DECR_TRAY_ALARMSTATUS";

        internal const string DECR_TRAY_BATTERYSTATUS = "DECR_TRAY_BATTERYSTATUS";

        internal const string DECR_TRAY_CURRENTDRIVETYPES = "DECR_TRAY_CURRENTDRIVETYPES";

        internal const string DECR_TRAY_ESMCARDSSTATUS = "DECR_TRAY_ESMCARDSSTATUS";

        internal const string DECR_TRAY_FANSTATUS = "DECR_TRAY_FANSTATUS";

        internal const string DECR_TRAY_ID = "DECR_TRAY_ID";

        internal const string DECR_TRAY_MANUFACTUREDATE = "DECR_TRAY_MANUFACTUREDATE";

        internal const string DECR_TRAY_MANUFACTURER = "DECR_TRAY_MANUFACTURER";

        internal const string DECR_TRAY_NUMALARMS = "DECR_TRAY_NUMALARMS";

        internal const string DECR_TRAY_NUMDRIVESLOTS = "DECR_TRAY_NUMDRIVESLOTS";

        internal const string DECR_TRAY_NUMFANS = "DECR_TRAY_NUMFANS";

        internal const string DECR_TRAY_NUMPOWSPPLIES = "DECR_TRAY_NUMPOWSPPLIES";

        internal const string DECR_TRAY_NUMSFPS = "DECR_TRAY_NUMSFPS";

        internal const string DECR_TRAY_NUM_BATTERIES = "DECR_TRAY_NUM_BATTERIES";

        internal const string DECR_TRAY_NUM_ESMCARDS = "DECR_TRAY_NUM_ESMCARDS";

        internal const string DECR_TRAY_NUM_THRMLSENSORS = "DECR_TRAY_NUM_THRMLSENSORS";

        internal const string DECR_TRAY_PARTNUMBER = "DECR_TRAY_PARTNUMBER";

        internal const string DECR_TRAY_PATHRDNDNCY = "DECR_TRAY_PATHRDNDNCY";

        internal const string DECR_TRAY_POWSPPLIESSTATUS = "DECR_TRAY_POWSPPLIESSTATUS";

        internal const string DECR_TRAY_SERIALNUMBER = "DECR_TRAY_SERIALNUMBER";

        internal const string DECR_TRAY_SFPSSTATUS = "DECR_TRAY_SFPSSTATUS";

        internal const string DECR_TRAY_THRMLSENSORSTATUS = "DECR_TRAY_THRMLSENSORSTATUS";
        #endregion
        #region Storage Drive

        /// <summary>
        /// The Storage Drive description keys use the same twenty-three suffixes as the drive
        /// display keys. The security suffixes are spelled out as SECURITY here, unlike the SECRTY
        /// and SECURTY forms in the volume group and disk pool regions.
        /// </summary>
        internal const string DECR_DRV_ASSIGNED = "DECR_DRV_ASSIGNED";

        internal const string DECR_DRV_CURRENTINTFCSPEED = "DECR_DRV_CURRENTINTFCSPEED";

        internal const string DECR_DRV_FIRMWAREVERSION = "DECR_DRV_FIRMWAREVERSION";

        internal const string DECR_DRV_INTFCTYPE = "DECR_DRV_INTFCTYPE";

        internal const string DECR_DRV_LOCATION = "DECR_DRV_LOCATION";

        internal const string DECR_DRV_MANUFACTUREDATE = "DECR_DRV_MANUFACTUREDATE";

        internal const string DECR_DRV_MANUFACTURER = "DECR_DRV_MANUFACTURER";

        internal const string DECR_DRV_MEDIATYPE = "DECR_DRV_MEDIATYPE";

        internal const string DECR_DRV_MODE = "DECR_DRV_MODE";

        internal const string DECR_DRV_PARENTSTRGPOOL = "DECR_DRV_PARENTSTRGPOOL";

        internal const string DECR_DRV_PATHREDUNDNCY = "DECR_DRV_PATHREDUNDNCY";

        internal const string DECR_DRV_PRODUCTID = "DECR_DRV_PRODUCTID";

        internal const string DECR_DRV_RWACCESSIBLE = "DECR_DRV_RWACCESSIBLE";

        internal const string DECR_DRV_SECURITYCAPABLE = "DECR_DRV_SECURITYCAPABLE";

        internal const string DECR_DRV_SECURITYENABLED = "DECR_DRV_SECURITYENABLED";

        internal const string DECR_DRV_SECURITYKEY = "DECR_DRV_SECURITYKEY";

        internal const string DECR_DRV_SECURITYKEYVALID = "DECR_DRV_SECURITYKEYVALID";

        internal const string DECR_DRV_SERIALNUMBER = "DECR_DRV_SERIALNUMBER";

        internal const string DECR_DRV_SPINSPEED = "DECR_DRV_SPINSPEED";

        internal const string DECR_DRV_STATUS = "DECR_DRV_STATUS";

        internal const string DECR_DRV_TOTALCAPACITY = "DECR_DRV_TOTALCAPACITY";

        internal const string DECR_DRV_USABLECAPACITY = "DECR_DRV_USABLECAPACITY";

        internal const string DECR_DRV_WWN = "DECR_DRV_WWN";

        #endregion
        #region Storage System Statistics

        /// <summary>
        /// These four statistics description keys pair with the four display keys of the statistics
        /// display region by identical suffix.
        /// </summary>
        internal const string DECR_STRGSYSSTATS_DRIVEDATAIN = "DECR_STRGSYSSTATS_DRIVEDATAIN";

        internal const string DECR_STRGSYSSTATS_DRIVEDATAOUT = "DECR_STRGSYSSTATS_DRIVEDATAOUT";

        internal const string DECR_STRGSYSSTATS_HOSTDATAIN = "DECR_STRGSYSSTATS_HOSTDATAIN";

        /// <summary>
        /// This is the last constant. Every object region except volumes and disk pools has the
        /// same suffix set in both its display and description blocks.
        /// </summary>
        internal const string DECR_STRGSYSSTATS_HOSTDATAOUT = "DECR_STRGSYSSTATS_HOSTDATAOUT";

        #endregion

        #endregion
    }
}
