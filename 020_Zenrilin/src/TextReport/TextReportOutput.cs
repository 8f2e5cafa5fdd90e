/*
 * Report that always renders output lines, log lines included, with command saving optional.
 */
namespace Zenrilin.TextReport {
  public class TextReportOutput : TextReportBase {
    public TextReportOutput(bool aSaveTextCommands = false) : base(aSaveTextCommands, true, false, true) { }
  }
}
