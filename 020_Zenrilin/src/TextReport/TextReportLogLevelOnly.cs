/*
 * Report that saves no commands and renders no lines; it tracks only events, title, result and
 * level.
 */
namespace Zenrilin.TextReport {
  public class TextReportLogLevelOnly : TextReportBase {
    public TextReportLogLevelOnly() : base(false, false, false, false) { }
  }
}
