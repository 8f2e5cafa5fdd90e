/*
 * Collects a report as a stream of short command codes and turns each one into state: an optional
 * list of saved commands, optional rendered output lines, title, result text, the highest log
 * level seen and a change counter. The Write, Log, Set, Clear and Done helpers all build a command
 * and pass it to AddCommand or AddCommands. Those first save the command, then render it through
 * ProcessCommandRender, then forward it to TextReportProcessCommands listeners. Rendering raises
 * the title, result, level, log-line and report-done events when it meets the matching commands.
 * Saved commands can be written to XML and replayed from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Zenrilin.Utils;

namespace Zenrilin.TextReport {
  /// <summary>
  /// Serves as ITextReport for writers and as ITextReportProvider for listeners; the concrete
  /// reports differ only in the flags they pass in.
  /// </summary>
  public abstract class TextReportBase : ITextReport, ITextReportProvider {
    /// <summary>
    /// Saved commands in arrival order; null when saving is turned off.
    /// </summary>
    private readonly List<TextReportCommand> _Commands;
    /// <summary>
    /// Rendered text lines; null when rendering is off, in which case ProcessCommandRender still
    /// updates title, result, level and counter but skips all line handling.
    /// </summary>
    private readonly List<string> _ReportOutput;
    private bool _IsReportDone;
    private readonly bool _SaveLogCommandsOnly;
    private int _ChangesCounter;
    private BatchLogLevel _ResultLevel;
    /// <summary>
    /// True when the last rendered line carries the log prefix; replace, append and delete then
    /// leave that line alone so log entries are not overwritten.
    /// </summary>
    private bool _LastLineIsLogLine;
    /// <summary>
    /// Guards the saved command list and the rendered lines; every event is raised outside it.
    /// </summary>
    private readonly object _RenderLock = new object();
    private readonly bool _RenderLogToReport = true;
    private string _ResultText = string.Empty;
    private string _TitleText = string.Empty;

    /// <summary>
    /// Each flag is fixed for the life of the object, e.g. base(false, false, false, false) keeps
    /// neither list, so only the events and the level tracking remain.
    /// </summary>
    protected TextReportBase(bool aSaveCommands, bool aRenderOutputLines, bool aSaveLogCommandsOnly, bool aRenderLogToReport) {
      _SaveLogCommandsOnly = aSaveLogCommandsOnly;
      _RenderLogToReport = aRenderLogToReport;
      if (aRenderOutputLines) {
        _ReportOutput = new List<string>();
      }
      if (aSaveCommands) {
        _Commands = new List<TextReportCommand>();
      }
    }

    protected List<TextReportCommand> Commands {
      get {
        return this._Commands;
      }
    }

    public event TextReportProcessCommandsHandler TextReportProcessCommands;
    public event TextReportProcessResetHandler TextReportProcessReset;

    /// <summary>
    /// Detaches every subscriber from all seven events declared in this class.
    /// </summary>
    public void ClearTextReportProviderDelegates() {
      TextReportProcessCommands = null;
      TextReportProcessReset = null;
      TitleTextChanged = null;
      ResultTextChanged = null;
      ResultLevelChanged = null;
      LogLineAdded = null;
      OnReportDone = null;
    }

    /// <summary>
    /// Applies one command in two stages: first its effect on level, title, result and done state,
    /// then, if lines are rendered, its effect on the output list under the lock.
    /// </summary>
    private void ProcessCommandRender(TextReportCommand aCommand) {
      if (aCommand.IsLogCommand) {
        BatchLogLevel level = TextReportResultLevelUtils.ResultLevelFromStringCommand(aCommand.CommandType);
        // The result level only rises: after lw then li it stays Warning. ResultLevelChanged fires
        // only on a rise, while LogLineAdded fires for every log command.
        if (this._ResultLevel < level) {
          this._ResultLevel = level;
          if (ResultLevelChanged != null) {
            ResultLevelChanged.Invoke(this._ResultLevel);
          }
        }
        if (LogLineAdded != null) {
          LogLineAdded.Invoke(level, aCommand.Data);
        }
      }

      if (aCommand.CommandType == "st") {
        _TitleText = aCommand.Data;
        if (TitleTextChanged != null) {
          TitleTextChanged.Invoke(_TitleText);
        }
      } else if (aCommand.CommandType == "sr") {
        _ResultText = aCommand.Data;
        if (ResultTextChanged != null) {
          ResultTextChanged.Invoke(_ResultText);
        }
      } else if (aCommand.CommandType == "rd") {
        _IsReportDone = true;
        if (OnReportDone != null) {
          OnReportDone.Invoke(_ResultLevel, _ResultText);
        }

      }

      // Counted for every command, including unknown types and ones that change nothing, before
      // the early return when no lines are kept.
      _ChangesCounter++;
      if (_ReportOutput == null) {
        return;
      }
      lock (_RenderLock) {
        switch (aCommand.CommandType) {
        case "nl":
          this._ReportOutput.Add(aCommand.Data);
          this._LastLineIsLogLine = false;
          break;
        case "rl":
          // Replace overwrites the last line only when it is not a log line; on empty output or
          // after a log line it appends instead, e.g. ["Log Error: x"] plus rl "y" gives two
          // lines.
          if (_ReportOutput.Count > 0 && !_LastLineIsLogLine) {
            _ReportOutput[_ReportOutput.Count - 1] = aCommand.Data;
          } else {
            _ReportOutput.Add(aCommand.Data);
          }
          break;
        case "ap":
          // Append joins onto the last line, first opening a new empty line when there is none or
          // the last one is a log line: ap "a" then ap "b" on empty output gives ["ab"].
          if (_ReportOutput.Count == 0 || _LastLineIsLogLine) {
            _ReportOutput.Add(string.Empty);
          }
          _ReportOutput[_ReportOutput.Count - 1] = _ReportOutput[_ReportOutput.Count - 1] + aCommand.Data;
          break;
        case "dl":
          // Delete removes nothing when the output is empty or ends in a log line.
          if (_ReportOutput.Count > 0 && !_LastLineIsLogLine) {
            _ReportOutput.RemoveAt(_ReportOutput.Count - 1);
          }
          break;
        case "cl":
          _ReportOutput.Clear();
          break;
        // Log commands add a prefixed line such as "Log Warning: text" only when log rendering is
        // on; otherwise they leave the lines untouched.
        case "li":
        case "lw":
        case "le":
        case "lx":
            BatchLogLevel level = TextReportResultLevelUtils.ResultLevelFromStringCommand(aCommand.CommandType);
          if (_RenderLogToReport) {
            _ReportOutput.Add(TextReportResultLevelUtils.GetTextPrefix(level) + aCommand.Data);
          }
          break;
        }
        // The flag is recomputed from the text of the last line after every command. It turns true
        // for any last line that starts with the prefix in any letter case, whatever command wrote
        // it, and stays false when log rendering is off.
        this._LastLineIsLogLine = false;
        if (_RenderLogToReport && _ReportOutput.Count > 0 && _ReportOutput[_ReportOutput.Count - 1].StartsWith(TextReportResultLevelUtils.cLogPrefix, StringComparison.InvariantCultureIgnoreCase)) {
          _LastLineIsLogLine = true;
        }
      }
    }

    /// <summary>
    /// Callers hold _RenderLock. With the log-only option, only types starting with "l" in any case
    /// are kept.
    /// </summary>
    private void AddCommandInternal([NotNull] TextReportCommand aCommand) {
      if (this._Commands != null) {
        if (!this._SaveLogCommandsOnly || aCommand.CommandType.StartsWith("l", StringComparison.InvariantCultureIgnoreCase)) {
          this._Commands.Add(aCommand);
        }
      }
    }

    public void AddCommand([NotNull] string aCommandType, [CanBeNull] string aData) {
      TextReportCommand command = new TextReportCommand(aCommandType, aData);
      AddCommand(command);
    }

    /// <summary>
    /// Saving happens under the lock, and rendering takes the lock itself for the line part.
    /// Listeners get a one-element array last, so they see the command only after local state
    /// already reflects it.
    /// </summary>
    public void AddCommand([NotNull] TextReportCommand aCommand) {
      if (this._Commands != null) {
        lock (_RenderLock) {
          AddCommandInternal(aCommand);
        }
      }

      ProcessCommandRender(aCommand);

      if (TextReportProcessCommands != null) {
        TextReportProcessCommands(new[] { aCommand });
      }
    }

    /// <summary>
    /// Saves the whole batch under one lock, renders each command in order, then raises
    /// TextReportProcessCommands once with the same array rather than once per command.
    /// </summary>
    public void AddCommands([NotNull] TextReportCommand[] aCommands) {
      if (this._Commands != null) {
        lock (_RenderLock) {
          foreach (TextReportCommand command in aCommands) {
            AddCommandInternal(command);
          }
        }
      }

      foreach (TextReportCommand command in aCommands) {
        ProcessCommandRender(command);
      }

      if (TextReportProcessCommands != null) {
        TextReportProcessCommands(aCommands);
      }

    }

    public void WriteLine(string aLineText) {
      AddCommand("nl", aLineText);
    }

    public void WriteLine(string format, params object[] @params) {
      WriteLine(string.Format(format, @params));
    }

    public void WriteLine() {
      AddCommand("nl", string.Empty);
    }

    public void SetResult(string aText) {
      AddCommand("sr", aText);
    }

    public void SetTitle(string aText) {
      AddCommand("st", aText);
    }

    public void Write(string aText) {
      AddCommand("ap", aText);
    }

    public void Write(string format, params object[] @params) {
      Write(string.Format(format, @params));
    }

    public void WriteLog(BatchLogLevel level, string format, params object[] @params) {
      WriteLog(level, string.Format(format, @params));
    }

    public void ReplaceLine(string aLineText) {
      AddCommand("rl", aLineText);
    }

    public void ReplaceLine(string format, params object[] @params) {
      ReplaceLine(string.Format(format, @params));
    }

    public void DeleteLine() {
      AddCommand("dl", "");
    }

    /// <summary>
    /// Marks the report done and raises OnReportDone with the current level and result text; only
    /// Reset clears the flag.
    /// </summary>
    public void ReportDone() {
      AddCommand("rd", "");
    }

    public bool IsReportDone {
      get {
        return this._IsReportDone;
      }
    }

    /// <summary>
    /// The exception's ToString text, with type, message and stack trace, is logged at Exception
    /// level.
    /// </summary>
    public void WriteException(Exception aException) {
      string text = aException.ToString();
      AddCommand("lx", text);
    }

    /// <summary>
    /// Levels other than Warning, Error and Exception, e.g. Success, fall back to the info command
    /// "li".
    /// </summary>
    public void WriteLog(BatchLogLevel aLevel, string aText) {
      string command = "li";
      switch (aLevel) {
      case BatchLogLevel.Warning:
        command = "lw";
        break;
      case BatchLogLevel.Error:
        command = "le";
        break;
      case BatchLogLevel.Exception:
        command = "lx";
        break;
      }

      AddCommand(command, aText);
    }

    public void Clear() {
      AddCommand("cl", "");
    }

    /// <summary>
    /// Returns the live list itself, read without the lock; GetOutputLines gives a locked snapshot
    /// instead.
    /// </summary>
    [CanBeNull]
    public List<string> OutputLines {
      get {
        return this._ReportOutput;
      }
    }

    public BatchLogLevel ResultLevel {
      get {
        return this._ResultLevel;
      }
    }

    public bool ResultLevelIsError {
      get {
        return ResultLevel >= BatchLogLevel.Error;
      }
    }

    /* TextReport - Extensions */
    public string[] GetOutputLines() {
      lock (_RenderLock) {
        return _ReportOutput != null ? _ReportOutput.ToArray() : new string[0];
      }
    }

    /// <summary>
    /// Lines are joined with CRLF; no lines gives an empty string.
    /// </summary>
    public string GetOutputText() {
      string[] lines = GetOutputLines();
      return string.Join("\r\n", lines);
    }

    /// <summary>
    /// Rebuilds the log from saved commands, not from rendered lines, and keeps entries whose level
    /// compares at or above the filter, each prefixed as in rendering. The "l" check here is
    /// case-sensitive, unlike IsLogCommand.
    /// </summary>
    public string GetOutputLog(BatchLogLevel aFilterFromLevel) {
      List<string> result = new List<string>();
      foreach (TextReportCommand command in this.Commands) {
        if (command.CommandType.StartsWith("l")) {
          BatchLogLevel level = TextReportResultLevelUtils.ResultLevelFromStringCommand(command.CommandType);
          if (level >= aFilterFromLevel) {
            result.Add(TextReportResultLevelUtils.GetTextPrefix(level) + command.Data);
          }
        }
      }

      return string.Join("\r\n", result.ToArray());
    }

    /// <summary>
    /// Clears saved commands, lines, the done flag, the line flag and the counter under the lock,
    /// then raises TextReportProcessReset outside it; title, result text and result level keep
    /// their values.
    /// </summary>
    public void Reset() {
      lock (this._RenderLock) {
        this._ChangesCounter = 0;
        if (_Commands != null) {
          this._Commands.Clear();
        }
        if (_ReportOutput != null) {
          this._ReportOutput.Clear();
        }
        this._IsReportDone = false;
        this._LastLineIsLogLine = false;
      }

      if (TextReportProcessReset != null) {
        TextReportProcessReset.Invoke();
      }
    }


    /* Events */
    public event TitleTextChangedHandler TitleTextChanged;

    public event ResultTextChangedHandler ResultTextChanged;

    public event ResultLevelChangedHandler ResultLevelChanged;

    public event LogLineAddedHandler LogLineAdded;
    public event OnReportDoneHandler OnReportDone;


    public string TitleText {
      get {
        return this._TitleText;
      }
    }
    public string ResultText {
      get {
        return this._ResultText;
      }
    }
    public int ChangesCounter {
      get {
        return this._ChangesCounter;
      }
    }

    /// <summary>
    /// Title, level and result text become attributes, and each saved command becomes a child
    /// element named by its type with its data as text, so command types must be valid XML names.
    /// </summary>
    public System.Xml.Linq.XElement SaveToXml() {
      System.Xml.Linq.XElement xelTextReport = new System.Xml.Linq.XElement("TextReport");
      xelTextReport.SetAttributeValue("Title", this.TitleText);
      xelTextReport.SetAttributeValue("ResultLevel", this.ResultLevel.ToString());
      xelTextReport.SetAttributeValue("ResultText", this.ResultText);
      System.Xml.Linq.XElement xelTextReportCommands = new System.Xml.Linq.XElement("Commands");
      xelTextReport.Add(xelTextReportCommands);
      foreach (TextReportCommand command in this.Commands) {
        xelTextReportCommands.Add(new System.Xml.Linq.XElement(command.CommandType, command.Data));
      }

      return xelTextReport;
    }

    /// <summary>
    /// Only the Commands child is read. Each element is replayed through AddCommand, so it renders,
    /// saves and raises events again and adds to whatever the report already holds. Title, result
    /// and level come back only from replayed st, sr and log commands, and a missing Commands
    /// element changes nothing.
    /// </summary>
    public void LoadFromXml(System.Xml.Linq.XElement xelTextReport) {
      System.Xml.Linq.XElement xelCommands = xelTextReport.Element("Commands");
      if (xelCommands != null) {
        foreach (System.Xml.Linq.XElement xelCommand in xelCommands.Elements()) {
          AddCommand(xelCommand.Name.LocalName, xelCommand.Value);
        }
      }
    }

  }
}
