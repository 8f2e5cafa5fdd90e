using System;
using Centaur.Data;
using DataType = Centaur.Data.DataType;

namespace Centaur.Client.Qx
{
  /// <summary>
  /// Server calls behind the data record and query metadata helpers. Every call goes to the
  /// qx_system module; data record calls send the envelope built by PrecreateRequestParams and
  /// read the answer with CreateQxDataRecordCallResponseFromParamsCallResponse. Errors are raised
  /// as exceptions (CentaurParamsService default), so validation errors reach QxDataRecord as
  /// CentaurRequestUserException.
  /// </summary>
  public static partial class CentaurHelper
  {
    /// <summary>
    /// Server action of each direct record operation.
    /// </summary>
    private static string GetDataRecordOperationAction(QxDataRecordDirectCallOperation aOperation)
    {
      switch (aOperation)
      {
        case QxDataRecordDirectCallOperation.InitNew:
          return "qx_system:qx_datarecord_init_new";
        case QxDataRecordDirectCallOperation.Load:
          return "qx_system:qx_datarecord_load";
        case QxDataRecordDirectCallOperation.Insert:
          return "qx_system:qx_datarecord_insert";
        case QxDataRecordDirectCallOperation.Update:
          return "qx_system:qx_datarecord_update";
        case QxDataRecordDirectCallOperation.Delete:
          return "qx_system:qx_datarecord_delete";
        default:
          throw new CentaurClientException($"Unknown data record operation '{aOperation}'!");
      }
    }

    /// <summary>
    /// Runs one operation (init new, load, insert, update or delete) on a record of the type
    /// aQxDataRecordFullIdentifier ("module:record"). The XML definition is asked for only when
    /// aGetXmlDefinition is set; it comes back in XmlDefinition.
    /// </summary>
    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperation(this ICentaurConnection aCentaurConnection,
      string aQxDataRecordFullIdentifier, QxDataRecordDirectCallOperation aOperation,
      Params aData = null, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null, bool aGetXmlDefinition = false)
    {
      Params requestParams = PrecreateRequestParams(aQxDataRecordFullIdentifier, aData, aCallParams, null,
        aFieldNamesReturn, aActionBeforeName, aActionAfterName);
      if (aGetXmlDefinition)
      {
        requestParams.Add("GetXmlDefinition", DataType.Bool, true);
      }
      ParamsCallResponse res = aCentaurConnection.ExecuteParams(GetDataRecordOperationAction(aOperation), requestParams);
      return CreateQxDataRecordCallResponseFromParamsCallResponse<QxDataRecordCallResponseOperation>(res);
    }

    /// <summary>
    /// Runs the record's action aActionName over the record content aData; the action's own
    /// parameters travel as CallParams. The action's answer is in Result.
    /// </summary>
    public static QxDataRecordCallResponseDoAction ExecuteDataRecordAction(this ICentaurConnection aCentaurConnection,
      string aQxDataRecordFullIdentifier, string aActionName, Params aActionParams = null,
      Params aData = null, bool aReturnFieldsContent = false, string[] aFieldNamesReturn = null)
    {
      Params requestParams = PrecreateRequestParams(aQxDataRecordFullIdentifier, aData, aActionParams,
        aReturnFieldsContent, aFieldNamesReturn, null, null);
      requestParams["ActionName"] = aActionName;
      ParamsCallResponse res = aCentaurConnection.ExecuteParams("qx_system:qx_datarecord_do_action", requestParams);
      return CreateQxDataRecordCallResponseFromParamsCallResponse<QxDataRecordCallResponseDoAction>(res);
    }

    /// <summary>
    /// Same as ExecuteDataRecordAction for a record function, which also returns output params in
    /// ResultParams.
    /// </summary>
    public static QxDataRecordCallResponseDoFunction ExecuteDataRecordFunction(this ICentaurConnection aCentaurConnection,
      string aQxDataRecordFullIdentifier, string aFunctionName, Params aFunctionParams = null,
      Params aData = null, bool aReturnFieldsContent = false, string[] aFieldNamesReturn = null)
    {
      Params requestParams = PrecreateRequestParams(aQxDataRecordFullIdentifier, aData, aFunctionParams,
        aReturnFieldsContent, aFieldNamesReturn, null, null);
      requestParams["FunctionName"] = aFunctionName;
      ParamsCallResponse res = aCentaurConnection.ExecuteParams("qx_system:qx_datarecord_do_function", requestParams);
      return CreateQxDataRecordCallResponseFromParamsCallResponse<QxDataRecordCallResponseDoFunction>(res);
    }

    /// <summary>
    /// Returns the field definition XML of a record type:
    /// &lt;datarecord&gt;&lt;fields&gt;&lt;field name type key size insert update/&gt;&lt;/fields&gt;&lt;/datarecord&gt;.
    /// </summary>
    public static string ExecuteDataRecordGetFieldsDefinition(ICentaurConnection aCentaurConnection,
      string aQxDataRecordFullIdentifier)
    {
      Params requestParams = PrecreateRequestParams(aQxDataRecordFullIdentifier, null, null, null, null, null, null);
      ParamsCallResponse res = aCentaurConnection.ExecuteParams("qx_system:qx_datarecord_get_definition", requestParams);
      return GetXmlDefinitionFromResponse(res.Params);
    }

    /// <summary>
    /// Returns the field definition XML of a Qx query, in the same form as a record definition.
    /// The query is named in the first line, as in the other qx_query calls.
    /// </summary>
    public static string ExecuteQxQueryGetDefinition(ICentaurConnection aCentaurConnection,
      string aQxQueryFullIdentifier)
    {
      CentaurParamsService service = new CentaurParamsService();
      service.Connection = aCentaurConnection;
      service.Action = "qx_system:qx_query_get_definition";
      service.LinesCollection.Add(aQxQueryFullIdentifier);
      service.ExecuteRequest();
      return GetXmlDefinitionFromResponse(service.Response.Params);
    }

    /// <summary>
    /// The definition comes back as the string param XmlDefinition.
    /// </summary>
    private static string GetXmlDefinitionFromResponse(Params aResponseParams)
    {
      return Convert.ToString(aResponseParams.GetValueOrDefault("XmlDefinition", null));
    }
  }
}
