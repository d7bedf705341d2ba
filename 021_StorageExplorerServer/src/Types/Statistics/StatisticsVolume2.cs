/*
 * Copies a volume's I/O statistics into a concrete snapshot and computes the change between two
 * snapshots. PropertyAccessor pairs a getter on IVolumeStatistics with a setter on
 * StatisticsVolume2. Three static tables of these accessors, grouped by Size, TimeSpan and UInt64,
 * drive both the copying constructor and TakeDelta, so each listed property goes through the same
 * loop. TakeDelta is called on the newer snapshot with the older one as its argument. It returns a
 * new instance whose counters hold differences, while its timestamps stay those of the newer
 * snapshot.
 */
using System;
using StorageTypeLibrary.Units;
using System.Linq;
using StorageTypeLibrary.Type;
using IO=System.IO;

namespace StorageExplorerServer.Types.Statistics
{
  /// <summary>
  /// The getter takes the interface, so it can read any IVolumeStatistics source. Because
  /// StatisticsVolume2 implements that interface, the same getter also reads this and previousStats
  /// in TakeDelta.
  /// </summary>
  public class PropertyAccessor<T>
  {
    public Func<IVolumeStatistics, T> Getter { get; private set; }
    public Action<StatisticsVolume2, T> Setter { get; private set; }

    public PropertyAccessor(Func<IVolumeStatistics, T> getter, Action<StatisticsVolume2, T> setter)
    {
      this.Getter = getter;
      this.Setter = setter;
    }
  }

  public class StatisticsVolume2 : IVolumeStatistics, IReadWriteStatistics
  {
    /// <summary>
    /// A statistic missing from these tables is neither copied by the constructor nor diffed by
    /// TakeDelta, so each new property needs an entry here.
    /// </summary>
    private static PropertyAccessor<Size>[] SizeProperties = new PropertyAccessor<Size>[]
    {
            new PropertyAccessor<Size>(stat=>stat.ReadCacheHitBytes, (stat,size) => stat.ReadCacheHitBytes = size),
            new PropertyAccessor<Size>(stat=>stat.ReadBytes,       (stat,size) => stat.ReadBytes = size),
            new PropertyAccessor<Size>(stat=>stat.WriteBytes,      (stat,size) => stat.WriteBytes = size),
            new PropertyAccessor<Size>(stat=>stat.WriteCacheHitBytes, (stat,size) => stat.WriteCacheHitBytes = size),
     };

    private static PropertyAccessor<TimeSpan>[] TimeSpanProperties = new PropertyAccessor<TimeSpan>[]
    {
            new PropertyAccessor<TimeSpan>(stat=>stat.IdleTime, (stat,time) => stat.IdleTime = time),
            new PropertyAccessor<TimeSpan>(stat=>stat.OtherTimeMax, (stat,time) => stat.OtherTimeMax = time),
            new PropertyAccessor<TimeSpan>(stat=>stat.OtherTimeTotal, (stat,time) => stat.OtherTimeTotal = time),
            new PropertyAccessor<TimeSpan>(stat=>stat.ReadCacheHitTimeMax, (stat,time) => stat.ReadCacheHitTimeMax = time),
            new PropertyAccessor<TimeSpan>(stat=>stat.ReadCacheHitTimeTotal, (stat,time) => stat.ReadCacheHitTimeTotal = time),
            new PropertyAccessor<TimeSpan>(stat=>stat.ReadTimeMax, (stat,time) => stat.ReadTimeMax = time),
            new PropertyAccessor<TimeSpan>(stat=>stat.ReadTimeTotal, (stat,time) => stat.ReadTimeTotal = time),
            new PropertyAccessor<TimeSpan>(stat=>stat.WriteCacheHitTimeMax, (stat,time) => stat.WriteCacheHitTimeMax = time),
            new PropertyAccessor<TimeSpan>(stat=>stat.WriteCacheHitTimeTotal, (stat,time) => stat.WriteCacheHitTimeTotal = time),
            new PropertyAccessor<TimeSpan>(stat=>stat.WriteTimeMax, (stat,time) => stat.WriteTimeMax = time),
            new PropertyAccessor<TimeSpan>(stat=>stat.WriteTimeTotal, (stat,time) => stat.WriteTimeTotal = time),
     };

    private static PropertyAccessor<UInt64>[] CountProperties = new PropertyAccessor<UInt64>[] 
    {
            new PropertyAccessor<UInt64>(stat=>stat.OtherOperations, (stat,count) => stat.OtherOperations = count),
            new PropertyAccessor<UInt64>(stat=>stat.ReadCacheHitOperations, (stat,count) => stat.ReadCacheHitOperations = count),
            new PropertyAccessor<UInt64>(stat=>stat.ReadOperations, (stat,count) => stat.ReadOperations = count),
            new PropertyAccessor<UInt64>(stat=>stat.WriteCacheHitOperations, (stat,count) => stat.WriteCacheHitOperations = count),
            new PropertyAccessor<UInt64>(stat=>stat.WriteOperations, (stat,count) => stat.WriteOperations = count),
    };

