/*
 * Runs a named server-side query, addressed as module:identifier, through a connection. It can
 * return the rows as a data reader, fill a DataTable, or refresh or delete single rows by their
 * key fields. ExecuteReader and ExecuteNonQuery reuse one CentaurService: SerializeRequest
 * rebuilds its request, and its response stays buffered for the reader. GetFirstDataPacket and
 * DataReaderClosed are the provider side of that reader. _IsInReadMode blocks new executes until
 * DataReaderClosed clears it. Row refresh and delete each build a separate CentaurParamsService
 * request.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Linq;
using Centaur.Data;
using Zenrilin.Data;
using Zenrilin.Data.Transport;
using Centaur.TransportProtocol;
using Centaur.Client.TransportProtocol;

namespace Centaur.Client.Qx;

public class QxQuery : QxRequestComponentBase, ICentaurDataReaderProvider, IQxQuery
{
    private string _QueryIdentifier = "";

    /// <summary>
    /// Request body shared by reads and commands: Lines is reset to the single full identifier on
    /// each send, while Params keeps whatever callers added through the Params property.
    /// </summary>
    private readonly BlockParamsObjects _Request = new BlockParamsObjects();

    /// <summary>
    /// True from a successful ExecuteReader until DataReaderClosed, or until a failure inside
    /// ExecuteReader; while it is set, the buffered response in _CentaurService belongs to the open
    /// reader.
    /// </summary>
    private bool _IsInReadMode;

    private DataTable _OutDataTable;

    /// <summary>
    /// One service is reused by every ExecuteReader and ExecuteNonQuery call, so a new request
    /// would replace the response an open reader is still reading.
    /// </summary>
    private readonly CentaurService _CentaurService = new CentaurService();

    public QxQuery(IContainer container)
        : base(container)
    {
        container.Add(this);
    }

    public QxQuery()
    {
    }

    public QxQuery(QxModuleProvider aQxModuleProvider, string aQueryIdentifier, DataTable aOutDataTable)
    {
        QxModuleProvider = aQxModuleProvider;
        QueryIdentifier = aQueryIdentifier;
        _OutDataTable = aOutDataTable;
    }

    public QxQuery(QxModuleProvider aQxModuleProvider, string aQueryIdentifier)
    {
        QxModuleProvider = aQxModuleProvider;
        QueryIdentifier = aQueryIdentifier;
    }

    public QxQuery(ICentaurConnection aConnection, string aQxModuleName, string aQueryIdentifier)
    {
        Connection = aConnection;
        QxModuleName = aQxModuleName;
        QueryIdentifier = aQueryIdentifier;
    }

    /// <summary>
    /// Splits at the first ':', so "sales:orders" gives module "sales" and identifier "orders", and
    /// "a:b:c" gives "a" and "b:c"; input without ':' throws.
    /// </summary>
    public QxQuery(ICentaurConnection aConnection, string aQxObjectFullIdentifier)
    {
        Connection = aConnection;
        int num = aQxObjectFullIdentifier.IndexOf(':');
        if (num != -1)
        {
            QxModuleName = aQxObjectFullIdentifier.Substring(0, num);
            QueryIdentifier = aQxObjectFullIdentifier.Substring(num + 1);
            return;
        }

        throw new CentaurClientException("QxObjectFullIdentifier must contain ':' char for separate Module mame and Object identifier");
    }

    [Category("Centaur")]
    [Browsable(true)]
    [DefaultValue(CentaurErrorHandling.Exceptions)]
    public override CentaurErrorHandling ErrorHandling
    {
        get
        {
            return base.ErrorHandling;
        }
        set
        {
            base.ErrorHandling = value;
        }
    }

    [Category("Qx Object")]
    public string QxObjectIdentifierFull
    {
        get
        {
            // The module comes from GetQxModuleName, so a provider's module name wins over
            // QxModuleName; module "sales" with identifier "orders" yields "sales:orders".
            return GetQxModuleName() + ":" + _QueryIdentifier;
        }
    }

    /// <summary>
    /// Builds a fresh service on each call, carrying this component's error handling and resolved
    /// connection; row refresh and delete then override the error handling to exceptions.
    /// </summary>
    private CentaurParamsService PrecreateParamServiceInternal()
    {
        CentaurParamsService centaurParamsService = new CentaurParamsService();
        centaurParamsService.ErrorHandling = ErrorHandling;
        centaurParamsService.Connection = GetConnection();
        return centaurParamsService;
    }

    /// <summary>
    /// Calls CentaurHelper with the current connection and full identifier every time; it is
    /// virtual so subclasses can supply their own keys.
    /// </summary>
    public virtual string[] GetKeyFields()
    {
        return CentaurHelper.GetQueryKeyFields(GetConnection(), QxObjectIdentifierFull);
    }

    private void SerializeRequest(DataBlockRequest aRequest)
    {
        // Clearing first matters because the same request object is reused; otherwise bytes from
        // the previous call would come before the new body.
        aRequest.Clear();
        _Request.Lines.Clear();
        _Request.Lines.Add(QxObjectIdentifierFull);
        _Request.Serialize(aRequest.Writer);
    }

    public bool CheckReaderNotOpened()
    {
        // Only ever returns true or throws, so in callers the if condition is decided by
        // CheckQxModule alone.
        if (_IsInReadMode)
        {
            throw new CentaurClientException("Can't execute query if is in read state!");
        }

        return true;
    }

    public System.Data.IDataReader ExecuteReader()
    {
        return ExecuteReader(null);
    }

    public System.Data.IDataReader ExecuteReader(QueryConditions queryConditions)
    {
        if (CheckReaderNotOpened() && CheckQxModule())
        {
            try
            {
                _CentaurService.Action = "qx_system:qx_query_select";
                _CentaurService.Connection = GetConnection();
                _CentaurService.ErrorHandling = ErrorHandling;
                SerializeRequest(_CentaurService.Request);

                // Request layout after the shared body: a boolean flag, then, only when conditions
                // exist, their XML text followed by the parameters they produced; this order must
                // match what the server reads.
                bool hasConditions = queryConditions != null;
                _CentaurService.Request.Writer.WriteBoolean(hasConditions);
                if (hasConditions)
                {
                    Params aParams = new Params();
                    XElement xElement = new XElement("QueryConditions");
                    queryConditions.SaveToXml(xElement, aParams);
                    _CentaurService.Request.Writer.WriteString(xElement.ToString());
                    aParams.Serialize(_CentaurService.Request.Writer);
                }

                _CentaurService.ExecuteRequest();
                SetResponse(_CentaurService.ResponseCode, _CentaurService.ResponseMessage);
                // Read mode starts only on response code 0; any other code returns null and leaves
                // the query free for another execute.
                if (ResponseCode == 0)
                {
                    _IsInReadMode = true;
                    return new CentaurDataReader(this);
                }
                return null;
            }
            catch
            {
                // Any exception clears read mode before rethrowing, so a failed call does not
                // leave later executes blocked.
                _IsInReadMode = false;
                throw;
            }
        }
        return null;
    }

    public int ExecuteNonQuery()
    {
        if (CheckReaderNotOpened() && CheckQxModule())
        {
            // Sends the same body as ExecuteReader, without the conditions flag, under the command
            // action, and never enters read mode.
            _CentaurService.Action = "qx_system:qx_query_command";
            _CentaurService.Connection = GetConnection();
            _CentaurService.ErrorHandling = ErrorHandling;
            SerializeRequest(_CentaurService.Request);
            _CentaurService.ExecuteRequest();
            SetResponse(_CentaurService.ResponseCode, _CentaurService.ResponseMessage);
            _ = ResponseCode;
            return 0;
        }
        return 0;
    }

    public Params Params
    {
        get
        {
            return _Request.Params;
        }
    }

    /// <summary>
    /// Designer convention: Params is written to generated code only when it holds at least one
    /// entry.
    /// </summary>
    private bool ShouldSerializeParams()
    {
        return _Request.Params.Count > 0;
    }

    public string QueryIdentifier
    {
        get
        {
            return _QueryIdentifier;
        }
        set
        {
            _QueryIdentifier = value;
        }
    }

    public DataTable OutDataTable
    {
        get
        {
            return _OutDataTable;
        }
        set
        {
            _OutDataTable = value;
        }
    }

    public ITransportReader GetFirstDataPacket()
    {
        if (!_IsInReadMode)
        {
            throw new CentaurClientException("Can't call GetFirstDataPacket() if QxQuery is not in read mode ...");
        }

        // The whole result sits in one buffered response, so rewinding to 0 lets the reader start
        // from the beginning even if the stream was read before.
        _CentaurService.Response.Reader.BaseStream.Position = 0L;
        return _CentaurService.Response.Reader;
    }

    public ITransportReader GetNextDataPacket()
    {
        // Results come only through GetFirstDataPacket; with IsPacketReader false, no second
        // packet is ever produced.
        throw new CentaurClientException("Can't call GetNextDataPacket() QxQuery not support open packet reader ...");
    }

    public void DataReaderClosed()
    {
        _IsInReadMode = false;
    }

    public bool IsPacketReader
    {
        get
        {
            return false;
        }
    }

    public void ExecuteFillDataTable()
    {
        if (_OutDataTable != null)
        {
            // ExecuteReader may return null when the server reports an error; the table is then
            // left unfilled and the response code reports the error.
            IDataReader reader = ExecuteReader();
            if (reader != null)
            {
                DataUtils.TableFillFromDataReader(reader, _OutDataTable);
            }
            return;
        }
        throw new CentaurClientException("Output DataTable not specified!");
    }

    public bool ExecuteRefreshTableRow(int rowIndex)
    {
        // Indexes OutDataTable's rows, so OutDataTable must be set and rowIndex must be in range.
        return ExecuteRefreshTableRow(_OutDataTable.Rows[rowIndex]);
    }

    public bool ExecuteRefreshTableRow(DataRow aDataRow)
    {
        return ExecuteRefreshTableRow(aDataRow, GetKeyFields());
    }

    public bool ExecuteRefreshTableRow(DataRow aDataRow, string[] aKeyFields)
    {
        bool refreshed = false;
        // The row must belong to OutDataTable, since key columns and returned values are looked up
        // in that table's columns.
        if (_OutDataTable != null && _OutDataTable == aDataRow.Table)
        {
            CheckQxModule();
            CentaurParamsService centaurParamsService = PrecreateParamServiceInternal();
            centaurParamsService.ErrorHandling = CentaurErrorHandling.Exceptions;
            centaurParamsService.Action = "qx_system:qx_query_refresh_row";
            centaurParamsService.LinesCollection.Add(QxObjectIdentifierFull);
            // Each key is sent with the row's current value and a data type mapped from the
            // column's System type; for keys {"id"} and a row with id 5, one param id = 5 is
            // added.
            foreach (string keyField in aKeyFields)
            {
                object value = aDataRow[keyField];
                DataColumn dataColumn = _OutDataTable.Columns[keyField];
                centaurParamsService.Params.Add(keyField, DataTypeUtils.SystemDataTypeToDataType(dataColumn.DataType), value);
            }

            centaurParamsService.ExecuteRequest();
            // BeginEdit groups all column assignments into one edit, and the finally block ends it
            // even if an assignment throws.
            aDataRow.BeginEdit();
            try
            {
                // Response line "true" marks that the server returned the row; its params are
                // copied into columns with matching names, and params with no matching column are
                // ignored.
                if (centaurParamsService.Response.Lines[0] == "true")
                {
                    foreach (Param param in centaurParamsService.Response.Params)
                    {
                        if (_OutDataTable.Columns.Contains(param.ParamName))
                        {
                            aDataRow[param.ParamName] = param.Value;
                        }
                    }

                    refreshed = true;
                }
            }
            finally
            {
                aDataRow.EndEdit();
                // AcceptChanges makes the refreshed values the row's original values, so the
                // refresh does not show as a pending edit; it runs only after a successful refresh,
                // and detached rows are skipped as they cannot accept changes.
                if (refreshed && aDataRow.RowState != DataRowState.Detached)
                {
                    aDataRow.AcceptChanges();
                }
            }
        }
        else
        {
            throw new CentaurClientException("DataRow must be member of DataTable assigned as OutDataTable to QxQuery!");
        }

        return refreshed;
    }

    public void ExecuteDeleteTableRow(int rowIndex)
    {
        ExecuteDeleteTableRow(_OutDataTable.Rows[rowIndex]);
    }

    public void ExecuteDeleteTableRow(DataRow aDataRow)
    {
        DataTable outDataTable = _OutDataTable;
        // True only when OutDataTable is set and is the row's table; a null OutDataTable falls
        // through to the exception.
        if (((outDataTable != null) ? new bool?(outDataTable == aDataRow.Table) : ((bool?)null)) == true)
        {
            CheckQxModule();
            CentaurParamsService centaurParamsService = PrecreateParamServiceInternal();
            centaurParamsService.ErrorHandling = CentaurErrorHandling.Exceptions;
            centaurParamsService.Action = "qx_system:qx_query_delete";
            centaurParamsService.LinesCollection.Add(QxObjectIdentifierFull);
            string[] keyFields = GetKeyFields();
            foreach (string text in keyFields)
            {
                // Original values are sent when the row has them, so a key edited locally but not
                // accepted does not change which row the server deletes.
                object value = aDataRow[text, aDataRow.HasVersion(DataRowVersion.Original) ? DataRowVersion.Original : DataRowVersion.Current];
                DataColumn dataColumn = _OutDataTable.Columns[text];
                centaurParamsService.Params.Add(text, DataTypeUtils.SystemDataTypeToDataType(dataColumn.DataType), value);
            }

            centaurParamsService.ExecuteRequest();
            // The local row is removed only after ExecuteRequest returns; Rows.Remove takes it out
            // of the table rather than marking it Deleted, so no pending deletion remains.
            _OutDataTable.Rows.Remove(aDataRow);
        }
        else
        {
            throw new CentaurClientException("DataRow must be member of DataTable assigned as OutDataTable to QxQuery!");
        }
    }
}
