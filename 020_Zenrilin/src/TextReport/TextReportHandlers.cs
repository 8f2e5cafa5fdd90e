/*
 * Delegate signatures for the events of ITextReportProvider, through which a view learns of added
 * commands, resets, title, result and level changes, new log lines and the end of the report.
 */
namespace Zenrilin.TextReport {
  /// <summary>Commands just added to the report, in order.</summary>
  public delegate void TextReportProcessCommandsHandler(TextReportCommand[] aCommands);
  /// <summary>The report was reset.</summary>
  public delegate void TextReportProcessResetHandler();
  public delegate void TitleTextChangedHandler(string aText);
  public delegate void ResultTextChangedHandler(string aText);
  public delegate void ResultLevelChangedHandler(BatchLogLevel aResultLevel);
  public delegate void LogLineAddedHandler(BatchLogLevel aLevel, string aText);
  /// <summary>
  /// Gives the final level and result text together in one call.
  /// </summary>
  public delegate void OnReportDoneHandler(BatchLogLevel aResultLevel, string aResultText);
}
