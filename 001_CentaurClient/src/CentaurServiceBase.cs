/*
 * Base component for one request cycle against the server. ExecuteRequest runs these steps in
 * order: serialize, clear the response, send, handle errors and, on code 0, deserialize.
 * Subclasses supply the two serialization steps around a shared DataBlockRequest and
 * DataBlockResponse. A request is sent through exactly one route, either a CentaurModuleProvider's
 * connection or a direct ICentaurConnection, and the outcome lands in the response code, message
 * and block.
 */
using System.ComponentModel;
using Centaur.Client.TransportProtocol;
using JetBrains.Annotations;
using Zenrilin.Data;

namespace Centaur.Client
{
    /// <summary>
    /// Component to handle Centaur request.
    /// </summary>
    /// <remarks>
    /// Component executes request after calling <see cref="ExecuteRequest"/> method.
    /// Must be connected to <see cref="CentaurModuleProvider"/> or <see cref="ICentaurConnection"/> component.
    /// </remarks>
    [DesignerCategory("code")]
    [ToolboxItem(false)]
    public class CentaurServiceBase : Component
    {
        /// <summary>
        /// Exactly one of _ModuleProvider and _Connection may be set when a request runs; with both
        /// or neither, the call fails with code -1.
        /// </summary>
        protected CentaurModuleProvider _ModuleProvider;
        protected ICentaurConnection _Connection;

        protected string _Action;
        private CentaurErrorHandling _ErrorHandling;

        protected int _ResponseCode;
        protected string _ResponseMessage;
        /// <summary>
        /// Passed to the connection's DoExecuteBlockRequest; true turns on the zip filter for both
        /// request and response.
        /// </summary>
        protected bool _Compressed;

        protected DataBlockRequest _Request;
        protected DataBlockResponse _Response;

        public CentaurServiceBase([NotNull] IContainer container)
        {
            container.Add(this);
            CodeInit();
        }

        public CentaurServiceBase()
        {
            CodeInit();
        }


        private void CodeInit()
        {
            _ModuleProvider = null;
            _Connection = null;
            _Action = string.Empty;
            _ErrorHandling = CentaurErrorHandling.ThrowException;
            // _Response must exist before ClearResponse runs, because ClearResponse clears it.
            _Request = new DataBlockRequest();
            _Response = new DataBlockResponse();
            _Compressed = true;
            ClearResponse();
        }

        [Category("Centaur")]
        [DefaultValue(true)]
        public bool Compressed
        {
            get { return _Compressed; }
            set { _Compressed = value; }
        }

        [Category("Centaur")]
        [DefaultValue(CentaurErrorHandling.ThrowException)]
        public CentaurErrorHandling ErrorHandling
        {
            get { return _ErrorHandling; }
            set { _ErrorHandling = value; }
        }

        [Category("Centaur Request")]
        [Browsable(false)]
        public int ResponseCode
        {
            get { return _ResponseCode; }
        }

        [Category("Centaur Request")]
        [Browsable(false)]
        public string ResponseMessage
        {
            get { return _ResponseMessage; }
        }

        public virtual void ExecuteRequest()
        {
            // The request is serialized before the send, and the response is cleared so codes from
            // an earlier call cannot carry into this one.
            SerializeRequest();
            ClearResponse();
            DoExecuteBlockRequest(_Compressed);
            // Error handling runs before deserialization, and deserialization is skipped for any
            // non-zero code, so a failed reply is never parsed.
            DoExceptions();
            if (_ResponseCode == 0)
                DeserializeResponse();
        }


        public virtual void SerializeRequest()
        {
        }

        public virtual void DeserializeResponse()
        {
        }

        public void DoExceptions()
        {
            CentaurError.DoExceptions(_ErrorHandling, _ResponseCode, _ResponseMessage, _Response);
        }

        public void DoExecuteBlockRequest(bool aCompressed)
        {
            _Response.Clear();
            // Routing failures set code -1 and return without contacting the server;
            // ExecuteRequest then passes them to DoExceptions like any other code.
            if (_ModuleProvider != null && _Connection != null)
            {
                _ResponseCode = -1;
                _ResponseMessage = "Internal error: Service is assigned to ModuleProvider and ICentaurConnection. Only one can be use!";
                return;
            }

            if (_ModuleProvider != null)
            {
                if (_ModuleProvider.Connection != null)
                {
                    byte[] sData;
                    // Through a module provider, the action is prefixed with the module name:
                    // module Sales and action List send Sales:List.
                    _ModuleProvider.Connection.DoExecuteBlockRequest(_ModuleProvider.ModuleName + ":" + _Action, _Request.Data, out sData,
                                                                     out _ResponseCode, out _ResponseMessage, aCompressed);
                    _Response.Data = sData;
                    return;
                }
                _ResponseCode = -1;
                _ResponseMessage = "Internal error: ModuleProvider in not assigned to Connection!";
                return;
            }

            if (_Connection != null)
            {
                byte[] sData;
                // A direct connection sends the action unchanged.
                _Connection.DoExecuteBlockRequest(_Action, _Request.Data, out sData, out _ResponseCode, out _ResponseMessage, aCompressed);
                _Response.Data = sData;
                return;
            }

            _ResponseCode = -1;
            _ResponseMessage = "Internal error: Service is not assigned to ModuleProvider!";
        }

        public virtual void ClearResponse()
        {
            _ResponseMessage = string.Empty;
            _ResponseCode = 0;
            _Response.Clear();
        }
    }
}
