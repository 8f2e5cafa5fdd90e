namespace Zenrilin.TextReport {
  /// <summary>
  /// Reading side of a text report: its state and the events a view listens to.
  /// </summary>
  public interface ITextReportProvider {
    event TextReportProcessCommandsHandler TextReportProcessCommands;
    event TextReportProcessResetHandler TextReportProcessReset;
    event TitleTextChangedHandler TitleTextChanged;
    event ResultTextChangedHandler ResultTextChanged;
    event ResultLevelChangedHandler ResultLevelChanged;
    event LogLineAddedHandler LogLineAdded;
    event OnReportDoneHandler OnReportDone;

    void ClearTextReportProviderDelegates();
    string[] GetOutputLines();
    string GetOutputText();
    string TitleText { get; }
    string ResultText { get; }
    BatchLogLevel ResultLevel { get; }
    bool IsReportDone { get; }
    int ChangesCounter { get; }
  }
}
