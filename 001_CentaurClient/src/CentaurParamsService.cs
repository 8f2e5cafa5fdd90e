/*
 * A designer component that sends one params-style request: a Params collection and text lines go
 * out in a BlockParamsObjects, and the reply comes back as another BlockParamsObjects. It routes
 * the call through either a CentaurModuleProvider or an ICentaurConnection, using the logic
 * inherited from CentaurServiceBase. Callers can write extra data after the block and read it back
 * through the OnSerializeSuffix and OnDeserializeSuffix events. The static Execute overloads run
 * the whole cycle for one-off calls.
 */
using System;
using System.ComponentModel;
using Centaur.Data;
using Centaur.TransportProtocol;
using JetBrains.Annotations;
using Zenrilin.Data.Transport;

namespace Centaur.Client
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public class CentaurParamsService : CentaurParamsServiceBase
    {
        public CentaurParamsService(IContainer container)
        {
            container.Add(this);
        }

        public CentaurParamsService()
        {
        }

        public override void SerializeRequest()
        {
            // The suffix is written into the same writer after the base block, so a handler's data
            // follows the serialized params in the request.
            base.SerializeRequest();
            DoSerializeSuffix(_Request.Writer);
        }

        public override void DeserializeResponse()
        {
            base.DeserializeResponse();
            // Mirrors SerializeRequest: the block is read first, then the handler reads whatever
            // follows it from the same reader.
            DoDeserializeSuffix(_Response.Reader);
        }

        [Category("Centaur Request")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Params Params
        {
            // Exposes the request block's own collection, so changes made through it are sent with
            // the next request.
            get { return _RequestBlock.Params; }
        }

        [Category("Centaur Request")]
        public string[] Lines
        {
            // Returns a copy, so editing the array does not change the request; assign the
            // property, or use LinesCollection, to change the lines.
            get
            {
                var aResult = new string[_RequestBlock.Lines.Count];
                _RequestBlock.Lines.CopyTo(aResult,0);
                return aResult;
            }
            set
            {
                // Replaces all lines. The value is enumerated, so it must not be null.
                _RequestBlock.Lines.Clear();
                foreach (var sLine in value)
                    _RequestBlock.Lines.Add(sLine);
            }
        }

        [Browsable(false)]
        public Strings LinesCollection
        {
            get { return _RequestBlock.Lines; }
        }

        [Category("Centaur")]
        [DefaultValue(null)]
        public CentaurModuleProvider ModuleProvider
        {
            get { return _ModuleProvider; }
            set { _ModuleProvider = value; }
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
        public ICentaurConnection Connection
        {
            get { return _Connection; }
            set { _Connection = value; }
        }

        [Browsable(false)]
        public BlockParamsObjects Response
        {
            get { return _ResponseBlock; }
        }

        public event OnSerializeSuffixHandler OnSerializeSuffix;
        public event OnDeserializeSuffixHandler OnDeserializeSuffix;

        private void DoSerializeSuffix([NotNull] ITransportWriter writer)
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot cause a null invocation.
            var onSerializeSuffixOverride = OnSerializeSuffix;
            if (null != onSerializeSuffixOverride)
                onSerializeSuffixOverride(writer);
        }

        private void DoDeserializeSuffix([NotNull] ITransportReader reader)
        {
            var onDeserializeSuffixOverride = OnDeserializeSuffix;
            if (null != onDeserializeSuffixOverride)
                onDeserializeSuffixOverride(reader);
        }

        public static ParamsCallResponse Execute(CentaurModuleProvider aProvider, string aAction, Params aParams)
        {
            // A temporary service with default settings performs the call; by default Compressed
            // is true and ErrorHandling is ThrowException. Only ModuleProvider is set, so the
            // provider path is used.
            var s = new CentaurParamsService
                        {
                            ModuleProvider = aProvider,
                            Action = aAction
                        };
            s.Params.AssignFrom(aParams);
            // ExecuteRequest deserializes the reply only when the response code is 0. The returned
            // object shares the service's response block.
            s.ExecuteRequest();
            return s.GetParamsCallResponse();
        }

        public static ParamsCallResponse Execute(CentaurModuleProvider aProvider, string aAction)
        {
            return Execute(aProvider, aAction, null);
        }

        public static ParamsCallResponse Execute(ICentaurConnection aConnection, string aAction, Params aParams)
        {
            // The same cycle, routed through a direct ICentaurConnection, so the action is sent
            // without a module prefix.
            var s = new CentaurParamsService
                        {
                            Connection = aConnection,
                            Action = aAction
                        };
            s.Params.AssignFrom(aParams);
            s.ExecuteRequest();
            return s.GetParamsCallResponse();
        }

        public static ParamsCallResponse Execute(ICentaurConnection aConnection, string aAction)
        {
            return Execute(aConnection, aAction, null);
        }
    }
}
