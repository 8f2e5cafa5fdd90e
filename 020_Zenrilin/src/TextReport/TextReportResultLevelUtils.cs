/*
 * Maps log command codes to levels and builds the text prefix for rendered log lines.
 */
using System;

namespace Zenrilin.TextReport {
  public static class TextReportResultLevelUtils {
    public const string cLogPrefix = "Log ";

    /// <summary>
    /// Unknown codes, non-log ones included, yield Success.
    /// </summary>
    public static BatchLogLevel ResultLevelFromStringCommand(string aCommandType) {
      BatchLogLevel result = BatchLogLevel.Success;

      switch (aCommandType) {
      case "li":
        result = BatchLogLevel.Success;
        break;
      case "lw":
        result = BatchLogLevel.Warning;
        break;
      case "le":
        result = BatchLogLevel.Error;
        break;
      case "lx":
        result = BatchLogLevel.Exception;
        break;
      }

      return result;
    }

    /// <summary>
    /// The enum name goes between the prefix and a colon, e.g. Error gives "Log Error: ".
    /// </summary>
    public static string GetTextPrefix(BatchLogLevel level) {
      return cLogPrefix + level + ": ";
    }
  }
}
