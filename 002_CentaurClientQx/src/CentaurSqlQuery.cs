/*
 * Sends raw SQL lines with parameters through a CentaurService and exposes the reply as a data
 * reader or a filled DataTable. Each request writes three serialized blocks: the command lines,
 * the Params, and a header naming the data connection. ExecuteReader sends the "sql_query" action
 * and, on an OK response, enters read mode and returns a CentaurDataReader over this component.
 * The reader pulls the whole reply in one packet through GetFirstDataPacket, and DataReaderClosed
 * leaves read mode again. ExecuteNonQuery sends "sql_command" and is refused while a reader is
 * open.
 */
using System;
using System.ComponentModel;
using System.Data;
using Centaur.Client.TransportProtocol;
using Centaur.Data;
using Zenrilin.Data;
using Zenrilin.Data.Transport;

namespace Centaur.Client.Qx
{
  public class CentaurSqlQuery : CentaurDbRequestComponentBase, ICentaurDataReaderProvider
  {
    private bool _IsInReadMode;
    private DataTable _OutDataTable;
    private string[] _SqlCommand = new string[] { };
    private readonly Params _Params = new Params();
    private string _DataConnectionName = "";
    private readonly CentaurService _CentaurService = new CentaurService();
  
    public CentaurSqlQuery(IContainer container) : base(container)
    {
      container.Add(this);
    }

    public CentaurSqlQuery()
    {
    }

    /// <summary>
    /// Clears the shared request before writing, so no data from an earlier call carries over. The
    /// server expects the blocks in this order: command lines, then Params, then the header.
    /// </summary>
    private void SerializeRequest(DataBlockRequest aRequest)
    {
      aRequest.Clear();
      Strings strings = new Strings();
      foreach (string s in _SqlCommand)
      {
        strings.Add(s);
      }
      aRequest.Writer.WriteSerializable(strings);
      aRequest.Writer.WriteSerializable(_Params);

      Params headerParams = new Params();
      headerParams.Add("data_connection_name", DataType.String, _DataConnectionName);
      aRequest.Writer.WriteSerializable(headerParams);

    }

    public IDataReader ExecuteReader()
    {
      try
      {
        _CentaurService.Action = "sql_query";
        _CentaurService.ModuleProvider = _ModuleProvider;
        _CentaurService.ErrorHandling = _ErrorHandling;
        SerializeRequest(_CentaurService.Request);
        _CentaurService.ExecuteRequest();
        _ResponseCode = _CentaurService.ResponseCode;
        _ResponseMessage = _CentaurService.ResponseMessage;

        // Read mode begins only on an OK response. Any other code returns null, and the caller
        // must check ResponseCode and ResponseMessage.
        if (_ResponseCode == CentaurClientResponseCode.OK)
        {
          _IsInReadMode = true;
          return new CentaurDataReader(this);
        }
        return null;
      }
      catch
      {
        _IsInReadMode = false;
        throw;
      }
     
    }

    /// <summary>
    /// Always returns 0, whatever the server did; the outcome is only in ResponseCode and
    /// ResponseMessage.
    /// </summary>
    public int ExecuteNonQuery()
    {
      if (_IsInReadMode)
      {
        throw new CentaurClientException("Can't execute query if is in read state!");
      }

      _CentaurService.Action = "sql_command";
      _CentaurService.ModuleProvider = _ModuleProvider;
      _CentaurService.ErrorHandling = _ErrorHandling;
      SerializeRequest(_CentaurService.Request);
      _CentaurService.ExecuteRequest();
      _ResponseCode = _CentaurService.ResponseCode;
      _ResponseMessage = _CentaurService.ResponseMessage;

      return 0;
    }

    public Params Params
    {
      get { return _Params; }
    }

    /// <summary>
    /// Follows the ComponentModel ShouldSerialize pattern, so the designer saves Params only when
    /// there is at least one.
    /// </summary>
    private bool ShouldSerializeParams()
    {
      return _Params.Count > 0;
    }

    public string[] SqlCommand
    {
      get { return _SqlCommand; }
      set { _SqlCommand = value; }
    }

    public string DataConnectionName
    {
      get { return _DataConnectionName; }
      set { _DataConnectionName = value; }
    }

    public DataTable OutDataTable
    {
      get { return _OutDataTable; }
      set { _OutDataTable = value; }
    }

    public ITransportReader GetFirstDataPacket()
    {
      if (!_IsInReadMode)
      {
        throw new CentaurClientException("Can't call GetFirstDataPacket() if Sql query is not in read mode ...");
      }
      // Rewinds the response stream to the start, so the reader reads the whole reply from the
      // beginning.
      _CentaurService.Response.Reader.BaseStream.Position = 0;
      return _CentaurService.Response.Reader;
    }

    public ITransportReader GetNextDataPacket()
    {
      // The reply arrives whole in one packet, so a second packet is never available.
      throw new CentaurClientException("Can't call GetNextDataPacket() CentaurSqlQuery not support open packet reader ...");
    }

    /// <summary>
    /// Called when the CentaurDataReader closes. Leaving read mode lets ExecuteNonQuery run again.
    /// </summary>
    public void DataReaderClosed()
    {
      _IsInReadMode = false;
    }

    public bool IsPacketReader
    {
      get { return false; }
    }

    /// <summary>
    /// Requires OutDataTable to be set first and throws otherwise.
    /// </summary>
    public void ExecuteFillDataTable()
    {
      if (_OutDataTable != null)
      {
        // When ExecuteReader returns null, the table is left unfilled and the response code reports the error.
        IDataReader reader = ExecuteReader();
        if (reader != null)
        {
          DataUtils.TableFillFromDataReader(reader, _OutDataTable);
        }
      }
      else
      {
        throw new CentaurClientException("Output DataTable not specified!");
      }
    }
  }
}
