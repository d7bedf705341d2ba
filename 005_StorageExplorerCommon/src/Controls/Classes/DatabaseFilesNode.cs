/*
 * Groups a database's files under one folder node. Building its children runs the host file query
 * for this node's Id against the repository database named in the registry. Each row becomes one
 * DatabaseFileNode, given the row's full physical path, host volume id, physical drive and
 * database name. Rows are deduplicated by file name as they are read.
 */
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using StorageExplorer.Common.Exception;
using StorageExplorer.Common.Resources.PrivateStrings;
using StorageExplorer.Common.Resources.PublicStrings;
using Storage.Terms.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;

namespace StorageExplorer.Common.Controls.Classes
{
    using Resources = StorageExplorer.Common.Resources.PrivateStrings.Resources;

    /// <summary>
    /// Data Files that are attached to the Database pass through these add database file nodes before branching off to LUNs, etc. 
    /// </summary>
    public class DatabaseFilesNode : AbstractTreeNode
    {
        private const string ICON_KEY_BASE = "folder";

        public DatabaseFilesNode(AbstractTreeNode parentNode, ServerConnection serverCxn, int id)
            : base(parentNode)
        {
            Tablename = Resources.TABLE_HOSTDBMSFILE;
            SQLStatement = Resources.QUERY_HOSTDBMSFILE;
            ServerCxn = serverCxn;
            Id = id;
        }

        public override string UserIdentification
        {
            get { return Strings.NODE_FILES_TEXT; }
        }

        internal override string TypeTerminology
        {
            get { return Strings.NODE_FILES_TEXT; }
        }

        protected override string IconKeyBase
        {
            get { return ICON_KEY_BASE; }
        }

        protected override object NodeKey
        {
            // Type name plus Id, so Id 7 gives "DatabaseFilesNode7" and folders for different
            // databases get different keys.
            get { return GetType().Name + Id; }
        }

        /// <summary>
        /// Return one database file node for each physical file in the given database.
        /// Files whose names are already in the list are skipped.
        /// </summary>
        /// <returns></returns>
        protected override List<AbstractTreeNode> ConstructChildren()
        {
            var retVal = new List<AbstractTreeNode>();
            
            var fileList = new List<string>();
            // The Id is passed to UpdateSQLStatement before SQLStatement is run.
            UpdateSQLStatement(Id.ToString());

            DataTable dbTable = DataAccess.GetDataTable(SQLStatement, RegistryValue.DatabaseName, Tablename,
                                                        CommandType.Text);

            foreach (DataRow dr in dbTable.Rows)
            {
                string physicalName = dr[Resources.FIELD_PHYSICAL_NAME].ToString();
                // The host volume id column is cast to int, so a DBNull value throws
                // InvalidCastException.
                var hostVolId = (int) dr[Resources.FIELD_HOSTVOLID];
                string dbName = dr[Resources.FIELD_DATABASE_NAME].ToString();
                string fileName = Path.GetFileName(physicalName);
                string physicalDrive = dr[Resources.FIELD_PHYSICAL_DRIVE].ToString();
                // Comparison uses the file name without its directory. If the rows hold
                // "C:\d1\a.mdf" and then "C:\d2\a.mdf", only the first becomes a node and the
                // second is traced and skipped.
                if (fileList.Contains(fileName))
                {
                    Trace.WriteLine("Tree already contains " + fileName + " Skipping.");
                    continue;
                }

                fileList.Add(fileName);
                var dbfNode = new DatabaseFileNode(this, physicalName, hostVolId, physicalDrive, dbName);
                retVal.Add(dbfNode);

            }
            return retVal;
        }

        protected override string GetText()
        {
            return Strings.NODE_FILES_TEXT;
        }
    }
}
