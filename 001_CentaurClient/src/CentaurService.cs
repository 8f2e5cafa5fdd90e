/*
 * A designer component for raw requests: the caller fills Request with bytes, sets the route and
 * Action, calls ExecuteRequest and reads Response. SerializeRequest and DeserializeResponse keep
 * the base no-op behaviour here, so the data block is passed to the connection and returned as it
 * is.
 */
using System;
using System.ComponentModel;
using Centaur.Client.TransportProtocol;
using Zenrilin.Data;

namespace Centaur.Client
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public class CentaurService : CentaurServiceBase
    {
        public CentaurService(IContainer container)
        {
            container.Add(this);
        }

        public CentaurService()
        {
        }

        [Browsable(false)]
        public DataBlockRequest Request
        {
            // The same object is reused across calls. ExecuteRequest clears Response but not
            // Request.
            get { return _Request; }
        }

        [Browsable(false)]
        public DataBlockResponse Response
        {
            get { return _Response; }
        }

        [Category("Centaur Request")]
        [DefaultValue("")]
        public virtual string Action
        {
            get { return _Action; }
            set { _Action = value; }
        }

        [Category("Centaur")]
        [DefaultValue(null)]
        public CentaurModuleProvider ModuleProvider
        {
            get { return _ModuleProvider; }
            set { _ModuleProvider = value; }
        }

        [Category("Centaur")]
        [DefaultValue(null)]
        public ICentaurConnection Connection
        {
            get { return _Connection; }
            set { _Connection = value; }
        }
    }
}
