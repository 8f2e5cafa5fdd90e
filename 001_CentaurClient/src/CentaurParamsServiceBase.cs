/*
 * Adds a BlockParamsObjects request and response to CentaurServiceBase, turning the raw byte
 * blocks into structured params. ExecuteRequest calls SerializeRequest before sending and calls
 * DeserializeResponse only after a zero response code.
 */
using System.ComponentModel;
using Centaur.TransportProtocol;

namespace Centaur.Client
{
    [DesignerCategory("code")]
    [ToolboxItem(false)]
    public class CentaurParamsServiceBase : CentaurServiceBase
    {
        protected BlockParamsObjects _RequestBlock = new BlockParamsObjects();
        protected BlockParamsObjects _ResponseBlock = new BlockParamsObjects();

        public CentaurParamsServiceBase(IContainer container)
        {
            container.Add(this);
        }

        public CentaurParamsServiceBase()
        {
        }


        public override void SerializeRequest()
        {
            // Clearing first keeps bytes from an earlier request out of this one.
            _Request.Clear();
            _RequestBlock.Serialize(_Request.Writer);
        }

        public override void DeserializeResponse()
        {
            _ResponseBlock.Clear();
            _ResponseBlock.Deserialize(_Response.Reader);
        }

        internal ParamsCallResponse GetParamsCallResponse()
        {
            // Wraps the live response block rather than a copy, so a later request on the same
            // service changes what the wrapper shows.
            var response = new ParamsCallResponse(_ResponseBlock, _ResponseCode, _ResponseMessage);
            return response;
        }
    }
}
