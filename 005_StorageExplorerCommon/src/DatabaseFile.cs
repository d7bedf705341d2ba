namespace StorageExplorer.Common
{
    /// <summary>
    /// A file of a <see cref="Database"/>, as the database's file query reads it.
    /// </summary>
    public class DatabaseFile
    {
        public DatabaseFile(int fileId, Database database)
        {
            FileId = fileId;
            Database = database;
        }

        public int FileId { get; private set; }

        public Database Database { get; private set; }

        public string FileGroup { get; set; }

        public string Name { get; set; }

        public string PhysicalName { get; set; }

        public int Size { get; set; }

        public int TotalExtents { get; set; }

        public int UsedExtents { get; set; }
    }
}
