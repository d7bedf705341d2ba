// Stand-in for a storage array's controllers: the statistics counters it reports.
using System.Linq;

namespace Stubs.StorageArray
{
    /// <summary>
    /// A counter's value, by its field name, after some seconds of steady load: reads, writes
    /// and other operations at 200, 100 and 10 a second (times 1 to 2 by the object), 64 KiB
    /// each, 0.8 ms each; 70 % of them cache hits; 40 % idle; 20 MB/s in and out of an
    /// interface; no errors. Times are in microseconds.
    /// </summary>
    internal static class Counter
    {
        private static readonly string[] KINDS = { "read", "write", "other" };
        private static readonly int[] RATES = { 200, 100, 10 };

        public static long Value(string name, long baseTime, double seconds, int seed)
        {
            double load = 1 + SymbolService.Spread(seed, 100) / 100.0;
            if (name == "baseTime") return baseTime;
            if (name == "idleTime") return (long)(seconds * 400000);
            if (name == "bytesIn" || name == "bytesOut") return (long)(seconds * load * 20000000);
            int kind = KINDS.ToList().FindIndex(name.StartsWith);
            if (kind < 0) return 0;
            double ops = seconds * load * RATES[kind] * (name.Contains("Hit") ? 0.7 : 1);
            if (name.EndsWith("Bytes")) return (long)(ops * 65536);
            if (name.EndsWith("TimeTotal")) return (long)(ops * 800);
            if (name.EndsWith("TimeMax")) return 20000 + SymbolService.Spread(seed + kind, 10000);
            if (name.EndsWith("Stripes")) return (long)(ops / 4);
            return (long)ops;
        }
    }
}
