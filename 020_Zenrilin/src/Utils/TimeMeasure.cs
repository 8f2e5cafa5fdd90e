/*
 * Measures elapsed wall-clock time from a stored start. Init hands out one shared instance whose
 * start is DateTime.MinValue.
 */
using System;
using JetBrains.Annotations;

namespace Zenrilin.Utils {
  public class TimeMeasure {
    private static readonly TimeMeasure _Empty = new TimeMeasure(DateTime.MinValue);
    private readonly DateTime _StartTime;

    private TimeMeasure(DateTime startTime) {
      this._StartTime = startTime;
    }

    [NotNull]
    public static TimeMeasure Init() {
      return _Empty;
    }

    public void WriteDebugMeasure(string measureName) {
      // For the shared instance from Init, this returns at once.
      if (this == _Empty) { return; }

      TimeSpan time = Time;
    }

    public TimeSpan Time {
      get {
        return DateTime.Now.Subtract(_StartTime);
      }
    }
  }
}
