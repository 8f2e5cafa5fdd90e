/*
 * Declares the writing side of a text report: plain and formatted output text, log lines tagged
 * with a BatchLogLevel, replacing or deleting a line, reading the output back as lines or text,
 * clearing it, and adding raw commands singly or as an array, plus the readable ResultLevel.
 */
using System;

namespace Zenrilin.TextReport {
  /// <summary>
  /// Writing side of a text report: output lines, log lines and raw commands.
  /// </summary>
  public interface ITextReport {
    void WriteException(Exception exception);
    void WriteLine(string lineText);
    void WriteLine(string format, params object[] @params);
    void WriteLine();
    void Write(string text);
    void Write(string format, params object[] @params);
    void WriteLog(BatchLogLevel level, string text);
    void WriteLog(BatchLogLevel level, string format, params object[] @params);
    void ReplaceLine(string lineText);
    void ReplaceLine(string format, params object[] @params);
    void DeleteLine();
    string[] GetOutputLines();
    string GetOutputText();
    void Clear();
    void AddCommand(string commandType, string data);
    void AddCommand(TextReportCommand command);
    void AddCommands(TextReportCommand[] commands);
    BatchLogLevel ResultLevel { get; }
  }
}
