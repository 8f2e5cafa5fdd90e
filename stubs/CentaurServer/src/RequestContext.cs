// Stand-in for the Centaur application server: one CentaurRequest as a handler sees it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Linq;
using Centaur.Data;
using Centaur.TransportProtocol;
using Zenrilin.Data.Transport;

namespace CentaurServer
{
    /// <summary>
    /// The request payload (already inflated) behind Reader, the reply built through Writer, both
    /// in the project's Transport format.
    /// </summary>
    public class RequestContext
    {
        public delegate bool Interceptor(RequestContext context, BlockParamsObjects request, Action<RequestContext> previous);

        private readonly MemoryStream _Output = new MemoryStream();

        public RequestContext(SessionInfo session, DataStore store, byte[] data)
        {
            Session = session;
            Store = store;
            Reader = new TransportReader(new MemoryStream(data), Encoding.UTF8);
            Writer = new TransportWriter(_Output, Encoding.UTF8);
        }

        public SessionInfo Session { get; private set; }

        public DataStore Store { get; private set; }

        public TransportReader Reader { get; private set; }

        public TransportWriter Writer { get; private set; }

        /// <summary>Reads the Lines + Params block that CentaurParamsService sends.</summary>
        public BlockParamsObjects ReadBlock()
        {
            var block = new BlockParamsObjects();
            block.Deserialize(Reader);
            return block;
        }

        /// <summary>
        /// Reads what follows a query's block: bool hasConditions, [string &lt;QueryConditions&gt; xml,
        /// Params of the fval_N values]; null without conditions.
        /// </summary>
        public QueryConditions ReadConditions()
        {
            if (!Reader.ReadBoolean())
                return null;
            string conditionsXml = Reader.ReadString();
            var values = new Params(Reader);
            var conditions = new QueryConditions();
            conditions.LoadFromXml(XElement.Parse(conditionsXml), values);
            return conditions;
        }

        /// <summary>
        /// Puts the interceptor before the registered handler of the action: it reads the request
        /// block and answers the requests it knows; any other request is read again from its start
        /// by the handler before.
        /// </summary>
        public static void Intercept(IDictionary<string, Action<RequestContext>> actions, string action, Interceptor interceptor)
        {
            Action<RequestContext> previous;
            if (!actions.TryGetValue(action, out previous))
                throw new InvalidOperationException("A module must be registered after the handler of " + action + ".");
            actions[action] = context =>
            {
                long start = context.Reader.BaseStream.Position;
                BlockParamsObjects request = context.ReadBlock();
                if (!interceptor(context, request, previous))
                {
                    context.Reader.BaseStream.Position = start;
                    previous(context);
                }
            };
        }

        public void WriteBlock(BlockParamsObjects block)
        {
            block.Serialize(Writer);
        }

        public PermsChecker Perms
        {
            get { return new PermsChecker(Store, Session.Uid); }
        }

        public byte[] GetOutput()
        {
            Writer.Flush();
            return _Output.ToArray();
        }
    }
}