    /// <summary>
    /// The three timestamps are assigned directly because they are absent from the tables.
    /// ReadOperationsDelta and WriteOperationsDelta are not copied, so a fresh instance starts them
    /// at zero.
    /// </summary>
    public StatisticsVolume2(IVolumeStatistics copy)
    {
      this.AcquisitionTime = copy.AcquisitionTime;
      this.ObservationTime = copy.ObservationTime;
      this.BaseTime = copy.BaseTime;

      foreach (var accessor in SizeProperties)
      {
        accessor.Setter(this, accessor.Getter(copy));
      }

      foreach (var accessor in TimeSpanProperties)
      {
        accessor.Setter(this, accessor.Getter(copy));
      }


      foreach (var accessor in CountProperties)
      {
        accessor.Setter(this, accessor.Getter(copy));
      }
    }

    /// <summary>
    /// previousStats must not be null, because the TimeSpan loop reads it unconditionally. Starting
    /// from a copy of this keeps the current timestamps and provides a fallback value for any
    /// property a loop leaves untouched.
    /// </summary>
    public StatisticsVolume2 TakeDelta(StatisticsVolume2 previousStats)
    {
      var delta = new StatisticsVolume2(this);

      foreach (var p in SizeProperties)
      {
        Size currentValue = p.Getter(this);
        // If the current size is null, the delta keeps the null that was copied from this.
        if (currentValue != null)
        {
          // When lastValue is null it becomes zero, so the delta equals the full current size.
          Size lastValue = p.Getter(previousStats);
          if (lastValue == null) // If the statistics come from de-serialization
          {
            lastValue = new Size(0);
          }

          p.Setter(delta, currentValue - lastValue);
        }
      }

      foreach (var p in TimeSpanProperties)
      {
        // TimeSpan subtraction has no wrap handling, so a smaller current value yields a negative
        // span.
        p.Setter(delta, p.Getter(this) - p.Getter(previousStats));
      }

      // Counters go through CalculateUInt64Value so that a wrap past UInt64.MaxValue still yields
      // a positive count.
      foreach (var p in CountProperties)
      {
        p.Setter(delta, (CalculateUInt64Value(p.Getter(this), p.Getter(previousStats))));
      }

      // This uses plain subtraction instead of CalculateUInt64Value. For current 150 and previous
      // 100, both this value and delta.ReadOperations are 50. When current is below previous, the
      // result depends on the project's overflow-checking setting.
      delta.ReadOperationsDelta = this.ReadOperations - previousStats.ReadOperations;
      delta.WriteOperationsDelta = this.WriteOperations - previousStats.WriteOperations;

      return delta;
    }

    private Size CalculateSizeValue(Size currentValue, ulong lastValue)
    {
      if (currentValue.Bytes >= lastValue)
      {
        return new Size(currentValue.Bytes - lastValue);
      }
      else
      {
        // Overflow happened from "lastValue" to "current"
        // Assume there was only one possible overflow
        return new Size(UInt64.MaxValue - lastValue + currentValue.Bytes);
      }
    }

    /// <summary>
    /// Subtracting lastValue from MaxValue first cannot underflow, and adding currentValue cannot
    /// overflow because currentValue is below lastValue. For example, with last = MaxValue - 2 and
    /// current = 5, the result is 2 + 5 = 7.
    /// </summary>
    private UInt64 CalculateUInt64Value(UInt64 currentValue, UInt64 lastValue)
    {
      if (currentValue >= lastValue)
      {
        return currentValue - lastValue;
      }

      UInt64 retValue = UInt64.MaxValue - lastValue + currentValue;
      return retValue;
    }

    public TimeSpan IdleTime { get; set; }
    public UInt64 ReadCacheHitOperations { get; set; }
    public Size ReadCacheHitBytes { get; set; }
    public TimeSpan ReadCacheHitTimeTotal { get; set; }
    public TimeSpan ReadCacheHitTimeMax { get; set; }
    public UInt64 WriteCacheHitOperations { get; set; }
    public Size WriteCacheHitBytes { get; set; }
    public TimeSpan WriteCacheHitTimeTotal { get; set; }
    public TimeSpan WriteCacheHitTimeMax { get; set; }
    public DateTime BaseTime { get; set; }
    public TimeSpan OtherTimeTotal { get; set; }
    public TimeSpan ReadTimeTotal { get; set; }
    public TimeSpan WriteTimeTotal { get; set; }
    public TimeSpan OtherTimeMax { get; set; }
    public TimeSpan ReadTimeMax { get; set; }
    public TimeSpan WriteTimeMax { get; set; }
    public Size ReadBytes { get; set; }
    public Size WriteBytes { get; set; }
    public UInt64 OtherOperations { get; set; }
    public UInt64 ReadOperations { get; set; }
    public UInt64 WriteOperations { get; set; }
    public DateTime ObservationTime { get; set; }
    public DateTime AcquisitionTime { get; set; }

    /// <summary>
    /// Only TakeDelta assigns these values, so on any other instance they stay zero.
    /// </summary>
    public UInt64 ReadOperationsDelta { get; set; }
    public UInt64 WriteOperationsDelta { get; set; }
  }
}
