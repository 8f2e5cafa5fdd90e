/*
 * A concrete TextReportBase with no behaviour of its own; it only forwards its four flags, with
 * line and log rendering on by default.
 */
namespace Zenrilin.TextReport {
  public class TextReport : TextReportBase {
    public TextReport(bool aSaveCommands, bool aRenderOutputLines = true, bool aSaveLogCommandsOnly = false, bool aRenderLogToReport = true) : base(aSaveCommands, aRenderOutputLines, aSaveLogCommandsOnly, aRenderLogToReport) { }
  }
}
