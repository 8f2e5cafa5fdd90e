/*
 * Runs a server action whose request carries a list of text lines and a parameter set, and exposes
 * the result as an IDataReader or fills a DataTable from it. ExecuteReader copies the action,
 * module provider, error handling and connection onto one reused CentaurService, serializes the
 * request, executes it and copies back the response code and message. On success the component
 * enters read mode and passes itself to a CentaurDataReader, which reads the whole response as one
 * packet through GetFirstDataPacket. Closing that reader calls DataReaderClosed, which leaves read
 * mode.
 */
using System.ComponentModel;
using System.Data;
#pragma warning disable 618
using Zenrilin.Data.Transport;
using Centaur.Client.TransportProtocol;
using Zenrilin.Data;
using Zenrilin;
using Centaur.Data;

namespace Centaur.Client.Qx
{
    public class CentaurDataQuery : CentaurDbRequestComponentBase, ICentaurDataReaderProvider
    {
        private ICentaurConnection _Connection;
        /// <summary>
        /// True only between a successful ExecuteReader and the reader's Close; GetFirstDataPacket
        /// refuses to hand out the response otherwise.
        /// </summary>
        private bool _IsInReadMode;
        string _Action = "";
        string[] _Lines = new string[] { };
        readonly Params _Params = new Params();
        /// <summary>
        /// One service instance is kept for every execution; its Response is the buffer the
        /// returned reader reads from.
        /// </summary>
        readonly CentaurService _CentaurService = new CentaurService();
        private DataTable _OutDataTable;

        public CentaurDataQuery(IContainer container) : base(container)
        {
            container.Add(this);
        }

        public CentaurDataQuery()
            : base()
        {
        }

        private void SerializeRequest(DataBlockRequest aRequest)
        {
            // Cleared first so that a repeated ExecuteReader does not append to the previous
            // request body.
            aRequest.Clear();
            Strings lines = new Strings();

            foreach (string line in _Lines)
            {
                lines.Add(line);
            }
            // The lines are written before the parameters; this order is the layout the request
            // body has.
            aRequest.Writer.WriteSerializable(lines);
            aRequest.Writer.WriteSerializable(_Params);
        }

        public IDataReader ExecuteReader()
        {
            try
            {
                // Settings are copied on every call, so property changes made between executions
                // apply to the next one.
                _CentaurService.Action = _Action;
                _CentaurService.ModuleProvider = _ModuleProvider;
                _CentaurService.ErrorHandling = _ErrorHandling;
                _CentaurService.Connection = _Connection;

                SerializeRequest(_CentaurService.Request);

                _CentaurService.ExecuteRequest();

                _ResponseCode = _CentaurService.ResponseCode;
                _ResponseMessage = _CentaurService.ResponseMessage;

                // Zero means success; any other code makes this method return null, and the caller
                // has to inspect ResponseCode.
                if (_ResponseCode == 0)
                {
                    // Read mode is set before the reader is built, because its constructor
                    // immediately calls GetFirstDataPacket.
                    _IsInReadMode = true;
                    return new CentaurDataReader(this);
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                // Any failure drops read mode so a stale response cannot be read, and the bare
                // throw keeps the original stack trace.
                _IsInReadMode = false;
                throw;
            }
        }

        public Params Params
        {
            get
            {
                return _Params;
            }
        }

        public string Action
        {
            get
            {
                return _Action;
            }
            set
            {

                _Action = value;
            }
        }

        /// <summary>
        /// Follows the ShouldSerialize naming pattern used by component designers, so Params is
        /// persisted only when it holds entries.
        /// </summary>
        private bool ShouldSerializeParams()
        {
            return _Params.Count > 0;
        }

        public ICentaurConnection Connection
        {
            get
            {
                return _Connection;
            }
            set
            {
                _Connection = value;
            }
        }

        public string[] Lines
        {
            get
            {
                return _Lines;
            }
            set
            {
                _Lines = value;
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
            if (_IsInReadMode)
            {
                // Rewound to the start, so each request for the first packet reads the response
                // from its beginning.
                _CentaurService.Response.Reader.BaseStream.Position = 0;
                return _CentaurService.Response.Reader;

            }
            throw new CentaurClientException("Can't call GetFirstDataPacket() if Sql query is not in read mode ...");
        }

        public ITransportReader GetNextDataPacket()
        {
            // CentaurDataReader requests further packets only from packet readers, and
            // IsPacketReader below is false, so that reader never reaches this call.
            throw new CentaurClientException("Can't call GetNextDataPacket() CentaurDataQuery not support open packet reader ...");
        }

        public void DataReaderClosed()
        {
            _IsInReadMode = false;
        }

        public bool IsPacketReader
        {
            get { return false; }
        }

        /// <summary>
        /// ExecuteReader can return null on a nonzero response code; the table is then left
        /// unfilled and the response code reports the error.
        /// </summary>
        public void ExecuteFillDataTable()
        {
            // The output table must be assigned beforehand; otherwise this throws before any
            // request is sent.
            if (_OutDataTable != null)
            {
                IDataReader reader = ExecuteReader();
                if (reader != null)
                {
                    DataUtils.TableFillFromDataReader(reader, _OutDataTable);
                }
            }
            else
                throw new CentaurClientException("Output DataTable not specified!");
        }

    }

}
