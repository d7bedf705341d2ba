namespace devmgr.sdksupport
{
    /// <summary>
    /// Told how far a support data collection of an array has come.
    /// </summary>
    public interface GatherSupportProgressListener
    {
        void updateProgress(devmgr.versioned.symbol.SAIdentifier sai, int percent, string message);
    }
}
