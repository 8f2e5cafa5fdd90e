/*
 * Records a sequence of timed checkpoints. Start resets the list and adds a zero entry. Each Stamp
 * adds the time since the previous checkpoint and the time since Start, and Report prints one line
 * per entry. Start has to come first, since Stamp measures from the stored start time.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Zenrilin.Utils {
  public class TimeMeter {
    private readonly List<Tuple<TimeSpan, TimeSpan, string>> _TimeSpans = new List<Tuple<TimeSpan, TimeSpan, string>>();
    private DateTime _TimeStart;
    private DateTime _TimeNow;
    private DateTime _TimePrevious;

    private string FormatTimeSpan(TimeSpan ts) {
      // Only the minutes, seconds and milliseconds parts are printed, so hours drop out: 1 h 2 min
      // 3.004 s shows as 02:03,004.
      string res = string.Format("{0:00}:{1:00},{2:000}", ts.Minutes, ts.Seconds, ts.Milliseconds);
      return res;
    }

    public DateTime Start(string mess = null) {
      _TimeStart = DateTime.Now;
      _TimeNow = _TimeStart;
      _TimePrevious = _TimeNow;

      _TimeSpans.Clear();
      // The first entry is always zero for both spans, since now, previous and start are the same
      // instant.
      _TimeSpans.Add(new Tuple<TimeSpan, TimeSpan, string>(_TimeNow.Subtract(_TimePrevious), _TimeNow.Subtract(_TimeStart), mess));
      return _TimeStart;
    }

    public Tuple<TimeSpan, TimeSpan> Stamp(string mess = null) {
      _TimePrevious = _TimeNow;
      _TimeNow = DateTime.Now;

      Tuple<TimeSpan, TimeSpan> res = new Tuple<TimeSpan, TimeSpan>(_TimeNow.Subtract(_TimePrevious), _TimeNow.Subtract(_TimeStart));

      _TimeSpans.Add(new Tuple<TimeSpan, TimeSpan, string>(res.Item1, res.Item2, mess));
      return res;
    }

    public string Report() {
      StringBuilder sb = new StringBuilder();
      foreach (Tuple<TimeSpan, TimeSpan, string> ts in _TimeSpans) {
        // The message follows the second span directly, with no separator.
        sb.AppendLine("ts1:" + FormatTimeSpan(ts.Item1) + ", ts2:" + FormatTimeSpan(ts.Item2) + ts.Item3.NotNull());
      }

      return sb.ToString();
    }
  }
}
