using Centaur.Data;

namespace Centaur.Client.Qx
{
  /// <summary>
  /// Outcome of one QxScript run, taken from the script once the call has finished.
  /// </summary>
  public class QxScriptCallResponse
  {
    public QxScriptCallResponse(QxScript aQxScript)
    {
      Script = aQxScript;
      ResponseCode = aQxScript.ResponseCode;
      ResponseMessage = aQxScript.ResponseMessage;
      ResultParams = aQxScript.ResultParams;
      OutputText = aQxScript.Report.GetOutputText();
    }

    public QxScript Script { get; private set; }

    public int ResponseCode { get; private set; }

    public string ResponseMessage { get; private set; }

    /// <summary>
    /// Params the server returned besides the report.
    /// </summary>
    public Params ResultParams { get; private set; }

    /// <summary>
    /// The script's report as plain text, lines separated by CRLF.
    /// </summary>
    public string OutputText { get; private set; }
  }
}
