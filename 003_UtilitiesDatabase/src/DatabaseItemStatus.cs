namespace Utilities.Database
{
    /// <summary>
    /// Where an entity stands against its row in the database.
    /// </summary>
    public enum DatabaseItemStatus
    {
        NEEDS_CREATED = 0,
        IN_SYNCH,
        NEEDS_UPDATED,
        DELETED,

        New = NEEDS_CREATED,
        NEW = NEEDS_CREATED,
        NotExists = NEEDS_CREATED,
        Current = IN_SYNCH,
        Inserted = IN_SYNCH,
        Update = NEEDS_UPDATED,
        DeletedFromDatabase = DELETED
    }
}
