/*
 * Holds the outcome of a params call: the response code, the message and the response block whose
 * Params it exposes.
 */
using Centaur.Data;
using Centaur.TransportProtocol;
using Zenrilin.Data.Transport;

namespace Centaur.Client
{
    public class ParamsCallResponse
    {
        private int _ResponseCode;
        private string _ResponseMessage;
        private BlockParamsObjects _Response;

        public ParamsCallResponse(BlockParamsObjects aResponse, int aResponseCode, string aResponseMessage)
        {
            _Response = aResponse;
            _ResponseCode = aResponseCode;
            _ResponseMessage = aResponseMessage;
        }

        public Params Params
        {
            // Reads through the current block, so assigning Response changes what Params returns.
            // The block is shared with the service that produced it.
            get { return _Response.Params; }
        }

        public int ResponseCode
        {
            get { return _ResponseCode; }
        }

        public string ResponseMessage
        {
            get { return _ResponseMessage; }
        }

        public BlockParamsObjects Response
        {
            get { return _Response; }
            set
            {
                _Response = value;
            }
        }
    }
}
