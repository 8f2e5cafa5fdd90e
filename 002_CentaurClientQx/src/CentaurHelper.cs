/*
 * Gives Centaur connections and Qx modules one-call helpers for running Qx queries, scripts and
 * data-record calls, and caches record and query definitions read from the server. Most public
 * overloads come in pairs: one for a QxModuleProvider and one for an ICentaurConnection with a
 * full identifier. Each pair builds a QxQuery or QxScript, or a full identifier, and hands off to
 * a shared internal method. Optional Params are copied into the query or script before it runs.
 * Record metadata and query definitions are parsed once per identifier, with case-insensitive
 * keys, and kept in static dictionaries for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Centaur.Client.TransportProtocol;
using Centaur.Data;
using JetBrains.Annotations;
using Zenrilin.Data;
using Zenrilin.Xml;
using DataType = Centaur.Data.DataType;

namespace Centaur.Client.Qx
{
  public static partial class CentaurHelper
  {
    /// <summary>
    /// Copies aParams into the query's own Params, if given, then loads every row into a new table.
    /// The reader is disposed before returning, so the caller gets only the detached DataTable. A
    /// query with no rows still returns a table, but it has no rows.
    /// </summary>
    internal static DataTable ExecuteQxQueryTable(QxQuery aQxQuery, Params aParams)
    {
      DataTable result = new DataTable();

      if (aParams != null)
      {
        aQxQuery.Params.AssignFrom(aParams);
      }

      using (IDataReader reader = aQxQuery.ExecuteReader())
      {
        DataUtils.TableLoadFromDataReader(reader, result);
      }
      return result;
   
    }

    /// <summary>
    /// aQueryIdentifier is resolved inside aQxModule. The connection overload below takes a full
    /// identifier instead.
    /// </summary>
    public static DataTable ExecuteQxQueryTable(this QxModuleProvider aQxModule,
      string aQueryIdentifier, Params aParams = null)
    {
      return ExecuteQxQueryTable(new QxQuery(aQxModule, aQueryIdentifier), aParams);
    }

    public static DataTable ExecuteQxQueryTable(this ICentaurConnection aCentaurConnection,
      string aQxQueryFullIdentifier, Params aParams = null)
    {
      return ExecuteQxQueryTable(new QxQuery(aCentaurConnection, aQxQueryFullIdentifier), aParams);
    }

    /// <summary>
    /// The query gets the row's own table as its output table before the refresh, so the refreshed
    /// values can land in that table. aKeyFields names the columns that pick out the row.
    /// </summary>
    internal static bool ExecuteQxQueryRefreshRow(QxQuery aQxQuery, DataRow aDataRow, string[] aKeyFields)
    {
      aQxQuery.OutDataTable = aDataRow.Table;
      return aQxQuery.ExecuteRefreshTableRow(aDataRow, aKeyFields);
    }

    public static bool ExecuteQxQueryRefreshRow(this QxModuleProvider aQxModule,
      string aQueryIdentifier, DataRow aDataRow, string[] aKeyFields)
    {
      return ExecuteQxQueryRefreshRow(new QxQuery(aQxModule, aQueryIdentifier), aDataRow, aKeyFields);
    }

    public static bool ExecuteQxQueryRefreshRow(this ICentaurConnection aCentaurConnection,
      string aQxQueryFullIdentifier, DataRow aDataRow, string[] aKeyFields)
    {
      return ExecuteQxQueryRefreshRow(new QxQuery(aCentaurConnection, aQxQueryFullIdentifier), aDataRow, aKeyFields);
    }
  
    /// <summary>
    /// Unlike ExecuteQxQueryTable, the reader is handed back open, so the caller owns it and must
    /// dispose it. A null aQueryConditions is passed on as is, as ExecuteQxQuery&lt;T&gt; does.
    /// </summary>
    internal static IDataReader ExecuteQxQueryWithConditions(QxQuery aQxQuery, QueryConditions aQueryConditions)
    {
      return aQxQuery.ExecuteReader(aQueryConditions);
    }

    /// <summary>
    /// Params are assigned before the shared call because the internal overload takes only
    /// conditions.
    /// </summary>
    public static IDataReader ExecuteQxQueryWithConditions(this QxModuleProvider aQxModule,
      string aQueryIdentifier, QueryConditions aQueryConditions, Params aParams = null)
    {
      QxQuery qxQuery = new QxQuery(aQxModule, aQueryIdentifier);
      if (aParams != null)
      {
        qxQuery.Params.AssignFrom(aParams);
      }
      return ExecuteQxQueryWithConditions(qxQuery, aQueryConditions);
    }

    public static IDataReader ExecuteQxQueryWithConditions(this ICentaurConnection aCentaurConnection,
      string aQxQueryFullIdentifier, QueryConditions aQueryConditions, Params aParams = null)
    {
      QxQuery qxQuery = new QxQuery(aCentaurConnection, aQxQueryFullIdentifier);
      if (aParams != null)
      {
        qxQuery.Params.AssignFrom(aParams);
      }
      return ExecuteQxQueryWithConditions(qxQuery, aQueryConditions);
    }

    /// <summary>
    /// ToArray reads every row into objects while the reader is still open. The using block
    /// disposes the reader on return, so a lazy sequence would otherwise be read from a closed
    /// reader. Cast then runs over that finished array.
    /// </summary>
    public static IEnumerable<T> ExecuteQxQueryWithConditions<T>(this ICentaurConnection aCentaurConnection,
      string aQxQueryFullIdentifier, QueryConditions aQueryConditions, Params aParams = null) where T : class
    {
      using (IDataReader reader = ExecuteQxQueryWithConditions(aCentaurConnection, aQxQueryFullIdentifier,
        aQueryConditions, aParams))
      {
        return reader.DataReaderToObjects(typeof(T)).ToArray().Cast<T>();
      }
    }

    /// <summary>
    /// The same as the conditional form, but with null conditions, so the query runs unfiltered
    /// apart from aParams.
    /// </summary>
    public static IEnumerable<T> ExecuteQxQuery<T>(this ICentaurConnection aCentaurConnection,
      string aQxQueryFullIdentifier, Params aParams = null) where T : class
    {
      using (IDataReader reader = ExecuteQxQueryWithConditions(aCentaurConnection, aQxQueryFullIdentifier,
        null, aParams))
      {
        return reader.DataReaderToObjects(typeof(T)).ToArray().Cast<T>();
      }
    }

    /// <summary>
    /// Runs the script synchronously, then wraps the script object itself in the response, so the
    /// results are read from its state after execution.
    /// </summary>
    internal static QxScriptCallResponse ExecuteQxScript(QxScript aQxScript, Params aParams = null)
    {

      if (aParams != null)
      {
        aQxScript.Params.AssignFrom(aParams);
      }
      aQxScript.ExecuteScript();
      return new QxScriptCallResponse(aQxScript);
    }

    public static QxScriptCallResponse ExecuteQxScript(this QxModuleProvider aQxModule,
      string aQueryIdentifier, Params aParams = null)
    {
      return ExecuteQxScript(new QxScript(aQxModule, aQueryIdentifier), aParams);
    }

    public static QxScriptCallResponse ExecuteQxScript(this ICentaurConnection aCentaurConnection,
      string aQxObjectFullIdentifier, Params aParams = null)
    {
      return ExecuteQxScript(new QxScript(aCentaurConnection, aQxObjectFullIdentifier), aParams);
    }
   
    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperation(this QxModuleProvider aQxModule,
      string aQxDataRecordIdentifier, QxDataRecordDirectCallOperation aOperation, 
      Params aData = null, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null, bool aGetXmlDefinition = false)
    {
      // Builds the full identifier as module name, a colon, then the record identifier. For
      // example, module "Sales" and record "Order" give "Sales:Order". The connection overload of
      // ExecuteDataRecordOperation then runs it.
      string qxDataRecordFullIdentifier = aQxModule.ModuleName + ":" + aQxDataRecordIdentifier;
      return ExecuteDataRecordOperation(aQxModule.Connection, qxDataRecordFullIdentifier,
        aOperation, aData, aCallParams, aFieldNamesReturn, aActionBeforeName, aActionAfterName, aGetXmlDefinition);
    }

    public static QxDataRecordCallResponseDoAction ExecuteDataRecordAction(this QxModuleProvider aQxModule,
      string aQxDataRecordIdentifier, string aActionName, Params aActionParams = null,
      Params aData = null, bool aReturnFieldsContent = false, string[] aFieldNamesReturn = null)
    {
      // Uses the same "Module:Record" identifier form as ExecuteDataRecordOperation before calling
      // the connection overload.
      string qxDataRecordFullIdentifier = aQxModule.ModuleName + ":" + aQxDataRecordIdentifier;
      return ExecuteDataRecordAction(aQxModule.Connection, qxDataRecordFullIdentifier, aActionName, aActionParams,
        aData, aReturnFieldsContent, aFieldNamesReturn);
    }

    public static QxDataRecordCallResponseDoFunction ExecuteDataRecordFunction(this QxModuleProvider aQxModule,
      string aQxDataRecordIdentifier, string aFunctionName, Params aFunctionParams = null,
      Params aData = null, bool aReturnFieldsContent = false, string[] aFieldNamesReturn = null)
    {
      string qxDataRecordFullIdentifier = aQxModule.ModuleName + ":" + aQxDataRecordIdentifier;
      return ExecuteDataRecordFunction(aQxModule.Connection, qxDataRecordFullIdentifier, aFunctionName,
        aFunctionParams, aData, aReturnFieldsContent, aFieldNamesReturn);
    }

    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperationInitNew(this ICentaurConnection aCentaurConnection,
      string aQxDataRecordFullIdentifier, Params aData, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null, bool aGetXmlDefinition = false)
    {
      return ExecuteDataRecordOperation(aCentaurConnection, aQxDataRecordFullIdentifier,
        QxDataRecordDirectCallOperation.InitNew,
        aData, aCallParams, aFieldNamesReturn, aActionBeforeName, aActionAfterName, aGetXmlDefinition);
    }

    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperationLoad(this ICentaurConnection aCentaurConnection,
      string aQxDataRecordFullIdentifier, Params aData, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null, bool aGetXmlDefinition = false)
    {
      return ExecuteDataRecordOperation(aCentaurConnection, aQxDataRecordFullIdentifier,
        QxDataRecordDirectCallOperation.Load,
        aData, aCallParams, aFieldNamesReturn, aActionBeforeName, aActionAfterName, aGetXmlDefinition);
    }

    /// <summary>
    /// Insert, Update and Delete never ask for the XML definition; they pass false. Only InitNew
    /// and Load expose aGetXmlDefinition.
    /// </summary>
    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperationInsert(this ICentaurConnection aCentaurConnection,
      string aQxDataRecordFullIdentifier, Params aData, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null)
    {
      return ExecuteDataRecordOperation(aCentaurConnection, aQxDataRecordFullIdentifier,
        QxDataRecordDirectCallOperation.Insert,
        aData, aCallParams, aFieldNamesReturn, aActionBeforeName, aActionAfterName, false);
    }

    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperationUpdate(this ICentaurConnection aCentaurConnection,
      string aQxDataRecordFullIdentifier, Params aData, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null)
    {
      return ExecuteDataRecordOperation(aCentaurConnection, aQxDataRecordFullIdentifier,
        QxDataRecordDirectCallOperation.Update,
        aData, aCallParams, aFieldNamesReturn, aActionBeforeName, aActionAfterName, false);
    }

    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperationDelete(this ICentaurConnection aCentaurConnection,
      string aQxDataRecordFullIdentifier, Params aData, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null)
    {
      return ExecuteDataRecordOperation(aCentaurConnection, aQxDataRecordFullIdentifier,
        QxDataRecordDirectCallOperation.Delete,
        aData, aCallParams, aFieldNamesReturn, aActionBeforeName, aActionAfterName, false);
    }

    // *******
    // ******* Execute data record using QxModule
    // *******

    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperationInitNew(this QxModuleProvider aQxModule,
      string aQxDataRecordIdentifier, Params aData, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null, bool aGetXmlDefinition = false)
    {
      // Goes through the module overload of ExecuteDataRecordOperation, which prefixes the module
      // name to build the full identifier.
      return ExecuteDataRecordOperation(aQxModule, aQxDataRecordIdentifier,
        QxDataRecordDirectCallOperation.InitNew,
        aData, aCallParams, aFieldNamesReturn, aActionBeforeName, aActionAfterName, 
        aGetXmlDefinition);
    }

    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperationLoad(this QxModuleProvider aQxModule,
      string aQxDataRecordIdentifier, Params aData, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null, bool aGetXmlDefinition = false)
    {
      return ExecuteDataRecordOperation(aQxModule, aQxDataRecordIdentifier,
        QxDataRecordDirectCallOperation.Load,
        aData, aCallParams, aFieldNamesReturn, aActionBeforeName, aActionAfterName,
        aGetXmlDefinition);
    }

    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperationInsert(this QxModuleProvider aQxModule,
      string aQxDataRecordIdentifier, Params aData, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null)
    {
      return ExecuteDataRecordOperation(aQxModule, aQxDataRecordIdentifier,
        QxDataRecordDirectCallOperation.Insert,
        aData, aCallParams, aFieldNamesReturn, aActionBeforeName, aActionAfterName, false);
    }

    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperationUpdate(this QxModuleProvider aQxModule,
      string aQxDataRecordIdentifier, Params aData, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null)
    {
      return ExecuteDataRecordOperation(aQxModule, aQxDataRecordIdentifier,
        QxDataRecordDirectCallOperation.Update,
        aData, aCallParams, aFieldNamesReturn, aActionBeforeName, aActionAfterName, false);
    }

    public static QxDataRecordCallResponseOperation ExecuteDataRecordOperationDelete(this QxModuleProvider aQxModule,
      string aQxDataRecordIdentifier, Params aData, Params aCallParams = null, string[] aFieldNamesReturn = null,
      string aActionBeforeName = null, string aActionAfterName = null)
    {
      return ExecuteDataRecordOperation(aQxModule, aQxDataRecordIdentifier,
        QxDataRecordDirectCallOperation.Delete,
        aData, aCallParams, aFieldNamesReturn, aActionBeforeName, aActionAfterName, false);
    }

    // *******
    // ******* Private common helpers
    // *******

    private static Params PrecreateRequestParams(string aQxDataRecordFullIdentifier,
      Params aData, Params aCallParams, bool? aReturnFieldsContent, string[] aFieldNamesReturn,
      string aActionBeforeName, string aActionAfterName)
    {
      // Always holds RecordIdentifier. Each other key is added only when its argument is set, so
      // an unset option never reaches the request. Names that are empty strings are skipped just
      // like nulls. ReturnFieldsContent is a nullable bool, so a call can leave it out entirely
      // rather than sending false.
      Params result = new Params("RecordIdentifier", aQxDataRecordFullIdentifier);
      if (aData != null)
      {
        result["Data"] = aData;
      }
      if (aReturnFieldsContent != null)
      {
        result.Add("ReturnFieldsContent", DataType.Boolean, aReturnFieldsContent.Value);
      }
      if (aFieldNamesReturn != null)
      {
        result["FieldNamesReturn"] = aFieldNamesReturn;
      }
      if (!string.IsNullOrEmpty(aActionBeforeName))
      {
        result["ActionBeforeName"] = aActionBeforeName;
      }
      if (!string.IsNullOrEmpty(aActionAfterName))
      {
        result["ActionAfterName"] = aActionAfterName;
      }
      if (aCallParams != null)
      {
        result["CallParams"] = aCallParams;
      }
      
      return result;
    }

    /// <summary>
    /// T needs a public parameterless constructor for Activator. The abstract base itself can't be
    /// created here. Type tests pick the extra fields to fill. QxDataRecordCallResponseDoFunction
    /// derives from QxDataRecordCallResponseDoAction, so a function response gets both Result and
    /// ResultParams. The casts throw if the server sends a key with a value of another type.
    /// </summary>
    private static T CreateQxDataRecordCallResponseFromParamsCallResponse<T>(ParamsCallResponse res) where T : QxDataRecordCallResponseBase
    {
      T result = Activator.CreateInstance<T>();
      result.RawParams = res.Params;
      result.Data = (Params)res.Params.GetValueOrDefault("Data", null);
      QxDataRecordCallResponseOperation op = result as QxDataRecordCallResponseOperation;
      if (op != null)
      {
        op.ActionBeforeResult = (string)res.Params.GetValueOrDefault("ActionBeforeResult", null);
        op.ActionAfterResult = (string)res.Params.GetValueOrDefault("ActionAfterResult", null);
        op.XmlDefinition = (string)res.Params.GetValueOrDefault("XmlDefinition", null);
        // A response with no Success key counts as success.
        op.Success = (bool)res.Params.GetValueOrDefault("Success", true);
      }

      QxDataRecordCallResponseDoAction doAction = result as QxDataRecordCallResponseDoAction;
      if (doAction != null)
      {
        // A missing Result becomes an empty string, not null.
        doAction.Result = (string)res.Params.GetValueOrDefault("Result", string.Empty);
      }

      QxDataRecordCallResponseDoFunction doFunction = result as QxDataRecordCallResponseDoFunction;
      if (doFunction != null)
      {
        doFunction.ResultParams = (Params)res.Params.GetValueOrDefault("ResultParams", null);
      }

      return result;
    }

    internal static System.Xml.Linq.XElement GetDataRecordMetaDefinitionInternal(this ICentaurConnection aConnection,
      string aRecordTypeFullIdentifier)
    {
      // The lock makes the lookup and the store one step, so concurrent callers can't parse and
      // store the same definition twice. If the fetch or the parse throws, nothing is cached and
      // the next call tries again. The returned element is the shared cached instance, so public
      // callers get copies, made below.
      lock (_RecordDefinitions)
      {
        System.Xml.Linq.XElement xelField;
        if (!_RecordDefinitions.TryGetValue(aRecordTypeFullIdentifier, out xelField))
        {
          xelField = System.Xml.Linq.XElement.Parse(ExecuteDataRecordGetFieldsDefinition(aConnection, aRecordTypeFullIdentifier));
          _RecordDefinitions[aRecordTypeFullIdentifier] = xelField;
        }
        return xelField;
      }
    }

    public static void QxDataRecordCreateFields(this ICentaurConnection aConnection,
      string aRecordTypeFullIdentifier, Params aRecordData, out string[] aKeyFieldNames)
    {
      // Adds one typed, value-less Param per field element to aRecordData, in definition order.
      // aKeyFieldNames lists the fields marked with the key attribute, in that same order.
      System.Xml.Linq.XElement xelDataRecordDef = GetDataRecordMetaDefinitionInternal(aConnection, aRecordTypeFullIdentifier);
      if (xelDataRecordDef == null)
      {
        throw new Exception($"Medata for data record '{aRecordTypeFullIdentifier}' not found!");
      }
      List<string> listKeyFields = new List<string>();
      foreach (System.Xml.Linq.XElement xelField in xelDataRecordDef.Elements("fields").Elements("field"))
      {
        string name = xelField.GetAttribute("name");
        if (xelField.GetAttributeBoolean("key"))
        {
          listKeyFields.Add(name);
        }
        DataType dataType = DataTypeUtils.StringToDataType(xelField.GetAttribute("type"));
        aRecordData.Add(new Param(name, dataType));
      }
      aKeyFieldNames = listKeyFields.ToArray();
    }

    public static System.Xml.Linq.XElement GetDataRecordMetaDefinition(this ICentaurConnection aConnection,
      string aRecordTypeFullIdentifier)
    {
      // Re-parses the serialized cached element to return an independent copy. Changes by the
      // caller then can't alter the shared cache.
      return System.Xml.Linq.XElement.Parse(GetDataRecordMetaDefinitionInternal(aConnection, aRecordTypeFullIdentifier).ToString(System.Xml.Linq.SaveOptions.DisableFormatting));
    }

    public static System.Xml.Linq.XElement GetDataRecordMetaDefinitionForField(this ICentaurConnection aConnection,
      string aRecordTypeFullIdentifier, string aFieldName)
    {
      // Field names match case-insensitively, and the first match wins. An unknown field gives
      // null rather than an exception. A match comes back as a detached copy, like
      // GetDataRecordMetaDefinition.
      System.Xml.Linq.XElement result = GetDataRecordMetaDefinitionInternal(aConnection, aRecordTypeFullIdentifier).Elements("fields").Elements("field")
        .Where(xelField => StringComparer.OrdinalIgnoreCase.Compare(xelField.GetAttribute("name"), aFieldName) == 0).FirstOrDefault();
      return result != null ? System.Xml.Linq.XElement.Parse(result.ToString(System.Xml.Linq.SaveOptions.DisableFormatting)) : null;
    }

    /// <summary>
    /// A plain holder for one field of a query definition, filled from the attributes of a field
    /// element in GetQueryInfo.
    /// </summary>
    private class QxQueryInfoField : IQxQueryInfoField
    {
      public string Name { get; set; }
      public DataType DataType { get; set; }
      public bool IsKey { get; set; }
      public bool CanInsert { get; set; }
      public bool CanUpdate { get; set; }
    }

    /// <summary>
    /// A cached query definition. The runtime type for its fields is emitted on first access to
    /// EmitedType and reused after that.
    /// </summary>
    private class QueryInfoCached : IQxQueryInfo
    {
      private Type _EmitedType;

      public QueryInfoCached([NotNull] string qxFullIdentifier, [NotNull] IQxQueryInfoField[] fields)
      {
        QxFullIdentifier = qxFullIdentifier;
        Fields = fields;
      }
      public string QxFullIdentifier { get; private set; }
      public IQxQueryInfoField[] Fields { get; private set; }
      public Type EmitedType
      {
        get
        {
          return _EmitedType ??
                 (_EmitedType = QxTypesEmitor.EmitQxQueryType(QxFullIdentifier, Fields));
        }
      }
    }
    /// <summary>
    /// Keyed by full identifier, case-insensitively, so "Sales:Order" and "sales:order" share one
    /// entry. Only GetDataRecordMetaDefinitionInternal reads or writes it, and it locks this
    /// dictionary around each use.
    /// </summary>
    private static readonly Dictionary<string, System.Xml.Linq.XElement> _RecordDefinitions =
      new Dictionary<string, System.Xml.Linq.XElement>(StringComparer.OrdinalIgnoreCase);
    private static readonly Dictionary<string, QueryInfoCached> _QueryDefinitions =
      new Dictionary<string, QueryInfoCached>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// On a cache miss, fetches the query's definition XML from the server and maps each field
    /// element to name, type and key, insert and update flags. The Select is lazy, so ToArray on
    /// the next statement runs it once and stores a fixed array.
    /// </summary>
    private static QueryInfoCached GetQueryInfo(this ICentaurConnection aConnection, string aQueryFullIdentifier)
    {
      QueryInfoCached query;
      if (!_QueryDefinitions.TryGetValue(aQueryFullIdentifier, out query))
      {
        var fields = System.Xml.Linq.XElement.Parse(ExecuteQxQueryGetDefinition(aConnection, aQueryFullIdentifier)).Elements("fields").Elements("field").
          Select(xel => new QxQueryInfoField()
        { 
          Name = xel.GetAttribute("name"), 
          DataType = DataTypeUtils.StringToDataType(xel.GetAttribute("type")),
          IsKey = xel.GetAttributeBoolean("key"),
          CanInsert = xel.GetAttributeBoolean("insert"),
          CanUpdate = xel.GetAttributeBoolean("update")
        });
        query = new QueryInfoCached(aQueryFullIdentifier, fields.Cast<IQxQueryInfoField>().ToArray());
        _QueryDefinitions[aQueryFullIdentifier] = query;
      }

      return query;
    }

    /// <summary>
    /// Returns the names of the fields flagged as keys, in definition order. It gives an empty
    /// array when none are flagged.
    /// </summary>
    public static string[] GetQueryKeyFields(this ICentaurConnection aConnection, string aQueryFullIdentifier)
    {
      return GetQueryInfo(aConnection, aQueryFullIdentifier).Fields.Where(f => f.IsKey)
        .Select(f => f.Name).ToArray();
    }

    public static IQxQueryInfo GetQueryFieldsInfo(this ICentaurConnection aConnection, string aQueryFullIdentifier)
    {
      return GetQueryInfo(aConnection, aQueryFullIdentifier);
    }
  }
  /// <summary>
  /// Shared result shape. RawParams keeps the full server reply, and Data holds its "Data" entry or
  /// null.
  /// </summary>
  public abstract class QxDataRecordCallResponseBase
  {
    public Params RawParams { get; set; }
    public Params Data { get; set; }
  }

  public class QxDataRecordCallResponseOperation : QxDataRecordCallResponseBase
  {
    public string ActionBeforeResult { get; set; }
    public string ActionAfterResult { get; set; }
    public string XmlDefinition { get; set; }
    public bool Success { get; set; }
  }

  public class QxDataRecordCallResponseDoAction : QxDataRecordCallResponseBase
  {
    public string Result { get; set; }
  }

  /// <summary>
  /// Derives from the action response, so function results also carry the action's Result string.
  /// </summary>
  public class QxDataRecordCallResponseDoFunction : QxDataRecordCallResponseDoAction
  {
    public Params ResultParams { get; set; }
  }
}
