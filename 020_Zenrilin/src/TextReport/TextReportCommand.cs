/*
 * Holds a fixed pair of a command type code and its data text, the unit that reports save, render
 * and serialize. IsLogCommand treats any type starting with "l" in any letter case as a log entry.
 */
using System;
using JetBrains.Annotations;

namespace Zenrilin.TextReport {
  public class TextReportCommand {
    private readonly string _CommandType = string.Empty;
    private readonly string _Data = string.Empty;

    public TextReportCommand([CanBeNull] string aCommandType, [CanBeNull] string aData) {
      this._CommandType = aCommandType;
      this._Data = aData;
    }

    public string CommandType {
      get {
        return this._CommandType;
      }
    }

    public string Data {
      get {
        return this._Data;
      }
    }

    public bool IsLogCommand {
      get {
        return this.CommandType.StartsWith("l", StringComparison.InvariantCultureIgnoreCase);
      }
    }
  }
}
