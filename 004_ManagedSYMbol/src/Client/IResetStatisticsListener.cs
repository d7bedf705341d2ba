/*
 * Declares a single no-argument callback that a listener implements for statistics resets.
 */
namespace ManagedSYMbol.Client {

    public interface IResetStatisticsListener {
        void StatisticsResetOccurred();
    }
}
