/*
 * Represents one physical database file in the tree. Its properties come from SQL Server
 * Management Objects: the database must report Normal status, then its file groups are searched
 * for a data file with this file name, then its log files. Its children come from a host-volume
 * query keyed by the stored volume id. Each row adds a Windows disk entry and a LUN entry as plain
 * tree nodes and yields one VolumeNode. Text, node key and user identification are the bare file
 * name, and the tooltip shows the full path.
 */
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using StorageExplorer.Common.Alerting;
using StorageExplorer.Common.Exception;
using StorageExplorer.Common.Resources.PrivateStrings;
using StorageExplorer.Common.Resources.PublicStrings;
using Storage;
using Storage.Terms.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace StorageExplorer.Common.Controls.Classes
{
    using Resources = StorageExplorer.Common.Resources.PrivateStrings.Resources;

    /// <summary>
    /// Database File Node in the tree
    /// </summary>
    public class DatabaseFileNode : DatabaseTypeNode
    {
        private const string ICON_KEY_LUN = "LUN";
        private const string ICON_KEY_WINDOWS_DISK = "phydisk";

        public DatabaseFileNode(AbstractTreeNode parentDBNode, string databasePath,
                                int hostVolumeId, string mountpoint, string databaseName)
            : base(parentDBNode, databaseName)
        {
            DatabasePath = databasePath;
            HostVolumeId = hostVolumeId;
            MountPoint = mountpoint;
            Tablename = Resources.TABLE_HOSTDBMSFILE;
            SQLStatement = Resources.QUERY_HOSTDBMSFILE;
        }

        public override string UserIdentification
        {
            get { return DatabaseFileName; }
        }

        internal string DatabaseFileName
        {
            get { return Path.GetFileName(DatabasePath); }
        }

        internal override string TypeTerminology
        {
            get { return Storage.Terms.Properties.Resources.TERM_DATABASE_FILE_CAPTLZD; }
        }

        protected override string IconKeyBase
        {
            get
            {
                // Takes everything after the last dot and lowercases it, so "Sales_log.LDF" gives
                // "ldf". A name with no dot gets -1 from LastIndexOf, which becomes 0 after adding
                // 1, so the whole name is used.
                string ext = DatabaseFileName.Substring(DatabaseFileName.LastIndexOf('.') + 1);
                Debug.WriteLine("DatabaseFileNode.cs: File {0}   Extension: {1}", DatabaseFileName, ext);
                return ext.ToLower();
            }
        }

        protected override object NodeKey
        {
            get { return DatabaseFileName; }
        }

        private string DatabasePath { get; set; }

        private int HostVolumeId { get; set; }
        private string MountPoint { get; set; }

        /// <summary>
        /// This will return one of two objects - a DataFile or LogFile object 
        /// </summary>
        internal override object CreatePropertiesObject()
        {
            var sqlConnection = DataAccess.CreateServerConnection();
            var server = new Server(sqlConnection);
            Microsoft.SqlServer.Management.Smo.Database database = server.Databases[DatabaseName];
            FileGroupCollection fileGroups = database.FileGroups;

            // GetDatabaseStatus opens its own connection. Any status other than Normal stops here
            // with a DatabaseStatusException, before any file is searched.
            DatabaseStatus status = GetDatabaseStatus();
            if (status != DatabaseStatus.Normal)
            {
                throw new DatabaseStatusException(DatabaseName, status);
            }

            DataFile retVal = null;
            foreach (FileGroup fg in fileGroups)
            {
                foreach (DataFile df in fg.Files)
                {
                    // Only the file name is compared, not the directory, so both "D:\a\x.mdf" and
                    // "E:\b\x.mdf" match a node named "x.mdf".
                    if (Path.GetFileName(df.FileName).Equals(DatabaseFileName))
                    {
                        retVal = df;
                        break;
                    }
                    if (retVal != null)
                    {
                        break;
                    }
                }
            }

            if (retVal != null)
            {
                return retVal;
            }

            // Reached only when no data file matched. An error while reading the log files is
            // written to the trace and treated as no match.
            LogFile lgFile = null;
            try
            {
                foreach (LogFile lf in database.LogFiles)
                {
                    if (Path.GetFileName(lf.FileName).Equals(DatabaseFileName))
                    {
                        lgFile = lf;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
            }
            if (lgFile != null)
            {
                return lgFile;
            }

            // A plain Exception is thrown when neither a data file nor a log file has this name.
            throw new System.Exception();
        }

        protected override List<AbstractTreeNode> ConstructChildren()
        {
            var retVal = new List<AbstractTreeNode>();

            // The volume id is appended to the end of the stored query text.
            string sql = Resources.QUERY_HOSTVOLUME + HostVolumeId;
            string dbName = RegistryValue.DatabaseName;
            DataTable dt = DataAccess.GetDataTable(sql, dbName, Tablename, CommandType.Text);
            foreach (DataRow dr in dt.Rows)
            {
                string lun = dr[Storage.Terms.Resources.DatabaseStrings.FIELD_LUN].ToString();
                // These two entries go to AddBasicTreeNode instead of the returned list, so the
                // caller receives only the VolumeNode objects.
                AddBasicTreeNode(CreateWindowsDiskNode(dr[Resources.FIELD_HOSTMOUNTPOINT]));
                AddBasicTreeNode(CreateLUNNode(lun, dr[Resources.FIELD_HOSTVOL_LABEL].ToString()));

                // The physical drive id column is cast straight to int, so a DBNull or non-integer
                // value throws InvalidCastException.
                var volumeNode = new VolumeNode(this, (int) dr[Resources.FIELD_PHYSDRIVEID], null);
                retVal.Add(volumeNode);
            }
            
            return retVal;
        }

        protected override ObjectStatus GetAggregatedObjectStatus()
        {
            return base.GetAggregatedObjectStatus();
        }

        protected override string GetText()
        {
            return DatabaseFileName;
        }

        protected override string GetTooltipText()
        {
            return DatabasePath;
        }

        protected override bool OverlayBadgeForStatus(ObjectStatus status)
        {
            return true;
        }

        private TreeNode CreateLUNNode(string lunNum, object hostVolLabel)
        {
            string lunDescription = string.Format(Strings.NODE_LUN_TEXT, lunNum);

            var lunNode = new TreeNode(lunDescription)
                              {
                                  ImageKey = ICON_KEY_LUN,
                                  SelectedImageKey = ICON_KEY_LUN,
                                  ToolTipText = hostVolLabel.ToString()
                              };
            return lunNode;
        }

        private TreeNode CreateWindowsDiskNode(object hostMountPoint)
        {
            // The text shows the row's host mount point, while the tooltip shows the mount point
            // given to the constructor.
            string desc = string.Format(Strings.NODE_MOINTPOINT_TEXT, hostMountPoint);

            TreeNode driveNode = new TreeNode(desc)
                                     {
                                         ImageKey = ICON_KEY_WINDOWS_DISK,
                                         SelectedImageKey = ICON_KEY_WINDOWS_DISK,
                                         ToolTipText = MountPoint
                                     };
            return driveNode;
        }
    }
}
