namespace StorageExplorer.Common.Controls
{
    /// <summary>
    /// The outcome of building the tree, by the values of ExplorerTree.explorerTreeState.
    /// </summary>
    public enum ExplorerTreeState
    {
        empty = ExplorerTree.EXPLORER_TREE_PASSED,
        state_database = ExplorerTree.EXPLORER_TREE_DATABASE_ERROR,
        state_schema = ExplorerTree.EXPLORER_TREE_SCHEMA_ERROR,
        state_license = ExplorerTree.EXPLORER_TREE_LICENSE_ERROR,
        state_array = ExplorerTree.EXPLORER_TREE_ARRAY_ERROR
    }
}
