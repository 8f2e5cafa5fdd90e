/*
 * Implements ITextReport as a sink that does nothing: every write, log, replace, delete, clear and
 * command call discards its arguments. The read methods return an empty array or an empty string.
 */
using System;
using JetBrains.Annotations;

namespace Zenrilin.TextReport {
  public class TestReportNull : ITextReport {
    public void WriteException(Exception exception) { }

    public void WriteLine(string lineText) { }

    public void WriteLine(string format, params object[] @params) { }

    public void WriteLine() { }

    public void Write(string text) { }

    public void Write(string format, params object[] @params) { }

    public void WriteLog(BatchLogLevel level, string text) { }

    public void WriteLog(BatchLogLevel level, [CanBeNull] string format, params object[] @params) { }


    public void ReplaceLine(string lineText) { }

    public void ReplaceLine(string format, params object[] @params) { }

    public void DeleteLine() { }

    public string[] GetOutputLines() {
      return new string[0];
    }

    public string GetOutputText() {
      return string.Empty;
    }

    public void Clear() { }

    public void AddCommand(string commandType, string data) { }

    public void AddCommand(TextReportCommand command) { }

    public void AddCommands([CanBeNull] TextReportCommand[] commands) { }

    /// <summary>
    /// The private setter is never assigned in this class, so the value stays at the enum's
    /// default.
    /// </summary>
    public BatchLogLevel ResultLevel { get; private set; }
  }
}
